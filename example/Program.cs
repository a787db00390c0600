// Host: does what Unity's scene files, inspector and player would do for the scripts in src/, and turns typed commands into frames.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Program
{
	public static void Main()
	{
		Start();
		string line;
		// Quitting is checked before each read, so a command whose frame calls Application.Quit
		// ends the loop, as does the end of input.
		while (!Application.quitting && (line = Console.ReadLine()) != null)
			Command(line);
	}

	public static void Start()
	{
		// Removes every active object left from an earlier call, including ones kept across loads,
		// so that a repeated call starts the menu again.
		foreach (GameObject g in Object.FindObjectsOfType(typeof(GameObject)))
			Object.Destroy(g);
		Application.quitting = false;
		Application.sceneBuilder = Build;
		Application.LoadLevel(1);
		Application.Frame();
		Show();
	}

	/// <summary>
	/// Each recognised command runs one frame, except wait, which runs 32 frames per second because
	/// Frame advances Time.time by timeScale/32; "wait 2" runs 64 frames.
	/// </summary>
	public static void Command(string line)
	{
		var words = line.Trim().Split(' ', 2);
		var argument = words.Length > 1 ? words[1] : "";
		// Picks the first active script that has a public parameterless method named by the
		// argument, so a click names the handler method, not a button.
		var script = (Component)Object.FindObjectsOfType(typeof(MonoBehaviour)).FirstOrDefault(s => s.GetType().GetMethod(argument, Type.EmptyTypes) != null);
		var checkpoint = (Component)Object.FindObjectsOfType(typeof(CheckPointCodeTracks)).FirstOrDefault();
		if (words[0] == "click" && script != null)
		{
			script.gameObject.SendMessage(argument);
			Application.Frame();
		}
		else if (line == "key escape")
			Application.Frame(KeyCode.Escape);
		else if (line == "drive" && checkpoint != null)
		{
			// Passes the first active Collider, which in the timed levels is the car's, because
			// Build adds the car before the checkpoints.
			checkpoint.gameObject.SendMessage("OnTriggerEnter", Object.FindObjectsOfType(typeof(Collider))[0]);
			Application.Frame();
		}
		else if (words[0] == "wait" && float.TryParse(argument, out var seconds))
			for (int frame = 0; frame < seconds * 32; frame++)
				Application.Frame();
		else
		{
			// An unknown command, or a click whose method no active script has, prints this and
			// returns without a frame or a listing.
			Console.WriteLine("no such command, button, key or checkpoint: " + line);
			return;
		}
		Show();
	}

	static void Show()
	{
		// Lists active objects in scene order, with a Text component's text after its name, such
		// as "timer 20".
		var names = Object.FindObjectsOfType(typeof(GameObject)).Select(g => g.name + (((GameObject)g).GetComponent<Text>() is Text t ? " " + t.text : ""));
		Console.WriteLine("scene " + Application.loadedLevel + ": " + string.Join(", ", names));
	}

	static GameObject Panel(string name)
	{
		var panel = new GameObject(name);
		// Panels start inactive, so FindObjectsOfType and the listing skip them until a script
		// activates them.
		panel.SetActive(false);
		return panel;
	}

	static GameObject Car()
	{
		var car = new GameObject("car");
		car.AddComponent<Rigidbody>();
		car.AddComponent<Collider>();
		return car;
	}

	/// <summary>
	/// Builds a level index's objects: 1 is the menu, 2 and 3 the level and mode selections, 4 and
	/// 6 a level script with no timer or checkpoints, and 5 and 7 one with both.
	/// </summary>
	static void Build(int index)
	{
		if (index == 1)
		{
			var music = new GameObject("music");
			music.AddComponent<AudioSource>().clip = new AudioClip { name = "music" };
			music.AddComponent<soundstart>();
			var menu = new GameObject("menu");
			menu.AddComponent<AudioSource>();
			var script = menu.AddComponent<mainmenuscript>();
			script.wheel = new GameObject("wheel");
			script.quitpanel = new GameObject("quitpanel");
			script.panelbtn = new GameObject("panelbtn");
			script.click = new AudioClip { name = "click" };
		}
		else if (index == 2)
			new GameObject("levelselection").AddComponent<levelselectionscript>();
		else if (index == 3)
			new GameObject("modeselection").AddComponent<modeselectionscript>();
		else if (index == 4 || index == 6)
		{
			var level = new GameObject("level").AddComponent<withgamenotimescript>();
			level.mainpanel = Panel("mainpanel");
			level.pausepanel = Panel("pausepanel");
			level.levelnumber = index;
			Car();
		}
		else if (index == 5 || index == 7)
		{
			var level = new GameObject("level").AddComponent<withingamescript>();
			level.losepanel = Panel("losepanel");
			level.mainpanel = Panel("mainpanel");
			level.winpanel = Panel("winpanel");
			level.pausepanel = Panel("pausepanel");
			level.givetime = 20;
			level.flagtoget = 3;
			level.checkpointtext = new GameObject("checkpoints").AddComponent<Text>();
			level.timertext = new GameObject("timer").AddComponent<Text>();
			level.levelnumber = index;
			level.car = Car();
			for (int i = 0; i < 3; i++)
				new GameObject("checkpoint").AddComponent<CheckPointCodeTracks>();
		}
	}
}
