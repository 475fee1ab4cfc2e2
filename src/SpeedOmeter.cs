/*
 * Drives the speedometer for the motorcycle chosen by MotoState.state_moto. Each frame it writes a
 * speed figure to the "met" label and sets a needle angle from the bike's forward velocity, and
 * OnGUI draws the needle rotated by that angle. After game over the needle sinks back to zero.
 */
using UnityEngine;

public class SpeedOmeter : MonoBehaviour {
	private Vector2 pivotPoint;
	public Texture2D needle;
    private GameObject gameOver;
    public GameObject moto1;
    public GameObject moto2;
    public GameObject moto3;
    public GameObject moto4;
    public GameObject moto5;
    public GameObject moto6;
    private GameObject moto;
    private float speedNormal;
    float speedMax;
    private dfLabel met;
    float rotAngle = 100f;
	void Awake () {
        Screen.SetResolution(480, 800, true);
	}

    void OnGUI()
    {
        // Scales GUI coordinates so a fixed 480 by 800 layout fills any screen; the pivot (240,
        // 800) is its bottom centre, where the needle is centred.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width / 480f, Screen.height / 800f, 1.0f));
        pivotPoint=new Vector2(240,800);
        GUIUtility.RotateAroundPivot(rotAngle,pivotPoint);
        GUI.DrawTexture(new Rect(240 - needle.width/2, 800 - needle.height/2, needle.width, needle.height), needle);
    }

    void Start()
    {
        met = GameObject.Find("met").GetComponent<dfLabel>();
        gameOver = GameObject.Find("GameOver");
        // Any state_moto outside 1 to 6 leaves moto unset.
        if (MotoState.state_moto == 1)
        {
            moto = moto1;
        }
        if (MotoState.state_moto == 2)
        {
            moto = moto2;
        }
        if (MotoState.state_moto == 3)
        {
            moto = moto3;
        }
        if (MotoState.state_moto == 4)
        {
            moto = moto4;
        }
        if (MotoState.state_moto == 5)
        {
            moto = moto5;
        }
        if (MotoState.state_moto == 6)
        {
            moto = moto6;
        }
        speedMax = ((BikeControler)moto.GetComponent("BikeControler")).speed_run + ((BikeControler)moto.GetComponent("BikeControler")).speed_acceleration;
    }



	// Update is called once per frame
	void Update () {
        int speed;
        if (((Rigidbody)moto.GetComponent("Rigidbody")).velocity.z + 1 > ((BikeControler)moto.GetComponent("BikeControler")).GetForce().z)
        {
            speed = (int)((Rigidbody)moto.GetComponent("Rigidbody")).velocity.z;
        }
        else
        {
            speed = (int)((BikeControler)moto.GetComponent("BikeControler")).GetForce().z;
        }
        
        // At or below 230 velocity is shown; above it, the force z is shown when velocity + 1 does
        // not exceed it.
        if (((Rigidbody)moto.GetComponent("Rigidbody")).velocity.z <= 230)
        {
            speed = (int)((Rigidbody)moto.GetComponent("Rigidbody")).velocity.z;
        }

        // Displayed figure is speed times 1.5, truncated: 100 shows "150".
        met.Text = (int)(speed * 1.5f) + "";

        if(GameOverScrip.state!=GameOverScrip.GAME_OVER){
            // Angle is velocity over speedMax times 160 degrees, e.g. half of speedMax gives 80.
            rotAngle = ((Rigidbody)moto.GetComponent("Rigidbody")).velocity.z / speedMax * 160;
            
        }else{
            if(rotAngle>0){
                // Falls 50 degrees per second, so a needle at 160 reaches 0 in 3.2 seconds.
                rotAngle-=Time.deltaTime*50f;
                if(rotAngle<=0){
                    rotAngle=0;
                }
            }
        } 
    }
}
