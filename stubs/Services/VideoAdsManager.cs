// Stand-in for the ConsoliAds plug-in's VideoAdsManager: only its list of ad placements, holding
// the ones the game names.
public static class VideoAdsManager
{
	public enum AdsType
	{
		Voting
	}
}
