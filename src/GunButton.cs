using UnityEngine;

/// <summary>
/// Shows rollOverTexture while touch is true, otherwise normalTexture; touch is set from outside.
/// </summary>
public class GunButton : MonoBehaviour {
    public Texture2D normalTexture;
    public Texture2D rollOverTexture;
    public bool touch=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    if (!touch)
	        {
	            guiTexture.texture = normalTexture;
	        }
	    else
	        {
	            guiTexture.texture = rollOverTexture;
	        }
	}
}
