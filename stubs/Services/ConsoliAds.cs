// Stand-in for the ConsoliAds ads plug-in: no ad is shown; ShowInterstitial logs the placement.
using UnityEngine;

public class ConsoliAds
{
	private static readonly ConsoliAds instance = new ConsoliAds();

	public static ConsoliAds Instance
	{
		get { return instance; }
	}

	private ConsoliAds()
	{
	}

	public void ShowInterstitial(VideoAdsManager.AdsType placement)
	{
		Debug.Log("ConsoliAds: ShowInterstitial " + placement + " (no ad shown)");
	}
}
