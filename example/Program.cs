using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// The game's start: registers the scenes, loads scene 0 and reads commands, one a line:
/// click NAME, key NAME, wait SECONDS, show, load SCENE, quit.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null && Command(line)) { }
	}

	public static void Start()
	{
		Engine.quit = false;
		Scenes.Register();
		Engine.Load(0);
	}

	/// <summary>Runs one command; false once the game has ended.</summary>
	public static bool Command(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "click": Click(arg); break;
			case "key": Input.PressKey(arg); Engine.Frame(); break;
			case "wait":
				for (int i = (int)Math.Round(double.Parse(arg, CultureInfo.InvariantCulture) * 60); i > 0 && !Engine.quit; i--) Engine.Frame();
				break;
			case "show": Show(); break;
			case "load": Engine.Load(int.TryParse(arg, out int index) ? index : Engine.IndexOf(arg)); break;
			case "quit": return false;
			case "": break;
			default: Console.WriteLine("commands: click NAME, key NAME, wait SECONDS, show, load SCENE, quit"); break;
		}
		return !Engine.quit;
	}

	// Mouse down, a frame, mouse up, a frame, where a camera sees the active object.
	static void Click(string name)
	{
		if (!Point(name)) return;
		Input.SetMouseButton(true);
		Engine.Frame();
		Input.SetMouseButton(false);
		Engine.Frame();
	}

	/// <summary>Puts the mouse where a camera of the scene sees the active object.</summary>
	public static bool Point(string name)
	{
		GameObject target = Engine.Find(name);
		Camera camera = target && target.activeInHierarchy ? Engine.Active().Select(g => g.camera).FirstOrDefault(c => c && c.enabled && Sees(c, target)) : null;
		if (!camera) Console.WriteLine("no active object " + name + " on the screen");
		else Input.mousePosition = camera.WorldToScreenPoint(target.transform.position);
		return camera;
	}

	static bool Sees(Camera camera, GameObject target)
	{
		Vector3 p = camera.WorldToScreenPoint(target.transform.position);
		return p.z > 0 && p.x >= 0 && p.x <= 800 && p.y >= 0 && p.y <= 480;
	}

	static void Show()
	{
		Console.WriteLine("scene " + Application.loadedLevel + " " + Engine.SceneName);
		foreach (GameObject g in Engine.Active())
		{
			SpriteRenderer sprite = g.GetComponent<SpriteRenderer>();
			TextMesh text = g.GetComponent<TextMesh>();
			Console.WriteLine("  " + g.name + (sprite && sprite.sprite ? " [" + sprite.sprite.name + "]" : "") + (text ? " \"" + text.text + "\"" : ""));
		}
	}
}
