/*
 * Hides Map_1 while this component is enabled, shows it again when disabled, and calls AdsTest's
 * ad setup once at Start.
 */
using UnityEngine;

public class adinitializing : MonoBehaviour {

	public GameObject Map_1;
	void OnEnable()
	{
		Map_1.SetActive (false);
	}
	void OnDisable()
	{
		Map_1.SetActive (true);
	}
	void Start () {
		// Ads are initialized before the interstitial is requested.
		AdsTest.InitializAds ();
		AdsTest._ShowAdmobIntertitial ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
