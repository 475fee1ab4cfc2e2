/*
 * Toggles the light on and off, holding each state for about time seconds, counted down frame by
 * frame in a coroutine.
 */
using UnityEngine;
using System.Collections;

[RequireComponent(typeof(Light))]
public class WFX_LightFlicker : MonoBehaviour
{
    public float time = 0.05f; // flicker speed
    private float timer;

    // Use this for initialization
    void Start()
    {
        timer = time;
        StartCoroutine("Flicker");
    }

    IEnumerator Flicker()
    {
        while (true)
        {
            light.enabled = !light.enabled;
            do
            {
            timer -= Time.deltaTime;
            yield return null;
            } while (timer > 0);
            // Reset after each wait, so any overshoot below zero is dropped.
            timer = time;
        }
    }
}
