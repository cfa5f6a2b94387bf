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
		AudioClip clip = getClip(playerSounds, index);
		if (clip != null)
			runSoundSource.PlayOneShot(clip);
	}

	public void playOtherSound(int index)
	{
		playEffect(getClip(otherSounds, index));
	}

	public void playNPCSound(int index)
	{
		playEffect(getClip(npcSounds, index));
	}

	public void playStateSound(GameManager.SoundState state)
	{
		playEffect(getClip(stateSounds, (int)state));
	}

	/// <summary>
	/// Loops the state's clip as the music, replacing whatever played before.
	/// </summary>
	public void setGameLevelSounds(GameManager.SoundState state)
	{
		AudioClip clip = getClip(stateSounds, (int)state);
		if (clip == null)
			return;
		BackgroundSoundSource.clip = clip;
		BackgroundSoundSource.loop = true;
		BackgroundSoundSource.Play();
	}

	/// <summary>
	/// Cuts off the footsteps still sounding.
	/// </summary>
	public void stopRunSound()
	{
		if (runSoundSource.isPlaying)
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

	void playEffect(AudioClip clip)
	{
		if (clip != null)
			effectsSource.PlayOneShot(clip);
	}

	// A missing array, index or clip gives null, so nothing plays.
	AudioClip getClip(AudioClip[] clips, int index)
	{
		if (clips == null || index < 0 || index >= clips.Length)
			return null;
		return clips[index];
	}
}
