using UnityEngine;

/// <summary>
/// Plays the game's clips: one-shots on the effects source, footsteps on a source of their own so
/// they can be cut off, and the looping music on BackgroundSoundSource.
/// </summary>
public class SoundManager : MonoBehaviour {

	public AudioClip[] playerSounds;	// 0: footstep and jump
	public AudioClip[] otherSounds;		// 5 to 11 are used
	public AudioClip[] npcSounds;		// 0: male, 1: female
	public AudioClip[] stateSounds;		// indexed by GameManager.SoundState

	public AudioSource BackgroundSoundSource;
	public AudioSource effectsSource;

	AudioSource runSoundSource;

	void Awake()
	{
		// Sources the inspector leaves empty are made here.
		if (BackgroundSoundSource == null)
			BackgroundSoundSource = gameObject.AddComponent<AudioSource>();
		if (effectsSource == null)
			effectsSource = gameObject.AddComponent<AudioSource>();
		runSoundSource = gameObject.AddComponent<AudioSource>();
		BackgroundSoundSource.loop = true;
	}

	public void playPlayerSound(int index)
	{
		runSoundSource.PlayOneShot(playerSounds[index]);
	}

	public void playOtherSound(int index)
	{
		effectsSource.PlayOneShot(otherSounds[index]);
	}

	public void playNPCSound(int index)
	{
		effectsSource.PlayOneShot(npcSounds[index]);
	}

	public void playStateSound(GameManager.SoundState state)
	{
		effectsSource.PlayOneShot(stateSounds[(int)state]);
	}

	/// <summary>
	/// Loops the state's clip as the music, replacing whatever played before.
	/// </summary>
	public void setGameLevelSounds(GameManager.SoundState state)
	{
		BackgroundSoundSource.clip = stateSounds[(int)state];
		BackgroundSoundSource.loop = true;
		BackgroundSoundSource.Play();
	}

	/// <summary>
	/// Cuts off the footsteps still sounding.
	/// </summary>
	public void stopRunSound()
	{
		runSoundSource.Stop();
	}

	public void MuteSound()
	{
		effectsSource.mute = true;
		runSoundSource.mute = true;
	}

	public void UnMuteSound()
	{
		effectsSource.mute = false;
		runSoundSource.mute = false;
	}

	public void MuteMusic()
	{
		BackgroundSoundSource.mute = true;
	}

	public void UnMuteMusic()
	{
		BackgroundSoundSource.mute = false;
	}
}
