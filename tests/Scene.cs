/*
 * Gives every test a cleared scene and reset global game state through the constructor, which
 * xUnit runs again for each test. It also supplies helpers to create components, step frames,
 * capture console output and compare vectors.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The scene and the game's state are global.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with the game's state as a new game has it.
/// </summary>
public abstract class Scene
{
    protected Scene()
    {
        Engine.Clear();
        GameOverScrip.state = GameOverScrip.GAME_PLAY;
        MotoState.dola = 0;
        MotoState.state_moto = 1;
        MotoState.buyMoto = new bool[6];
        MotoState.state_coldWeapon = MotoState.state_hotWeapon = 0;
        MotoState.buyColdWeapon = new bool[4];
        MotoState.buyHotWeapon = new bool[4];
        MotoState.itemNitro = MotoState.itemBlood = false;
    }

    protected static T Make<T>(string name, GameObject parent = null) where T : Component, new()
    {
        GameObject g = new GameObject(name);
        if (parent != null) g.transform.parent = parent.transform;
        return g.AddComponent<T>();
    }

    protected static void Play(float seconds, float deltaTime = 0.25f)
    {
        // The 1e-4 slack keeps float sums such as ten 0.1 steps from adding an extra frame;
        // Play(1) runs four 0.25 s frames.
        for (float t = 0; t < seconds - 1e-4f; t += deltaTime) Engine.Frame(deltaTime);
    }

    protected static string Console(Action action)
    {
        TextWriter console = System.Console.Out;
        StringWriter written = new StringWriter();
        System.Console.SetOut(written);
        // Console.Out is put back in finally even when the action throws.
        try { action(); } finally { System.Console.SetOut(console); }
        return written.ToString();
    }

    protected static void Near(Vector3 expected, Vector3 actual)
    {
        // Vectors match when their distance is under 0.001.
        Assert.True((expected - actual).magnitude < 1e-3f, "expected " + expected + ", was " + actual);
    }
}
