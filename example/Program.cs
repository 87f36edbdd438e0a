// The start: plays the engine, with level 0 (main menu) and 1 (game) made of the real classes.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Shared by all button scripts through Button; State reports its plays as clicks, and Start
	/// makes a fresh one.
	/// </summary>
	static AudioClip click;
	/// <summary>
	/// Set through the quitting hook; it ends Main's read loop and turns Run's answer into quit.
	/// </summary>
	static bool quit;

	public static void Main(string[] args)
	{
		Start(args);
		Console.WriteLine(Run());
		string line;
		while (!quit && (line = Console.ReadLine()) != null) {
			Console.WriteLine(Run(line));
		}
	}

	// Presets PlayerPrefs from NAME=VALUE and loads level 0
	public static void Start(params string[] prefs)
	{
		PlayerPrefs.DeleteAll();
		foreach (string pref in prefs) {
			// Needs NAME=VALUE with an integer value, or int.Parse throws: Score=12 stores 12
			// under Score.
			PlayerPrefs.SetInt(pref.Split('=')[0], int.Parse(pref.Split('=')[1]));
		}
		click = new AudioClip();
		quit = false;
		Application.quitting = () => quit = true;
		Application.buildLevel = Build;
		Application.LoadLevel(0);
	}

	// Runs the commands and gives the state after the last
	public static string Run(params string[] commands)
	{
		foreach (string command in commands) {
			string[] words = command.Split(' ');
			// A failed parse leaves None, so a key such as escape stays down only for its own
			// command.
			Enum.TryParse(words[0], true, out Input.keyDown);
			Input.touches = Enum.TryParse(words[0], true, out TouchPhase phase) ? new[] { new Touch { phase = phase, position = At(words[1]) } } : new Touch[0];
			if (words[0] == "load") {
				// LoadLevel already runs Awake and Start, so load adds no Update frame.
				Application.LoadLevel(int.Parse(words[1]));
				continue;
			}
			// frames N repeats Update N times under the same key and touch; other commands run one
			// frame.
			for (int i = 0; i < (words[0] == "frames" ? int.Parse(words[1]) : 1); i++) {
				GameObject.Frame(true);
			}
		}
		return quit ? "quit" : State();
	}

	// The centre of the named button, or the point X,Y
	static Vector3 At(string target)
	{
		string[] xy = target.Split(',');
		// 1,200 gives a zero-size rect, so the point itself; a name gives its button's inset,
		// music in column 0 giving centre (50,50).
		Rect r = xy.Length > 1 ? new Rect { x = float.Parse(xy[0]), y = float.Parse(xy[1]) } : GameObject.all.Find(o => o.name == target).GetComponent<GUITexture>().pixelInset;
		return new Vector3 { x = r.x + r.width / 2, y = r.y + r.height / 2 };
	}

	// A button whose script gets its texture, textures and click, as from its scene
	static T Button<T>(string name, int column, params string[] states) where T : Component, new()
	{
		GameObject button = new GameObject(name);
		button.AddComponent<AudioSource>();
		GUITexture texture = button.AddComponent<GUITexture>();
		texture.pixelInset = new Rect { x = column * 100, width = 100, height = 100 };
		Texture2D[] textures = states.Select(state => new Texture2D { name = name + state }).ToArray();
		texture.texture = textures[0];
		T script = button.AddComponent<T>();
		foreach (object value in new object[] { texture, textures, click }) {
			// Each value goes into the first public field of exactly its runtime type; a script
			// lacking one makes First throw.
			typeof(T).GetFields().First(field => field.FieldType == value.GetType()).SetValue(script, value);
		}
		return script;
	}

	static void Build(int level)
	{
		if (level == 0) {
			MainMenuMusic music = Button<MainMenuMusic>("music", 0, "_on", "_on_down", "_off", "_off_down");
			music.Score = new GameObject("Score").AddComponent<GUIText>();
			music.Drift = new GameObject("Drift").AddComponent<GUIText>();
			Button<MainMenuSound>("sound", 1, "_on", "_on_down", "_off", "_off_down");
			return;
		}
		new GameObject("MAIN").AddComponent<Main>();
		new GameObject("HeyzapAds").AddComponent<HeyzapAds>();
		new GameObject("rotor").AddComponent<Rotate>();
		GameObject menu = new GameObject("pause menu");
		// Inactive, so the three items parented to it are hidden and skipped by Frame until
		// something activates it.
		menu.active = false;
		PauseButton pause = Button<PauseButton>("pause", 0, "", "_down");
		pause.pauseMenu = menu;
		string[] names = { "resume", "replay", "menu" };
		for (int i = 0; i < 3; i++) {
			pauseMenu item = Button<pauseMenu>(names[i], i + 1, "", "_down");
			item.transform.parent = menu.transform;
			item.BtnType = (pouseBtn)i;
			item.j = menu;
			item.Pousebutton = pause.gameObject;
		}
	}

	static string State()
	{
		string state = "level " + Application.loadedLevel;
		foreach (GameObject o in GameObject.all) {
			string shown = o.GetComponent<GUITexture>()?.texture.name ?? o.GetComponent<GUIText>()?.text;
			// Only objects showing a texture or text appear, as name, texture or text, then hidden
			// and playing flags, e.g. music music_on playing.
			state += shown == null ? "" : " " + o.name + " " + shown + (o.activeInHierarchy ? "" : " hidden") + (o.GetComponent<AudioSource>()?.isPlaying == true ? " playing" : "");
		}
		state += $" timeScale {Time.timeScale} clicks {click.plays}";
		GameObject ads = GameObject.Find("HeyzapAds");
		// HeyzapAds exists only in the game level, so the menu state ends at clicks.
		return ads == null ? state : state + $" ads {ads.GetComponent<HeyzapAds>().ads} angle {GameObject.Find("rotor").transform.eulerAngles.y:0.#}";
	}
}
