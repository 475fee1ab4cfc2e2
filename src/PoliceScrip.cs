using UnityEngine;

public class PoliceScrip : MonoBehaviour {
    private Vector3 offset;

    void Start () {
        offset = transform.position - GameObject.Find("Motorcycle").transform.position;
    }

    /// <summary>
    /// Puts the police back at its starting distance from the Motorcycle.
    /// </summary>
    public void Reset()
    {
        transform.position = GameObject.Find("Motorcycle").transform.position + offset;
    }
}
