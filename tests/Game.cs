using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine and the game's statics are shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example as a user would, and reads what the scene holds.</summary>
static class Game
{
	/// <summary>Starts the game afresh, with prefs set first, and runs the commands.</summary>
	public static string Start(string prefs, params string[] commands)
	{
		PlayerPrefs.DeleteAll();
		foreach (string pref in prefs.Split(' ', StringSplitOptions.RemoveEmptyEntries))
			PlayerPrefs.SetInt(pref.Split('=')[0], int.Parse(pref.Split('=')[1]));
		Time.timeScale = 1;
		AudioListener.volume = 1;
		PlayerHealthScript.hitsLeft = 8;
		GamePlayScript.dieEnemy = 0;
		Console.SetOut(output = new StringWriter());
		Program.Start();
		return Run(commands);
	}

	static StringWriter output;

	/// <summary>Runs the commands; returns what was printed since the last run.</summary>
	public static string Run(params string[] commands)
	{
		foreach (string command in commands) Program.Command(command);
		string printed = output.ToString();
		output.GetStringBuilder().Clear();
		return printed;
	}

	public static GameObject Find(string name) => Engine.Find(name);
	public static bool Shown(string name) => Engine.Find(name).activeInHierarchy;
	public static string Sprite(string name) => Find(name).GetComponent<SpriteRenderer>().sprite.name;
	public static int Count(string name) => Engine.Active().Count(g => g.name == name);
	public static bool Control => Find("player").GetComponent<FPSInputController>().enabled;

	/// <summary>Presses the mouse on an object for one frame, leaving the release to come.</summary>
	public static void Press(string name)
	{
		Program.Point(name);
		Input.SetMouseButton(true);
		Engine.Frame();
	}

	public static void Release()
	{
		Input.SetMouseButton(false);
		Engine.Frame();
	}
}
