/*
 * Runs a timed offer to continue after the game ends. Once the game state reports over or caught,
 * a four-second countdown drains a "Time" sprite and then moves the parent panel to (-400, 100).
 * Clicking "ButtonSave" with enough MotoState.dola pays the cost and returns to play. It also
 * resets the bike, the police, the CoinInfo flag and spawned vehicle clones, and raises the next
 * price.
 */
using UnityEngine;

public class SaveMe : MonoBehaviour {
    private bool die = false;
    public int hesonhan=2;
    private float timeSave = SaveMe_time;
    private int cost=10;
    const float SaveMe_time = 4f;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
        if (GameOverScrip.state == GameOverScrip.GAME_OVER || GameOverScrip.state == GameOverScrip.GAME_CATCH)
        {
            // Stays set until a paid save clears it; OnClick also sets the state back to play,
            // otherwise the next frame would set it again.
            die = true;
        }
        if (die)
        {
            if (timeSave > 0f)
            {
                timeSave -= Time.deltaTime;
            }
            else
            {
                timeSave = 0f;
                transform.parent.GetComponent<dfPanel>().RelativePosition = new Vector2(-400, 100);
            }
        }
        GameObject.Find("Cost").GetComponentInChildren<dfLabel>().Text = cost + "";

        foreach (Transform child in this.gameObject.transform.parent.transform)
        {
            if (child.name == "Time")
            {
                // Fill is the remaining fraction, e.g. 1 second left gives 1 / 4 = 0.25.
                child.GetComponent<dfSprite>().FillAmount = timeSave / SaveMe_time;
            }
        }
	}

    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent)
    {
        if (control.name == "ButtonSave")
        {
            if (MotoState.dola >= cost)
            {
                MotoState.dola -= cost;
                GameOverScrip.state = GameOverScrip.GAME_PLAY;
                ((BikeControler)GameObject.Find("Motorcycle").GetComponent("BikeControler")).Reset();
                ((PoliceScrip)GameObject.Find("Police").GetComponent("PoliceScrip")).Reset();
                ((CoinInfo)GameObject.Find("CoinInfo").GetComponent("CoinInfo")).checkSave = false;
                transform.parent.gameObject.SetActive(false);
                die = false;
                timeSave = SaveMe_time;
                // Price grows geometrically: with the default multiplier of 2 it goes 10, 20, 40.
                cost *= hesonhan;
                // Spawned vehicles are matched by their instantiated clone names.
                foreach (var go in FindObjectsOfType(typeof(GameObject)) as GameObject[])
                {
                    if (go.name == "Container(Clone)")
                    {
                        go.GetComponent<TankScrip>().Reset();
                    }
                    if (go.name == "Taxi(Clone)")
                    {
                        go.GetComponent<TaxiScrip>().Reset();
                    }
                    if (go.name == "Humer(Clone)")
                    {
                        go.GetComponent<TaxiScrip>().Reset();
                    }
                }
            }
            else
            {
                AndroidLog.showToast("Not enough Monney");
            }
        }

    }
}
