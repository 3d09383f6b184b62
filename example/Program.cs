// The start program. Unity would load the game's scripts from its scenes; here this program does the
// host's part: it builds each level's objects with their scripts, runs frames, and takes typed commands
// from standard input as the player's input (see README.md).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// registers the level builders, loads the menu and runs one frame so its scripts have started
	/// and updated before "level Menu" is printed; after that each input line is one command, until
	/// input ends or Commands.Run reports that the application quits
	/// </summary>
	public static void Main ()
	{
		Levels.Register();
		Engine.Load("Menu");
		Engine.Frame();
		Console.WriteLine("level Menu");
		string line;
		while ((line = Console.ReadLine()) != null && Commands.Run(line, Console.Out))
		{
		}
	}
}

public static class Levels
{
	/// <summary>
	/// each park gets its own camera and a tag made of its name plus "Park", so there are four of
	/// each
	/// </summary>
	static readonly string[] gParks = { "Master", "BlueJib", "Woody", "MoonNight" };

	public static void Register ()
	{
		// the keys are the level names that are loaded, as "Menu" is in Main
		Engine.levels["Menu"] = BuildMenu;
		Engine.levels["Help"] = BuildHelp;
		Engine.levels["MasterPark"] = BuildPark;
		Engine.levels["PointScreen"] = BuildPointScreen;
	}

	static void BuildMenu ()
	{
		Make("Menu", typeof(Menu));
		MakeEach(typeof(GUITexture), "Menu_B_");
		MakeEach(typeof(GUITexture), "Menu_Waku_Park");
		MakeEach(typeof(GUIText), "Menu_Text_Help");
		Make("Sample", typeof(Sample));
	}

	static void BuildHelp ()
	{
		MakeEach(typeof(GUITexture), "Help_");
	}

	static void BuildPark ()
	{
		// the player is made first so that every camera can be given its transform as gChara
		GameObject player = Make("Player", typeof(CharacterController), typeof(Animation), typeof(PlayerControll));
		foreach (string park in gParks)
		{
			GameObject camera = Make("Camera_" + park, typeof(Camera), typeof(CameraScript));
			((CameraScript)camera.GetComponent(typeof(CameraScript))).gChara = player.transform;
		}
		Make("InputBroker", typeof(InputBroker));
		MakeEach(typeof(GUITexture), "Btn_");
		MakeEach(typeof(GUIText), "D2Text");
		MakeEach(typeof(Renderer), "TrickBall");
		MakeEach(typeof(Renderer), "Coin360");
		// six bare objects, House, Snow, MasterPark, BlueJibPark, WoodyPark and MoonNightPark,
		// each tagged with its own name
		foreach (string tag in new[] { "House", "Snow" }.Concat(gParks.Select(p => p + "Park")))
		{
			new GameObject(tag).tag = tag;
		}
	}

	static void BuildPointScreen ()
	{
		Make("PointScreen", typeof(PointScreen));
		MakeEach(typeof(GUIText), "Point_High_Score");
		MakeEach(typeof(GUIText), "Point_Bonus_Score");
		MakeEach(typeof(GUIText), "Point_Total_Score");
		MakeEach(typeof(GUIText), "Point_Trick_");
		MakeEach(typeof(GUITexture), "Speed");
		MakeEach(typeof(GUITexture), "Point_B_");
	}

	// one object for each script whose name starts so, named after it, with the component that it draws with
	static void MakeEach (Type with, string prefix)
	{
		// the prefix is matched against the short names of all types in the assembly that holds
		// Menu, and sorting by name keeps the order in which objects are made the same from run to
		// run
		foreach (Type script in typeof(Menu).Assembly.GetTypes().Where(t => t.Name.StartsWith(prefix)).OrderBy(t => t.Name))
		{
			// the drawing component is added before the script, because Make adds types in the
			// order given
			Make(script.Name, with, script);
		}
	}

	// every picture a script asks for is a blank placeholder named after its field
	static GameObject Make (string name, params Type[] types)
	{
		GameObject obj = new GameObject(name);
		foreach (Type type in types)
		{
			Component component = obj.AddComponent(type);
			// only public fields are seen, and the MonoBehaviour check leaves components that
			// aren't scripts alone
			foreach (FieldInfo field in type.GetFields().Where(f => f.FieldType == typeof(Texture2D) && component is MonoBehaviour))
			{
				// TrimStart drops every leading g, so a field gBack gets a texture named Back
				field.SetValue(component, new Texture2D(field.Name.TrimStart('g')));
			}
		}
		return obj;
	}
}

