// The start: does the Unity editor's part. It builds the scenes the scripts name from the plainest objects,
// then plays one frame per typed line: a KeyCode name presses that key, another word clicks that button.
using System;
using System.Diagnostics;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Set by Build and cleared before each frame. When a frame ends in a scene load, Type sees it
	/// set and prints no status line for the scene just built.
	/// </summary>
	static bool built;

	static void Main()
	{
		// The stub's Application.Quit only raises quitting, so this handler is what ends the
		// process when a Quit button is clicked.
		Application.quitting += () => Environment.Exit(0);
		Open();
		var clock = Stopwatch.StartNew();
		// The clock restarts after each line, so a frame's seconds are the time since the previous
		// line was handled, mostly spent waiting for input.
		for (string line; (line = Console.ReadLine()) != null; clock.Restart())
			Type(line, (float)clock.Elapsed.TotalSeconds);
	}

	public static void Open()
	{
		Engine.Play(Build, "Title", "Tutorial", "Tutorial v2");
	}

	public static void Type(string line, float seconds)
	{
		var word = line.Trim();
		KeyCode? key = null;
		// Parsing ignores case, so escape presses Escape. Any other nonempty word is tried as a
		// button, and an empty line only runs the frame.
		if (Enum.TryParse(word, true, out KeyCode pressed))
			key = pressed;
		else if (word != "" && !Engine.Click(word))
			Console.WriteLine("No button " + word);
		built = false;
		// A click runs before the frame. A scene it requests is built at the frame's end, which
		// sets built.
		Engine.Frame(key, seconds);
		var player = GameObject.Find("Player");
		if (built || player == null)
			return;
		var p = player.transform.position;
		var paused = GameObject.Find("Pause Trigger").GetComponent<PauseMenu>().pauseMenuCanvas.activeSelf ? ", paused" : "";
		Console.WriteLine($"Player at ({p.x}, {p.y}, {p.z}) facing {player.transform.rotation.eulerAngles.z}, {GameObject.Find("Timer").GetComponent<Timer>().text.text}{paused}");
	}

	static void Build(string scene)
	{
		Console.WriteLine("Scene " + scene);
		built = true;
		if (scene == "Title")
		{
			new GameObject("Menu").AddComponent<Menu>();
			return;
		}
		var v2 = scene == "Tutorial v2";
		var player = new GameObject("Player");
		player.AddComponent<Collider2D>();
		player.AddComponent<AudioSource>();
		if (v2)
			player.AddComponent<AudioSource>();
		var movement = player.AddComponent<Movement>();
		// 3 is the highest tile index in the 4 by 4 grid built below.
		movement.maxX = movement.maxY = 3;
		for (int x = 0; x < 4; x++)
			for (int y = 0; y < 4; y++)
			{
				var tile = new GameObject($"Tile ({x}, {y})") { tag = "Tile" };
				tile.transform.position = new Vector3(x, y, 0);
				tile.AddComponent<Collider2D>();
				tile.AddComponent<AudioSource>();
				if (v2)
				{
					tile.AddComponent<AudioSource>();
					tile.AddComponent<PlayonTriggerv2>();
				}
				else
					tile.AddComponent<PlayonTrigger>();
				// dynamic lets one statement set player and enabled on either win script, and
				// every tile starts with it disabled.
				var win = v2 ? (dynamic)tile.AddComponent<WinTeleportv2>() : tile.AddComponent<WinTeleport>();
				win.player = player.transform;
				win.enabled = false;
			}
		var pause = new GameObject("Pause Trigger").AddComponent<PauseMenu>();
		pause.pauseMenuCanvas = new GameObject("Pause Menu");
		pause.mainMenu = "Title";
		new GameObject("Menu Trigger").AddComponent<MenuTrigger>();
		var timer = new GameObject("Timer").AddComponent<Timer>();
		timer.timeLeft = 60;
		timer.text = timer.gameObject.AddComponent<Text>();
		var arranger = new GameObject("Arranger");
		(v2 ? (dynamic)arranger.AddComponent<Arrangerv2>() : arranger.AddComponent<Arranger>()).player = player;
		var grid = new GameObject("Grid").AddComponent<Fillgrid>();
		grid.CellPrefab = new GameObject("Cell").transform;
		// Size 4, 0, 4 gives the 16 floor cells the tests expect at x and z from 0 to 3.
		grid.Size = new Vector3(4, 0, 4);
	}
}
