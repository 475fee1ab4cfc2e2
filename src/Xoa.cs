/*
 * Destroys this object once the object named Motorcycle is more than khoangcach units ahead of it
 * along z.
 */
using UnityEngine;

public class Xoa : MonoBehaviour
{
    public float khoangcach = 10.0f;
    void Start()
    {
       
    }
    void Update()
    {
        if (GameObject.Find("Motorcycle").transform.position.z - transform.position.z > khoangcach)
            Destroy(gameObject);
    }
    public void SetTrigger(bool b)
    {
        collider.isTrigger=b;
    }
}
