// Stand-in for the Google Analytics plug-in's GoogleAnalyticsV4 component: nothing is sent; each
// call logs what it is given with Debug.Log.
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
	public void StartSession()
	{
		Debug.Log("GoogleAnalyticsV4: StartSession");
	}

	public void LogScreen(string title)
	{
		Debug.Log("GoogleAnalyticsV4: LogScreen " + title);
	}
}
