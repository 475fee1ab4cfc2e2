/*
 * While active, follows the character's x and the motorcycle's z, four units above the motorcycle,
 * with the character's rotation mirrored and turned 180 degrees; Start hides it at once.
 */
using UnityEngine;

public class Warning: MonoBehaviour {

    private GameObject moto;
    public GameObject cha;
    void Start()
    {
        moto = GameObject.Find("Motorcycle");
        gameObject.SetActive(false);
    }
    void Update()
    {
        transform.rotation = Quaternion.Euler(-cha.transform.eulerAngles.x, 180 + cha.transform.eulerAngles.y, -cha.transform.eulerAngles.z);
       
       
    }
    void FixedUpdate()
    {
        transform.position = new Vector3(cha.transform.position.x, moto.transform.position.y+4, moto.transform.position.z);
    }
}
