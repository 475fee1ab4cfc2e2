/*
 * Loads an interstitial ad when the object starts, shows it from a coroutine once loading
 * finishes, and destroys the ad along with the object.
 */
using UnityEngine;
using System.Collections;
using GoogleMobileAds.Api;

public class gecis : MonoBehaviour {
	InterstitialAd reklamObjesi;
	// Use this for initialization
	void Start () {
		reklamObjesi = new InterstitialAd("YOUR_AD_UNIT_ID");

		AdRequest kurucu=new AdRequest.Builder().Build();
		reklamObjesi.LoadAd(kurucu);

		StartCoroutine(ReklamiGoster());

	}

	IEnumerator ReklamiGoster(){
		// Checks once per frame until loading finishes, so the ad shows as soon as it is ready.
		while (!reklamObjesi.IsLoaded()) {
			yield return null;
		}
		reklamObjesi.Show();
	}

	void OnDestroy(){
		if (reklamObjesi != null) reklamObjesi.Destroy();
	}
}
