/*
 * Puts each test in a known state: the static constructor registers the level builders once, and
 * Load empties the saved prefs, writes the given ones, releases every button and key, restores
 * time scale, frame rate, the quit flag and the scripts' shared statics, clears InputBroker, loads
 * the level and runs its first frame. Ride, Run and the getters build on Load; Set writes a
 * non-public instance field by reflection.
 */
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// the scripts keep their state in static fields: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Loads a level through the start program's builders, from a fresh state, and plays typed commands.
public static class Game
{
	static Game ()
	{
		Levels.Register();
	}

	public static void Load (string level, params (string key, object value)[] prefs)
	{
		PlayerPrefs.kept.Clear();
		foreach ((string key, object value) in prefs)
		{
			PlayerPrefs.kept[key] = value;
		}
		foreach (string name in new[] { "Jump", "Act_Left", "Act_Right", "Act_Up", "Act_Down", "Escape", "Home", "Menu" })
		{
			Input.Release(name);
		}
		Time.timeScale = 1;
		// At 20 frames a second each frame is 0.05 s of game time, so Ride's 125 frames cover 6.25
		// s.
		Application.targetFrameRate = 20;
		Application.quitting = false;
		Menu.gPark = "Master";
		Help_Help.gJapaneseFlg = 0;
		PlayerControll.gTrickAngle = 0;
		PlayerControll.gTrickBall = string.Empty;
		InputBroker.ClearAll();
		Engine.Load(level);
		Engine.Frame();
	}

	// the park's ride, once the countdown is over
	public static PlayerControll Ride (string park, string speed = null)
	{
		// A null speed is kept as a null value, which PlayerPrefs.GetString reads back as the
		// empty string.
		Load("MasterPark", ("Cource", park), ("Speed", speed));
		Run("frames 125");
		return Get<PlayerControll>("Player");
	}

	public static string Run (params string[] commands)
	{
		StringWriter output = new StringWriter();
		foreach (string command in commands)
		{
			Commands.Run(command, output);
		}
		return output.ToString();
	}

	public static T Get<T> (string name) where T : Component
	{
		return (T)GameObject.Find(name).GetComponent(typeof(T));
	}

	public static string Text (string name)
	{
		return Get<GUIText>(name).text;
	}

	public static string Picture (string name)
	{
		return Get<GUITexture>(name).texture.name;
	}

	public static string Playing
	{
		get { return Get<Animation>("Player").playing; }
	}

	public static Vector3 Position
	{
		get { return GameObject.Find("Player").transform.position; }
	}

	public static void Set (object target, string field, object value)
	{
		target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
	}
}
