// Stand-in for the Unity engine: Handheld.PlayFullScreenMovie, which prints "movie: <path>" instead of playing it.
namespace UnityEngine
{
	public enum FullScreenMovieControlMode
	{
		Hidden = 3
	}

	public enum FullScreenMovieScalingMode
	{
		AspectFill = 2
	}

	public static class Handheld
	{
		/// <summary>Prints one line and returns true at once (the movie takes no time).</summary>
		public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
		{
			EngineHost.Print("movie: " + path);
			return true;
		}
	}
}
