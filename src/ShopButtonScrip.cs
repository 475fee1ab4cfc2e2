/*
 * Handles the two purchase buttons, "Muatien" and "Muavang", the same way: each marks the selected
 * motorcycle as bought in MotoState.buyMoto (state_moto 3 sets index 2) and has the parent
 * InfoMotor reload its info.
 */
using UnityEngine;

public class ShopButtonScrip : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	    
	}
    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
    {
        if (control.name == "Muatien")
        {
            MotoState.buyMoto[MotoState.state_moto-1] = true;
            transform.parent.GetComponent<InfoMotor>().GetInfo(MotoState.state_moto);
        }
        if (control.name == "Muavang")
        {
            MotoState.buyMoto[MotoState.state_moto-1] = true;
            transform.parent.GetComponent<InfoMotor>().GetInfo(MotoState.state_moto);
        }
    }
}
