using UnityEngine;

public class BikeControler : MonoBehaviour {
    public float speed_run;
    public float speed_acceleration;
    private Vector3 force;

    void FixedUpdate () {
        // The bike is driven forward only while the race is on.
        if (GameOverScrip.state == GameOverScrip.GAME_PLAY)
        {
            force = new Vector3(0, 0, speed_run);
            rigidbody.velocity = force;
        }
    }

    public Vector3 GetForce()
    {
        return force;
    }

    /// <summary>
    /// Stands the bike upright where it is and stops it.
    /// </summary>
    public void Reset()
    {
        transform.rotation = Quaternion.Euler(0, transform.eulerAngles.y, 0);
        rigidbody.velocity = Vector3.zero;
    }
}
