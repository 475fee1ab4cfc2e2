/*
 * Sets up one shop entry from its GameObject name. "cold1" to "cold4" and "hot1" to "hot4" read
 * from MotoState whether they are bought and whether they are the equipped weapon. "Item1" and
 * "Item2" count as bought and equipped when the nitro or blood flag is set. Start then shows
 * either the two buy buttons or the equip sprite, whose sprite name marks equipped or not. SetBuy
 * switches the entry to the bought look and writes weapon purchases back to MotoState; SetEquip
 * only swaps the sprite.
 */
using UnityEngine;

public class SelectItemShop : MonoBehaviour {
    public bool buy = false;
    public bool equip = false;
    public bool show = false;
    public GameObject btBuy1;
    public GameObject btBuy2;
    public GameObject spEquip;
	// Use this for initialization
	void Start () {

        // Names are 1-based and arrays 0-based: "cold3" reads buyColdWeapon[2] and is equipped
        // when state_coldWeapon is 3.
        for (int i = 1; i <= 4; i++)
        {
            if (this.gameObject.name == "cold" + i)
            {
                if (MotoState.buyColdWeapon[i - 1] == true)
                {
                    // Start only raises buy here; it never clears it.
                    buy = true;
                }
                if (i == MotoState.state_coldWeapon)
                {
                    equip = true;
                }
                else
                {
                    equip = false;
                }
            }
            if (this.gameObject.name == "hot" + i)
            {
                if (MotoState.buyHotWeapon[i - 1] == true)
                {
                    buy = true;
                }
                if (i == MotoState.state_hotWeapon)
                {
                    equip = true;
                }
                else
                {
                    equip = false;
                }
            }
        }
        if (this.gameObject.name == "Item1" && MotoState.itemNitro)
        {
            buy = true;
            equip = true;
            SetBuy();
        }
        if (this.gameObject.name == "Item2" && MotoState.itemBlood)
        {
            buy = true;
            equip = true;
            SetBuy();
        }
        // With show set, Start leaves the buttons and sprite as they are.
        if (show == false)
        {
            if (buy == false)
            {
                btBuy1.SetActive(true);
                btBuy2.SetActive(true);
                spEquip.SetActive(false);
            }
            else
            {
                btBuy1.SetActive(false);
                btBuy2.SetActive(false);
                spEquip.SetActive(true);
                if (equip)
                {
                    spEquip.GetComponent<dfSprite>().SpriteName = "nut-equip";
                }
                else
                {
                    spEquip.GetComponent<dfSprite>().SpriteName = "nut-equip-white";
                }
            }
        }
	}
	
	// Update is called once per frame
	void Update () {
	}

    public void SetBuy()
    {
        btBuy1.SetActive(false);
        btBuy2.SetActive(false);
        spEquip.SetActive(true);
        if (equip)
        {
            spEquip.GetComponent<dfSprite>().SpriteName = "nut-equip";
        }
        else
        {
            spEquip.GetComponent<dfSprite>().SpriteName = "nut-equip-white";
        }
        // Only weapon entries are recorded; for Item1 and Item2 this loop matches nothing.
        for (int i = 1; i <= 4; i++)
        {
            if (this.gameObject.name == "cold" + i)
            {
                MotoState.buyColdWeapon[i - 1] = true;
            }
            if (this.gameObject.name == "hot" + i)
            {
                MotoState.buyHotWeapon[i - 1] = true;
            }
        }
    }
    /// <summary>
    /// Changes only the sprite; neither equip nor MotoState is updated.
    /// </summary>
    public void SetEquip(bool set)
    {
        if (set)
        {
            spEquip.GetComponent<dfSprite>().SpriteName = "nut-equip";
        }
        else
        {
            spEquip.GetComponent<dfSprite>().SpriteName = "nut-equip-white";
        }
    }
}
