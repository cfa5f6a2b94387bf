// Stand-in for the GameAnalytics SDK's progression status enum, which GAManager.LogProgressionEvent takes.
namespace GameAnalyticsSDK
{
	public enum GAProgressionStatus
	{
		Undefined,
		Start,
		Complete,
		Fail
	}
}
