using UnityEngine;

/// <summary>
/// Keeps the game state and plays the sound of each sound state through the SoundManager. Reached
/// through SingeltonBase&lt;GameManager&gt;.Instance.
/// </summary>
public class GameManager : MonoBehaviour {

	public enum GameState { GAMEPLAY, PAUSEMENU, LEVELCOMPLETE, CAMERAROTATION }

	// SoundManager.stateSounds is indexed by these values, so the order matters.
	public enum SoundState { ALIENDEATH1, ALIENDEATH2, BUTTONCLICKSOUND, FALLING_ROCK_SOUND, GAMEPLAYSOUND, LEVELCOMPLETIONSOUND, PLAYERATTACKSOUND, PLAYEREATSOUND, PLAYERHITSOUND, PLAYER_FIREBALL, PUNCHSOUND, ROARSOUND, STOMPSOUND, THUNDERSOUND, WATERSPLASHSOUND }

	GameState currentGameState = GameState.GAMEPLAY;

	public void ChangeState(GameState state)
	{
		currentGameState = state;
	}

	/// <summary>
	/// Plays the state's sound once; the game state is left as it is.
	/// </summary>
	public void ChangeState(SoundState state)
	{
		SingeltonBase<SoundManager>.Instance.playStateSound(state);
	}

	public void ChangeState(SoundState soundState, GameState gameState)
	{
		ChangeState(soundState);
		ChangeState(gameState);
	}

	public GameState GetCurrentGameState()
	{
		return currentGameState;
	}
}
