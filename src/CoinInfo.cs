using UnityEngine;

public class CoinInfo : MonoBehaviour {
    /// <summary>
    /// Set once the revive offer is shown, so each crash gets one offer; SaveMe clears it.
    /// </summary>
    public bool checkSave = false;
    public GameObject panelSave;

    void Update () {
        if ((GameOverScrip.state == GameOverScrip.GAME_OVER || GameOverScrip.state == GameOverScrip.GAME_CATCH) && !checkSave)
        {
            checkSave = true;
            panelSave.SetActive(true);
        }
    }
}
