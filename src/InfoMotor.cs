using UnityEngine;

public class InfoMotor : MonoBehaviour {
    /// <summary>
    /// Shows the buy buttons Muatien and Muavang only while bike id (1 to 6) is not bought.
    /// </summary>
    public void GetInfo(int id)
    {
        foreach (Transform child in transform)
        {
            if (child.name == "Muatien" || child.name == "Muavang")
            {
                child.gameObject.SetActive(!MotoState.buyMoto[id - 1]);
            }
        }
    }
}
