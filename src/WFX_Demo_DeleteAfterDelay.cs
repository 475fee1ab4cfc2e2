/*
 * Counts delay down by frame time and destroys its object once negative.
 */
using UnityEngine;


public class WFX_Demo_DeleteAfterDelay : MonoBehaviour
{
    public float delay = 1f;

    void Update()
    {
        delay -= Time.deltaTime;
        if (delay < 0)
            Destroy(gameObject);
    }
}
