// Stand-in for the game's ad service: a request for an ad is printed and no ad is shown.
// The scripts reach it through SingeltonBase<AdsManager>.Instance.
using UnityEngine;

public class AdsManager : MonoBehaviour
{
	public void DisplayAd()
	{
		EngineHost.Print("ad: requested (no ad shown: stand-in)");
	}
}
