/*
 * Spins its object about local Y at ten degrees per second.
 */
using UnityEngine;

public class XoayAnhsangShop : MonoBehaviour
{
    void Start()
    {
       
    }
    void Update()
    {
            gameObject.transform.Rotate(0, 10* Time.deltaTime, 0);
       
    }
}
