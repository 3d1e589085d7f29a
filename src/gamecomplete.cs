/*
 * When enabled, unlocks the next level, adds 100 saved coins, hides the map and joystick and shows
 * an interstitial ad; disabling shows both again.
 */
using UnityEngine;
using UnityEngine.UI;

public class gamecomplete : MonoBehaviour {

   
	public static int CoinsDetection=0;
	public GameObject Map_;
	public GameObject JoySticks_;
	void Start () {
		CoinsDetection=PlayerPrefs.GetInt("Coins",0);
	}
	void OnEnable()
	{
	
		KilledCount.KilledPeople=0;
		// Unlocks only when the active level is not past the level just played, so replaying an
		// earlier level unlocks nothing.
		if(PlayerPrefs.GetInt("Active_Levels",1)<=PlayerPrefs.GetInt("_levels"))
		{
		PlayerPrefs.SetInt("Active_Levels",PlayerPrefs.GetInt("_levels",1)+1);
		PlayerPrefs.SetInt("_levelsUnlock",PlayerPrefs.GetInt("_levelsUnlock")+1);
		}
		Map_.SetActive(false);
		// OnDisable reactivates the joystick found here by tag.
		JoySticks_=GameObject.FindGameObjectWithTag("JoyStick");
		JoySticks_.SetActive(false);
		PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins",0)+100);
		// Keeps the static copy equal to the saved total.
		CoinsDetection=PlayerPrefs.GetInt("Coins",0);
		AdsTest._ShowAdmobIntertitial();
		
	}
	void OnDisable()
	{
		Map_.SetActive(true);
		JoySticks_.SetActive(true);
	}



}
