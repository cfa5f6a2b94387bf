// The host's entry point: what a built Unity game's player does. It loads the first scene, then
// turns each line of standard input into the player's input and prints one status line after it.
using System;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		GameHost.Setup();
		UserPrefs.Load();
		EngineHost.LoadScene("Intro");
		// The intro's first frame ends with the Plugins scene it loads.
		EngineHost.Frame();
		Console.WriteLine(GameHost.Status());

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			// Blank lines and # comments let a session be kept in a file.
			if (line.Length == 0 || line.StartsWith("#"))
				continue;
			if (line == "quit" || line == "exit")
				break;
			Console.WriteLine(GameHost.Execute(line));
		}
	}
}
