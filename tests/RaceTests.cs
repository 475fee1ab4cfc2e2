/*
 * Drives the race scripts through the Scene harness frame by frame and checks what they show and
 * change. Most tests build only the objects a script looks up by name and set its public fields.
 * They then step frames and read back transforms, textures or label state. The revive tests share
 * BuildRace, Crash and ClickSave: Crash forces game over and disturbs the police, taxi and bike,
 * and ClickSave fires the save button's click handler to pay for a revive. The test then checks
 * each disturbance against the revive's effects.
 */
using System;
using UnityEngine;
using Xunit;

public class RaceTests : Scene
{
    BikeControler bike;
    GameObject police, taxi, panel;
    SaveMe save;
    CoinInfo coinInfo;

    // The race scene as the game holds it: the bike, the police, a taxi clone, CoinInfo and its hidden revive panel.
    void BuildRace()
    {
        bike = Make<BikeControler>("Motorcycle");
        bike.gameObject.AddComponent<Rigidbody>();
        bike.speed_run = 100;
        police = Make<PoliceScrip>("Police").gameObject;
        police.transform.position = new Vector3(0, 0, -20);
        // The taxi the scripts act on is a runtime clone of a TaxiScrip object.
        taxi = (GameObject)UnityEngine.Object.Instantiate(Make<TaxiScrip>("Taxi").gameObject);
        panel = Make<dfPanel>("PanelSave").gameObject;
        Make<dfSprite>("Time", panel);
        save = Make<SaveMe>("ButtonSave", panel);
        save.gameObject.AddComponent<dfControl>();
        Make<dfLabel>("Cost", panel);
        panel.SetActive(false);
        coinInfo = Make<CoinInfo>("CoinInfo");
        coinInfo.panelSave = panel;
    }

    /// <summary>
    /// A paid revive undoes each of these four changes, as the first revive test checks.
    /// </summary>
    void Crash()
    {
        GameOverScrip.state = GameOverScrip.GAME_OVER;
        police.transform.position = bike.transform.position;
        taxi.transform.position = taxi.transform.position + new Vector3(5, 0, 0);
        bike.transform.rotation = Quaternion.Euler(0, 0, 70);
    }

    void ClickSave()
    {
        // Binding the handler to a MouseEventHandler calls it as a dfControl click would, with the
        // button's control as sender.
        MouseEventHandler onClick = save.OnClick;
        onClick(save.GetComponent<dfControl>(), new dfMouseEventArgs());
    }

    float Fill() { return GameObject.Find("Time").GetComponent<dfSprite>().FillAmount; }

    string Cost() { return GameObject.Find("Cost").GetComponent<dfLabel>().Text; }

    [Fact]
    public void HudButtonsShowTheRollOverTextureWhileTouched()
    {
        Texture2D normal = new Texture2D(8, 8), over = new Texture2D(8, 8);
        GunButton gun = Make<GunButton>("Gun");
        NitroButton nitro = Make<NitroButton>("Nitro");
        gun.gameObject.AddComponent<GUITexture>();
        nitro.gameObject.AddComponent<GUITexture>();
        gun.normalTexture = nitro.normalTexture = normal;
        gun.rollOverTexture = nitro.rollOverTexture = over;
        Engine.Frame(0.1f);
        Assert.Same(normal, gun.guiTexture.texture);
        Assert.Same(normal, nitro.guiTexture.texture);
        gun.touch = nitro.touch = true;
        Engine.Frame(0.1f);
        Assert.Same(over, gun.guiTexture.texture);
        Assert.Same(over, nitro.guiTexture.texture);
    }

    [Fact]
    public void ReviveOfferPaysRevivesAndShowsAgainAtDoubleCost()
    {
        BuildRace();
        // 25 coins pay the 10 coin cost and leave 15.
        MotoState.dola = 25;
        Play(1);
        Assert.False(panel.activeSelf);
        Vector3 taxiStart = taxi.transform.position;
        Crash();
        Play(1);
        Assert.True(panel.activeSelf);
        Assert.Equal("10", Cost());
        // The offer's time sprite drains while the panel is up: between 0.75 and 0.9 after one
        // second, 0.5 to 0.65 after the next.
        Assert.InRange(Fill(), 0.75f, 0.9f);
        Play(1);
        Assert.InRange(Fill(), 0.5f, 0.65f);

        ClickSave();
        Assert.Equal(15, MotoState.dola);
        Assert.Equal(GameOverScrip.GAME_PLAY, GameOverScrip.state);
        Near(Vector3.zero, bike.transform.eulerAngles);
        Near(Vector3.zero, bike.rigidbody.velocity);
        // The police go back to 20 units behind the bike on z, where BuildRace placed them.
        Near(bike.transform.position + new Vector3(0, 0, -20), police.transform.position);
        Near(taxiStart, taxi.transform.position);
        Assert.False(coinInfo.checkSave);
        Assert.False(panel.activeSelf);

        Play(1);
        Crash();
        // Play(0.5) is two frames of 0.25 s; the panel is back within them and the cost has
        // doubled from 10 to 20.
        Play(0.5f);
        Assert.True(panel.activeSelf);
        Assert.Equal("20", Cost());
    }

