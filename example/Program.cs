/*
 * Main creates every object by name before the first frame, since PoliceScrip looks up the
 * Motorcycle when it starts. It then alternates Play with writes to the static race state, and
 * prints the labels and coins after each step.
 */
using System;
using UnityEngine;

// Does the engine's part for the race scene: builds it as the scene file holds it, plays frames,
// crashes, and pays for the revive.
public static class Program
{
    static T Add<T>(string name, GameObject parent = null) where T : Component, new()
    {
        GameObject g = new GameObject(name);
        if (parent != null) g.transform.parent = parent.transform;
        return g.AddComponent<T>();
    }

    static void Play(float seconds)
    {
        // Plays seconds × 50 frames of 0.02 s each, so 0.5 s plays 25 frames.
        for (int frame = 0; frame < seconds * 50; frame++) Engine.Frame(0.02f);
    }

    static string Cost() { return GameObject.Find("Cost").GetComponent<dfLabel>().Text; }

    public static void Main()
    {
        BikeControler bike = Add<BikeControler>("Motorcycle");
        // BikeControler.FixedUpdate writes rigidbody.velocity, so the body must exist before the
        // first frame.
        bike.gameObject.AddComponent<Rigidbody>();
        bike.speed_run = 100;
        bike.speed_acceleration = 50;
        Add<GameOverScrip>("GameOver");
        Add<dfLabel>("met");
        SpeedOmeter meter = Add<SpeedOmeter>("SpeedOmeter");
        meter.moto1 = bike.gameObject;
        meter.needle = new Texture2D(16, 128);
        Add<PoliceScrip>("Police").transform.position = new Vector3(0, 0, -30);
        GameObject panel = Add<dfPanel>("PanelSave").gameObject;
        Add<dfSprite>("Time", panel);
        SaveMe save = Add<SaveMe>("ButtonSave", panel);
        save.gameObject.AddComponent<dfControl>();
        Add<dfLabel>("Cost", panel);
        // Its children woke while the panel was active; once it is inactive, Find cannot see Cost
        // until CoinInfo shows the panel.
        panel.SetActive(false);
        Add<CoinInfo>("CoinInfo").panelSave = panel;
        GameObject taxi = Add<TaxiScrip>("Taxi").gameObject;
        taxi.AddComponent<Xoa>();
        taxi.transform.position = new Vector3(3, 0, 300);
        // The inactive taxi is only a template, so only the active clone runs Start and records
        // (3, 0, 300).
        taxi.SetActive(false);
        taxi = (GameObject)UnityEngine.Object.Instantiate(taxi);
        taxi.SetActive(true);
        MotoState.dola = 25;

        Play(0.5f);
        Console.WriteLine("Speed: " + GameObject.Find("met").GetComponent<dfLabel>().Text);
        // The next frame's CoinInfo.Update shows the panel, which Cost needs because Find skips
        // inactive objects.
        GameOverScrip.state = GameOverScrip.GAME_OVER;
        Play(0.5f);
        Console.WriteLine("Crash: the revive offer shows (" + panel.activeSelf + "), cost " + Cost());
        MouseEventHandler onClick = save.OnClick;
        // The button press is simulated by calling the handler directly with the button's control.
        onClick(save.GetComponent<dfControl>(), new dfMouseEventArgs());
        Console.WriteLine("Revived: coins " + MotoState.dola + ", racing again (" + (GameOverScrip.state == GameOverScrip.GAME_PLAY) + ")");
        Play(0.5f);
        GameOverScrip.state = GameOverScrip.GAME_OVER;
        Play(0.5f);
        Console.WriteLine("Crash again: the next offer costs " + Cost());
    }
}
