// Stand-in for the game's analytics service (GameAnalytics): every event is printed as one line and
// nothing is sent anywhere. The scripts reach it through SingeltonBase<GAManager>.Instance.
using UnityEngine;
using GameAnalyticsSDK;

public class GAManager : MonoBehaviour
{
	public void LogDesignEvent(string eventName)
	{
		EngineHost.Print("analytics: design " + eventName);
	}

	public void LogProgressionEvent(GAProgressionStatus status, string progression01, string progression02, string progression03, int score)
	{
		EngineHost.Print("analytics: progression " + status + " " + progression01 + " " + progression02 + " " + progression03 + " " + score);
	}
}
