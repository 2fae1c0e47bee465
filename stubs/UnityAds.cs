// A plain stand-in for the game's ad service, which does not run here: it shows no ad, it logs one.
using UnityEngine;

public class UnityAds
{
	public static UnityAds instance = new UnityAds();

	public void ShowDefaultAd()
	{
		Debug.Log("Default ad shown");
	}
	// Reports the ad watched to the end, as the ad service's callback does.
	public void ShowRewardedAd()
	{
		Debug.Log("Rewarded ad shown");
		Revive_Manager.instance.ProgressRevive_After_ViewAds();
	}
}
