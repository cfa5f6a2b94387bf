using UnityEngine;
using System.Collections;

public class IntroMoviePlayer : MonoBehaviour {

	[SerializeField] string movieFileName;
	[SerializeField] GameObject originalSplash;
	private AsyncOperation async;
	
	void Awake()
	{
		// Preload Plugins (if any) so that after movie is finished, we dont lag
		StartCoroutine(LoadPlugins());
		
		//Play the Movie
		StartCoroutine(PlayIntroMovie());
		
		// Enable Scene activation now so to over write original splash over movie
		ActivateScene();
	}
	
	// This function loads the Plugins scene (after the Movie plays)
	#region Load Plugins Coroutine
	IEnumerator LoadPlugins()
	{
		// Loads "Plugins" in the background and holds activation until allowSceneActivation is
		// true.
		async	= Application.LoadLevelAsync("Plugins");
		async.allowSceneActivation	= false;
		
		yield return async;			
	}
	#endregion
	
	// This function plays the intro movie
	#region Play Movie Coroutine
	IEnumerator PlayIntroMovie()
	{
		// If doesn't contain the extension, add it
		if(!movieFileName.Contains(".mp4"))
		{
			// Insert at Length appends the extension. A name containing ".mp4" anywhere is left as
			// is.
			movieFileName = movieFileName.Insert(movieFileName.Length,".mp4");
		}			
		
		// Play Movie
		Handheld.PlayFullScreenMovie(movieFileName, Color.black, FullScreenMovieControlMode.Hidden,FullScreenMovieScalingMode.AspectFill );
		
		// Enable Original Splash which is behind the movie
		originalSplash.SetActive(true);
		
		// End this frame to kill the movie (specially necessary when scene activation is on)
		yield return new WaitForEndOfFrame();		
	}
	#endregion
	
	// Simple function to activate the next scene
	#region Activate Scene
	void ActivateScene()
	{
		// async is already set here because StartCoroutine runs LoadPlugins up to its first yield
		// before returning.
		async.allowSceneActivation	= true;
	}
	#endregion	
}
