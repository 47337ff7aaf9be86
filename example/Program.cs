// The engine's part: builds the levels, plays them from commands on standard input and
// prints what the screen shows.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	/// <summary>
	/// Wait runs one engine step per 0.02 s of game time, so Wait (1) is 50 steps and Wait (2.2f)
	/// rounds to 110.
	/// </summary>
	const float Frame = 0.02f;

	// The build's scene list: 0 the menu, 1 the game.
	public static readonly Action[] Levels = {
		() => {
			Put<Menu> (0, 0);
			Put<Text> (0, 1).gameObject.AddComponent<Menu_Time> ();
		},
		() => {
			Put<MeshRenderer> (0, 0).gameObject.AddComponent<MovingBackground> ();
			var player = Put<MoveLef> (0, -3).gameObject;
			player.tag = "Player";
			player.AddComponent<Moverig> ();
			// The zombie object is never added to Engine.scene, so the engine never steps it and
			// Print never lists it; the three spawners all share this one reference.
			var zombie = new GameObject ().AddComponent<KillP> ().gameObject;
			Put<LeftSpawn> (-2, 5).zombie = zombie;
			Put<ZombieSpawnm> (0, 5).zombie = zombie;
			Put<RightSpawn> (2, 5).zombie = zombie;
			Put<Text> (0, 4).gameObject.AddComponent<Travel> ();
		}
	};

	// Places an object in the running scene.
	static T Put<T> (float x, float y) where T : Component, new() {
		var g = new GameObject ();
		g.transform.position = new Vector3 (x, y, 0);
		// Objects join the scene in creation order, which sets both the order of Update calls and
		// the order of Print's fields.
		Engine.scene.Add (g);
		return g.AddComponent<T> ();
	}

	public static void Wait (float seconds) {
		for (int i = (int) Math.Round (seconds / Frame); i > 0; i--) Engine.Step (Frame);
	}

	public static void Main () {
		Engine.levels = Levels;
		Application.LoadLevel (0);
		// Loads the menu and plays its first frame.
		Engine.Step (0);
		// LoadLevel takes effect only at the end of a step, so the first step merely builds the
		// menu; its objects get Start and Update on the second.
		Engine.Step (0);
		Print ();
		string line;
		// Runs until a behaviour calls Application.Quit or input ends; unknown commands still
		// print the screen.
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			var words = line.Split (' ');
			var player = GameObject.FindWithTag ("Player");
			switch (words[0]) {
			// The engine clears touchCount and key after each step's updates, so a touch or key
			// lasts exactly one frame.
			case "touch": Input.touchCount = int.Parse (words[1]); Wait (Frame); break;
			case "esc": Input.key = KeyCode.Escape; Wait (Frame); break;
			// Lane moves act at once without stepping a frame.
			case "left": player?.GetComponent<MoveLef> ().Left (); break;
			case "right": player?.GetComponent<Moverig> ().Right (); break;
			case "wait": Wait (float.Parse (words[1])); break;
			}
			Print ();
		}
	}

	static void Print () {
		// Builds one line per command, for example "level 1 | offset 0.33 | ..." with zombie
		// heights at one decimal.
		var screen = Engine.quit ? "quit" : "level " + Engine.level;
		foreach (var g in Engine.scene) {
			var p = g.transform.position;
			if (g.GetComponent<Text> () is Text text) screen += " | text " + text.text;
			if (g.tag == "Player") screen += " | player x " + p.x;
			if (g.GetComponent<KillP> () != null) screen += " | zombie " + p.x + "," + p.y.ToString ("F1");
			if (g.GetComponent<MeshRenderer> () is MeshRenderer mesh) screen += " | offset " + mesh.material.mainTextureOffset.y.ToString ("F2");
		}
		Console.WriteLine (screen);
	}
}
