/*
 * Plays the game through Program.Type, one line per frame, and checks the active scene, the
 * player's place and facing, the tiles' clips and what was printed. The constructor points the
 * console at a fresh StringWriter and opens the title, so each test begins at the title with empty
 * output, while the engine's state is static and carries over. A scene loads at the end of the
 * frame that asks for it, so most tests type an empty line to run the new scene's first frame.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class GameTests
{
	StringWriter output = new StringWriter();

	public GameTests()
	{
		Console.SetOut(output);
		Program.Open();
	}

	static GameObject Player => GameObject.Find("Player");
	static GameObject[] Tiles => GameObject.FindGameObjectsWithTag("Tile");
	static string Scene => SceneManager.GetActiveScene().name;
	static string[] Clips(GameObject o) => o.GetComponents<AudioSource>().Select(a => a.clip.name).ToArray();

	/// <summary>
	/// Zero seconds per line keeps the timer from moving unless a test passes its own time.
	/// </summary>
	static void Type(params string[] lines)
	{
		foreach (var line in lines)
			Program.Type(line, 0);
	}

	/// <summary>
	/// This assumes the player starts at the origin. It presses right to.x times, then up to.y
	/// times.
	/// </summary>
	static void Walk(Vector3 to)
	{
		for (int i = 0; i < to.x; i++)
			Type("RightArrow");
		for (int i = 0; i < to.y; i++)
			Type("UpArrow");
	}

	[Fact]
	public void TitleMenuOpensBothTutorialsAndQuits()
	{
		Type("StartTutorial");
		Assert.Equal("Tutorial", Scene);
		// Open queues the title and loads it at once, so the next click reaches the title menu.
		Program.Open();
		Type("Start2ToneTutorial");
		Assert.Equal("Tutorial v2", Scene);
		Program.Open();
		var quit = false;
		Action onQuit = () => quit = true;
		Application.quitting += onQuit;
		Type("Quit");
		Application.quitting -= onQuit;
		Assert.True(quit);
	}

	[Fact]
	public void OneToneLevelHidesThePlayersClipOnOneTile()
	{
		// The empty line runs the new scene's first frame, whose Start calls pick and assign the
		// clips.
		Type("StartTutorial", "");
		var target = Assert.Single(Tiles, t => t.GetComponent<WinTeleport>().enabled);
		var clip = Assert.Single(Clips(Player));
		Assert.Equal(clip, Assert.Single(Clips(target)));
		Assert.All(Tiles.Where(t => t != target), t => Assert.NotEqual(clip, Clips(t)[0]));
		Assert.Contains("Player plays " + clip, output.ToString());
	}

	[Fact]
	public void TwoToneLevelHidesThePlayersPairOnOneTile()
	{
		Type("Start2ToneTutorial", "");
		var target = Assert.Single(Tiles, t => t.GetComponent<WinTeleportv2>().enabled);
		var pair = Clips(Player);
		Assert.Equal(pair, Clips(target));
		Assert.NotEqual(pair[0], pair[1]);
		Assert.All(Tiles.Where(t => t != target), t => Assert.NotEqual(pair.Order(), Clips(t).Order()));
		Assert.Contains($"Player plays {pair[0]}\nPlayer plays {pair[1]}", output.ToString());
	}

	[Fact]
	public void ArrowsMoveAndTurnThePlayer()
	{
		Type("StartTutorial", "");
		// The facing after each key is right 270, up 0, left 90 and down 180.
		foreach (var (key, x, y, facing) in new[] { ("RightArrow", 1, 0, 270), ("UpArrow", 1, 1, 0), ("LeftArrow", 0, 1, 90), ("DownArrow", 0, 0, 180) })
		{
			Type(key);
			Assert.Equal(new Vector3(x, y, 0), Player.transform.position);
			Assert.Equal(facing, Player.transform.rotation.eulerAngles.z);
		}
	}

	[Fact]
	public void PlayerStaysWithinTheGridAndStillWhilePaused()
	{
		// Left and down at the origin leave the player at 0, 0. Walking 5 and 5 then stops at 3,
		// 3.
		Type("StartTutorial", "", "LeftArrow", "DownArrow");
		Assert.Equal(new Vector3(0, 0, 0), Player.transform.position);
		Walk(new Vector3(5, 5, 0));
		Assert.Equal(new Vector3(3, 3, 0), Player.transform.position);
		// Escape pauses and the empty line shows the menu, so the later LeftArrow must not move
		// the player.
		Type("Escape", "", "LeftArrow");
		Assert.Equal(new Vector3(3, 3, 0), Player.transform.position);
	}

	[Fact]
	public void PauseMenuStopsTimeResumesRestartsAndQuits()
	{
		Type("StartTutorial", "");
		var pause = GameObject.Find("Pause Trigger").GetComponent<PauseMenu>();
		Type("Escape", "");
		Assert.Equal(0f, Time.timeScale);
		// 100 seconds times a time scale of 0 gives a deltaTime of 0, so the timer still reads 60.
		Program.Type("", 100);
		Assert.EndsWith("Time left: 60, paused\n", output.ToString());
		Type("Escape", "");
		Assert.False(pause.pauseMenuCanvas.activeSelf);
		// Escape reopens the menu, then the Resume click closes it and restores the time scale to
		// 1.
		Type("Escape", "", "Resume");
		Assert.False(pause.pauseMenuCanvas.activeSelf);
		Assert.Equal(1f, Time.timeScale);
		Type("Restart");
		// Restart rebuilds the scene, so a new PauseMenu replaces the old one.
		Assert.NotSame(pause, GameObject.Find("Pause Trigger").GetComponent<PauseMenu>());
		Type("Quit");
		Assert.Equal("Title", Scene);
	}

	[Fact]
	public void SteppingOnATilePlaysItsClips()
	{
		Type("StartTutorial", "", "RightArrow");
		Assert.Contains($"Tile (1, 0) plays {Clips(GameObject.Find("Tile (1, 0)"))[0]}", output.ToString());
		Program.Open();
		Type("Start2ToneTutorial", "", "UpArrow");
		var clips = Clips(GameObject.Find("Tile (0, 1)"));
		Assert.Contains($"Tile (0, 1) plays {clips[0]}\nTile (0, 1) plays {clips[1]}", output.ToString());
	}

	[Fact]
	public void SpaceWinsOnTheTargetAndSendsBackElsewhere()
	{
		Type("StartTutorial", "");
		var target = Tiles.Single(t => t.GetComponent<WinTeleport>().enabled).transform.position;
		// This walks to 2, 3 when the target has x 3, and to 3, 3 otherwise. For example, a target
		// at 2, 3 gives 3, 3, so the player never stands on the target.
		Walk(new Vector3(target.x == 3 ? 2 : 3, 3, 0));
		Type("Space");
		Assert.Equal(new Vector3(0, 0, 0), Player.transform.position);
		Assert.Equal(0f, Player.transform.rotation.eulerAngles.z);
		// Splitting into 3 parts means "Player plays" was printed twice: at the start and again
		// after being sent back.
		Assert.Equal(3, output.ToString().Split("Player plays").Length);
		Walk(target);
		Type("Space");
		Assert.Equal("Tutorial v2", Scene);
	}

	[Fact]
	public void WinningTheLastLevelFindsNoNextScene()
	{
		Type("Start2ToneTutorial", "");
		Walk(Tiles.Single(t => t.GetComponent<WinTeleportv2>().enabled).transform.position);
		Type("Space");
		// The three scenes have indices 0 to 2, so winning the last one asks for index 3.
		Assert.Contains("No scene 3 in the build", output.ToString());
		Assert.Equal("Tutorial v2", Scene);
	}

	[Fact]
	public void TimerCountsDownAndRestartsTheLevel()
	{
		Type("StartTutorial", "");
		// 60 minus 1.4 leaves 58.6, which is shown as 59.
		Program.Type("", 1.4f);
		Assert.EndsWith("Time left: 59\n", output.ToString());
		// 59 more seconds runs the time out, and the level is built again.
		Program.Type("", 59);
		Assert.EndsWith("Scene Tutorial\n", output.ToString());
	}

	[Fact]
	public void GoToMenuOpensTheTitle()
	{
		Type("StartTutorial", "GoToMenu");
		Assert.Equal("Title", Scene);
	}

	[Fact]
	public void FillgridLaysTheFloor()
	{
		Type("StartTutorial", "");
		var cells = GameObject.FindGameObjectsWithTag("Untagged").Where(o => o.name == "Cell(Clone)").Select(o => o.transform.position);
		// i / 4 gives x and i % 4 gives z, so i = 5 is the cell at 1, 0, 1.
		Assert.Equal(Enumerable.Range(0, 16).Select(i => new Vector3(i / 4, 0, i % 4)), cells);
	}

	[Fact]
	public void AWordNoButtonTakesIsSaid()
	{
		// No title script has a Resume method, so Click finds nothing.
		Type("Resume");
		Assert.Contains("No button Resume", output.ToString());
	}
}
