using UnityEngine;

public class TaxiScrip : MonoBehaviour {
    private Vector3 startPosition;

    void Start () {
        startPosition = transform.position;
    }

    /// <summary>
    /// Puts the vehicle back where it was at Start.
    /// </summary>
    public void Reset()
    {
        transform.position = startPosition;
    }
}