    [Fact]
    public void ReviveOfferWithTooFewCoinsChangesNothingAndSlidesAwayWhenTimeIsUp()
    {
        BuildRace();
        MotoState.dola = 5;
        Play(1);
        Crash();
        Play(1);
        // 5 coins are below the 10 coin cost, so the click only writes a message and the race
        // stays over with the offer open.
        Assert.Contains("Not enough Monney", Console(ClickSave));
        Assert.Equal(5, MotoState.dola);
        Assert.Equal(GameOverScrip.GAME_OVER, GameOverScrip.state);
        Assert.True(panel.activeSelf);
        Assert.True(coinInfo.checkSave);
        Play(4);
        Assert.Equal(0, Fill());
        // Once the fill reaches 0 the panel ends up at (-400, 100), and the unpaid cost stays 10.
        Assert.Equal(new Vector2(-400, 100), panel.GetComponent<dfPanel>().RelativePosition);
        Assert.Equal("10", Cost());
    }

    [Fact]
    public void SpeedometerShowsSpeedAndTurnsTheNeedleThenFallsBackAfterGameOver()
    {
        MotoState.state_moto = 2;
        Make<dfLabel>("met");
        SpeedOmeter meter = Make<SpeedOmeter>("SpeedOmeter");
        meter.needle = new Texture2D(20, 200);
        meter.moto2 = Make<BikeControler>("Motorcycle").gameObject;
        meter.moto2.AddComponent<Rigidbody>();
        meter.moto2.GetComponent<BikeControler>().speed_run = 100;
        meter.moto2.GetComponent<BikeControler>().speed_acceleration = 50;
        Play(0.5f);
        Assert.Equal("150", GameObject.Find("met").GetComponent<dfLabel>().Text);
        // With speed_run 100 the needle turns 100 / 150 * 160, about 106.67 degrees.
        Assert.Equal(100f / 150 * 160, Needle(), 2);
        GameOverScrip.state = GameOverScrip.GAME_OVER;
        Play(1);
        // After game over it falls back 50 degrees in the first second and is at 0, not negative,
        // two seconds later.
        Assert.Equal(100f / 150 * 160 - 50, Needle(), 2);
        Play(2);
        Assert.Equal(0, Needle(), 2);
    }

    static float Needle()
    {
        // For a rotation by angle a, GUI.matrix holds cos a at [0,0] and sin a at [1,0], so Atan2
        // recovers a, here turned into degrees.
        return (float)(Math.Atan2(GUI.matrix[1, 0], GUI.matrix[0, 0]) * 180 / Math.PI);
    }

    [Fact]
    public void WarningStartsHiddenThenFollowsAndFacesOppositeToCha()
    {
        GameObject moto = new GameObject("Motorcycle");
        moto.transform.position = new Vector3(0, 1, 5);
        Warning warning = Make<Warning>("Warning");
        warning.cha = new GameObject("cha");
        warning.cha.transform.position = new Vector3(2, 0, 0);
        warning.cha.transform.rotation = Quaternion.Euler(10, 30, 0);
        Engine.Frame(0.1f);
        Assert.False(warning.gameObject.activeSelf);
        warning.gameObject.SetActive(true);
        Engine.Frame(0.1f);
        // x follows cha and z follows the bike.
        Near(new Vector3(2, 5, 5), warning.transform.position);
        Quaternion expected = Quaternion.Euler(-10, 210, 0);
        // Euler(-10, 210, 0) reverses cha's forward exactly; checking up as well pins the roll.
        Near(expected * Vector3.forward, warning.transform.forward);
        Near(expected * Vector3.up, warning.transform.up);
    }

    [Fact]
    public void XoaIsDestroyedOnceTheBikeIsFurtherAheadThanKhoangcach()
    {
        GameObject moto = new GameObject("Motorcycle");
        Xoa xoa = Make<Xoa>("Xoa");
        xoa.gameObject.AddComponent<Collider>();
        xoa.SetTrigger(true);
        Assert.True(xoa.collider.isTrigger);
        xoa.SetTrigger(false);
        Assert.False(xoa.collider.isTrigger);
        moto.transform.position = new Vector3(0, 0, 10);
        Engine.Frame(0.1f);
        Assert.NotNull(GameObject.Find("Xoa"));
        // The default cutoff lies between z 10 and 10.5.
        moto.transform.position = new Vector3(0, 0, 10.5f);
        Engine.Frame(0.1f);
        Assert.Null(GameObject.Find("Xoa"));
    }
}