public static class Commands
{
	// runs one typed command; false once the application quits
	public static bool Run (string line, TextWriter output)
	{
		// the line splits at its first space into at most two trimmed parts, so "click
		// Menu_B_Start" gives the command and the object name; an empty line still gives one empty
		// word, so words[0] always exists
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.TrimEntries);
		string name = words.Length > 1 ? words[1] : "";
		// level and player are read before the command runs, so a level change made by the command
		// is caught below
		string level = Application.loadedLevelName;
		GameObject player = GameObject.Find("Player");
		switch (words[0])
		{
			case "frames":
				// with no argument one frame runs; zero or a negative count runs none, and the
				// loop stops early once the application quits
				int count = 1;
				if (name != "" && !int.TryParse(name, out count))
				{
					output.WriteLine("not a number of frames: " + name);
					break;
				}
				for (; count > 0 && !Application.quitting; count--) Engine.Frame();
				break;
			case "press":
				Send(name, "OnMouseDown", null, output);
				break;
			case "release":
				Send(name, "OnMouseUp", null, output);
				break;
			case "click":
				// the release goes out only when the press found the object, and each Send runs
				// its own frame, so a click takes two frames
				if (Send(name, "OnMouseDown", null, output)) Send(name, "OnMouseUp", null, output);
				break;
			case "hold":
				Input.Hold(name);
				break;
			case "let":
				Input.Release(name);
				break;
			case "gui":
				GUI.Press(name);
				break;
			case "trigger":
				// the player's CharacterController is passed with the message, or null when there
				// is no Player object
				Send(name, "OnTriggerEnter", player == null ? null : player.GetComponent(typeof(CharacterController)), output);
				break;
			case "hit":
				if (player == null)
				{
					output.WriteLine("no object named Player");
					break;
				}
				// a throwaway object with the given name stands for what was hit; one frame runs
				// with the hit before it is destroyed
				GameObject piece = new GameObject(name);
				((CharacterController)player.GetComponent(typeof(CharacterController))).Hit((Collider)piece.AddComponent(typeof(Collider)));
				Engine.Frame();
				UnityEngine.Object.Destroy(piece);
				break;
			case "show":
				Show(output);
				break;
			// an empty line does nothing but still goes through the level and quit checks
			case "":
				break;
			default:
				output.WriteLine("unknown command: " + words[0]);
				break;
		}
		// a loaded level is first seen after its Start and first Update
		if (Application.loadedLevelName != level)
		{
			Engine.Frame();
			output.WriteLine("level " + Application.loadedLevelName);
		}
		if (Application.quitting) output.WriteLine("the application quits");
		return !Application.quitting;
	}

	// the message to the object of that name, then a frame
	static bool Send (string name, string message, object value, TextWriter output)
	{
		GameObject obj = GameObject.Find(name);
		if (obj == null)
		{
			output.WriteLine("no object named " + name);
			return false;
		}
		obj.SendMessage(message, value);
		Engine.Frame();
		return true;
	}

	static void Show (TextWriter output)
	{
		output.WriteLine("level " + Application.loadedLevelName);
		// one line per object, its name followed by a part for each kind of component it has, so
		// an object with several gets all of them
		foreach (GameObject obj in Engine.objects)
		{
			string shown = obj.name;
			GUIText text = (GUIText)obj.GetComponent(typeof(GUIText));
			GUITexture picture = (GUITexture)obj.GetComponent(typeof(GUITexture));
			Animation animation = (Animation)obj.GetComponent(typeof(Animation));
			Renderer renderer = (Renderer)obj.GetComponent(typeof(Renderer));
			if (text != null) shown += ": \"" + text.text + "\" " + text.color + " size " + text.fontSize;
			if (picture != null) shown += ": " + (picture.texture == null ? "no picture" : picture.texture.name) + " at " + picture.pixelInset;
			if (obj.camera != null) shown += obj.camera.enabled ? ": camera on" : ": camera off";
			if (animation != null) shown += ": at " + obj.transform.position + " playing " + animation.playing;
			if (renderer != null) shown += ": " + renderer.material.color;
			output.WriteLine(shown);
		}
		foreach (KeyValuePair<string, object> pref in PlayerPrefs.kept)
		{
			output.WriteLine("pref " + pref.Key + " = " + pref.Value);
		}
		// the preferences and the banner state follow the objects
		output.WriteLine("ad banner " + (AdMobManager.instance.shown ? "shown" : "hidden") + ", refreshed " + AdMobManager.instance.refreshed + " times");
	}
}
