/*
 * Each test runs effect and demo behaviours through Engine.Frame or the base class's Play. It
 * checks only what can be observed: which objects are active, where they sit and face, and what
 * reaches the console. Input is injected before a frame through Input.PressKey,
 * Input.mousePosition or SendMessage, and a private field is set by reflection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class EffectTests : Scene
{
    /// <summary>
    /// All ten tro objects start active, so the first test's at-most-one check requires the demo to
    /// switch the rest off on its first frame.
    /// </summary>
    static demoactive Demo()
    {
        demoactive demo = Make<demoactive>("Demo");
        demo.x = new GameObject("x");
        demo.z = new GameObject("z");
        demo.z.SetActive(false);
        demo.tro = Enumerable.Range(0, 10).Select(i => new GameObject("tro" + i)).ToArray();
        return demo;
    }

    [Fact]
    public void DemoLightsTroOneAtATimeAndSwapsObjectsOnSpaceAndF()
    {
        demoactive demo = Demo();
        List<int> lit = new List<int>();
        for (int frame = 0; frame < 39; frame++)
        {
            Engine.Frame(0.04f);
            int[] on = Enumerable.Range(0, 10).Where(i => demo.tro[i].activeSelf).ToArray();
            Assert.True(on.Length <= 1);
            lit.AddRange(on);
        }
        // Each index lit for three frames in order gives 30 entries, so nine of the 39 frames have
        // none lit.
        Assert.Equal(Enumerable.Range(0, 10).SelectMany(i => new[] { i, i, i }), lit);
        Assert.True(demo.x.activeSelf);
        Near(Vector3.zero, demo.x.transform.position);

        // A pressed key holds for the next frame only, because Engine.Frame clears the keys at its
        // end.
        Input.PressKey(KeyCode.Space);
        Engine.Frame(0.04f);
        Assert.False(demo.x.activeSelf);
        Assert.True(demo.z.activeSelf);
        Near(new Vector3(0, 3, 0), demo.z.transform.position);
        Engine.Frame(0.04f);
        // z has dropped 0.005 in one 0.04 s frame, which is 0.125 units per second.
        Near(new Vector3(0, 2.995f, 0), demo.z.transform.position);
        Input.PressKey(KeyCode.F);
        Engine.Frame(0.04f);
        Assert.True(demo.x.activeSelf);
        Assert.False(demo.z.activeSelf);
        Near(new Vector3(0, -3, 0), demo.x.transform.position);
    }

    [Fact]
    public void DemoPatternTwoEndsOnlyOnceEveryTroIsLit()
    {
        demoactive demo = Demo();
        Engine.Frame(0.01f);
        // The field is set after one frame, when Start has already run, so Start cannot overwrite
        // it.
        typeof(demoactive).GetField("IDhieuung", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(demo, 2);
        Engine.Frame(0.01f);
        Assert.True(demo.tro[0].activeSelf);
        demo.tro[0].SetActive(false);
        Play(1, 0.1f);
        Assert.InRange(demo.tro.Count(t => t.activeSelf), 1, 2);
        // Lighting all ten by hand meets the end condition, so one frame later none may be lit.
        foreach (GameObject t in demo.tro) t.SetActive(true);
        Engine.Frame(0.1f);
        Assert.DoesNotContain(demo.tro, t => t.activeSelf);
    }

    [Fact]
    public void InterstitialIsShownOnceLoaded()
    {
        Make<gecis>("Ad");
        string written = Console(() => Play(0.5f));
        // Assert.Single demands exactly one such line in half a second, so the ad is shown once,
        // not every frame.
        Assert.Single(written.Split('\n'), line => line.Contains("Interstitial ad for unit YOUR_AD_UNIT_ID is shown"));
    }

    [Fact]
    public void DeleteAfterDelayDestroysItsObjectOnceTheDelayHasRun()
    {
        Make<WFX_Demo_DeleteAfterDelay>("Effect");
        Play(0.75f);
        Assert.NotNull(GameObject.Find("Effect"));
        // The object survives 0.75 s but not 1.25 s, which brackets the delay.
        Play(0.5f);
        Assert.Null(GameObject.Find("Effect"));
    }

    [Fact]
    public void RandomDirDrawsEachAngleBetweenMinAndMax()
    {
        GameObject fixedDir = new GameObject("Fixed");
        // The object stays inactive while min and max are set, so the Awake and OnEnable sent by
        // SetActive(true) already see them. Equal bounds force the draw to (10, 20, 30), and
        // comparing forward and up avoids a quaternion's sign ambiguity.
        fixedDir.SetActive(false);
        WFX_Demo_RandomDir dir = fixedDir.AddComponent<WFX_Demo_RandomDir>();
        dir.min = dir.max = new Vector3(10, 20, 30);
        fixedDir.SetActive(true);
        Near(Quaternion.Euler(10, 20, 30) * Vector3.forward, fixedDir.transform.forward);
        Near(Quaternion.Euler(10, 20, 30) * Vector3.up, fixedDir.transform.up);

        Vector3[] angles = Enumerable.Range(0, 5).Select(i => Make<WFX_Demo_RandomDir>("Random").transform.eulerAngles).ToArray();
        Assert.All(angles, a => Assert.True(a.x == 0 && a.z == 0 && a.y >= 0 && a.y <= 360));
        Assert.True(angles.Select(a => a.y).Distinct().Count() > 1);
    }

    [Fact]
    public void WallClickSpawnsTheEffectAtTheHitPointFacingTheNormal()
    {
        Make<Camera>("Camera");
        WFX_Demo_Wall wall = Make<WFX_Demo_Wall>("Wall");
        wall.gameObject.AddComponent<Collider>();
        wall.transform.position = new Vector3(0, 0, 10);
        wall.demo = Make<WFX_Demo>("Demo");
        wall.demo.effect = new GameObject("Effect");
        // Clicking the screen centre gives a ray along +z from the camera at the origin. The ray
        // meets the unit box at its near face, z = 9.5, where the normal is (0, 0, -1).
        Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
        wall.gameObject.SendMessage("OnMouseDown");
        GameObject effect = GameObject.Find("Effect(Clone)");
        Near(new Vector3(0, 0, 9.5f), effect.transform.position);
        Near(new Vector3(0, 0, -1), effect.transform.forward);

        // From the bottom-left corner the ray passes x ≈ -3.5 at z = 10 and misses the box, so no
        // second clone appears.
        Input.mousePosition = Vector3.zero;
        wall.gameObject.SendMessage("OnMouseDown");
        Assert.Single(Object.FindObjectsOfType(typeof(GameObject)), g => g.name == "Effect(Clone)");
    }

    [Fact]
    public void LightFlickerTogglesEveryTimeSeconds()
    {
        WFX_LightFlicker flicker = Make<WFX_LightFlicker>("Flicker");
        flicker.time = 0.5f;
        List<bool> enabled = new List<bool>();
        for (int frame = 0; frame < 8; frame++)
        {
            Engine.Frame(0.25f);
            enabled.Add(flicker.light.enabled);
        }
        // The light is off from the first frame and flips every two 0.25 s frames, that is every
        // 0.5 s.
        Assert.Equal(new[] { false, false, true, true, false, false, true, true }, enabled);
    }

    [Fact]
    public void MeshBillboardTurnsItsMeshCopyToTheCamera()
    {
        Vector3[] quad = { new Vector3(-1, -1, 0), new Vector3(1, -1, 0), new Vector3(1, 1, 0), new Vector3(-1, 1, 0) };
        GameObject particles = new GameObject("Particles");
        particles.transform.rotation = Quaternion.Euler(0, 30, 0);
        Mesh original = particles.AddComponent<ParticleSystemRenderer>().mesh = new Mesh { vertices = (Vector3[])quad.Clone() };
        particles.AddComponent<WFX_ParticleMeshBillboard>();
        Camera camera = Make<Camera>("Camera");
        camera.transform.rotation = Quaternion.Euler(20, -40, 10);
        Engine.Frame(0.1f);
        Vector3[] turned = particles.GetComponent<ParticleSystemRenderer>().mesh.vertices;
        for (int i = 0; i < quad.Length; i++)
        {
            // Each copied vertex is the quad vertex turned by the camera's rotation, expressed in
            // the particle object's frame; the source mesh keeps the original quad.
            Near(Quaternion.Inverse(particles.transform.rotation) * camera.transform.rotation * quad[i], turned[i]);
            Near(quad[i], original.vertices[i]);
        }
    }

    [Fact]
    public void AutoDestructRemovesOrDeactivatesItsObjectOnceTheParticlesAreDead()
    {
        WFX_AutoDestructShuriken destroyed = Make<WFX_AutoDestructShuriken>("Destroyed");
        WFX_AutoDestructShuriken kept = Make<WFX_AutoDestructShuriken>("Kept");
        kept.OnlyDeactivate = true;
        destroyed.particleSystem.duration = kept.particleSystem.duration = 1;
        Play(0.5f);
        Assert.NotNull(GameObject.Find("Destroyed"));
        Assert.True(kept.gameObject.activeSelf);
        Play(0.5f);
        Assert.Null(GameObject.Find("Destroyed"));
        Assert.False(kept.gameObject.activeSelf);
        // The ParticleSystem's start time was fixed when the component was made. After
        // reactivation it is already past its duration, so the object goes inactive again.
        kept.gameObject.SetActive(true);
        Assert.NotNull(GameObject.Find("Kept"));
        Play(0.5f);
        Assert.False(kept.gameObject.activeSelf);
    }
}
