using UnityEngine;
using System;

public class rewardedVideo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// The flag is cleared and saved before cash is added, so each "true" grants 1000 once.
		// Example: 2500 becomes 3500.
		if (PlayerPrefs.GetString("GetReward").Equals("true")) {
			PlayerPrefs.SetString("GetReward","false");
			PlayerPrefs.Save();
			PlayerPrefs.SetInt("totalCash", PlayerPrefs.GetInt("totalCash")+1000);
			PlayerPrefs.Save();
		}
	}

	
	/// <summary>
	/// The reward itself arrives later through the "GetReward" flag that Update polls.
	/// </summary>
	public void rewardedVideoFtn()
	{

		AdsManager.Instance.ShowUnityRewardAndAppLovinReward();
	}
}
