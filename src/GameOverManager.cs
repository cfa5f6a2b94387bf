using UnityEngine;

/// <summary>
/// Ends the level, won or lost. Each outcome is acted on once per level; the Main Camera carries
/// this script, so a new level starts with a new one.
/// </summary>
public class GameOverManager : MonoBehaviour {

	bool levelCompleteCalled;
	bool levelFailCalled;

	/// <summary>
	/// A player who has neither rated nor chosen never gets the rate-us prompt, whose buttons then
	/// complete the level; anyone else gets the completion sound and state at once.
	/// </summary>
	public void LevelComplete()
	{
		if (levelCompleteCalled)
			return;
		levelCompleteCalled = true;
		Variables.isLevelComplete = true;

		if (!UserPrefs.isRatesUS && !Variables.neverRateUs)
		{
			Instantiate(Resources.Load("RateUs"));
			return;
		}
		SingeltonBase<GameManager>.Instance.ChangeState(GameManager.SoundState.LEVELCOMPLETIONSOUND, GameManager.GameState.LEVELCOMPLETE);
	}

	public void LevelFail()
	{
		if (levelFailCalled)
			return;
		levelFailCalled = true;
		Variables.isLevelFail = true;
	}
}
