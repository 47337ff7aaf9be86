/*
 * xUnit tests drive the game by setting Input and engine fields directly and stepping with
 * Engine.Step or Program.Wait. All engine and game state is static, so Load resets the scene, quit
 * flag, lane flags and run time before each level, and parallel runs are switched off. PlayerPrefs
 * writes real files in the working folder, so a stored best persists across tests.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class GameTests {
	static void Load (int level) {
		Engine.levels = Program.Levels;
		Engine.scene.Clear ();
		Engine.quit = MoveLef.farLeft = Moverig.farRight = false;
		Travel.time = 0;
		Application.LoadLevel (level);
		// This step only swaps in the level; its objects first get Start on the next step.
		Engine.Step (0);
	}

	static GameObject Player => GameObject.FindWithTag ("Player");
	/// <summary>
	/// Single throws unless exactly one object carries a Text.
	/// </summary>
	static string Shown => Engine.scene.Select (g => g.GetComponent<Text> ()).Single (t => t != null).text;
	static GameObject[] Zombies => Engine.scene.Where (g => g.GetComponent<KillP> () != null).ToArray ();

	[Fact]
	public void MenuStartsARunOnTwoTouches () {
		Load (0);
		Input.touchCount = 1;
		Engine.Step (0.02f);
		Assert.Equal (0, Engine.level);
		Input.touchCount = 2;
		Engine.Step (0.02f);
		Assert.Equal (1, Engine.level);
	}

	[Fact]
	public void EscapeQuitsFromMenuAndRun () {
		foreach (var level in new[] { 0, 1 }) {
			Load (level);
			Input.key = KeyCode.Escape;
			Engine.Step (0.02f);
			Assert.True (Engine.quit);
		}
	}

	[Fact]
	public void TravelCountsTimeAndKeepsTheBest () {
		PlayerPrefs.SetFloat ("Highest", 1.5f);
		Load (1);
		Program.Wait (1);
		// After 50 steps of 0.02 s the shown time must read 1.0 while the stored best of 1.5
		// stays; after 100 steps the best must be about 2.
		Assert.Equal ("1.0", Shown);
		Assert.Equal (1.5f, PlayerPrefs.GetFloat ("Highest", 0));
		Program.Wait (1);
		Assert.Equal (2, PlayerPrefs.GetFloat ("Highest", 0), 2);
	}

	[Fact]
	public void MenuShowsTheBestWithNoDecimals () {
		Travel.highestTime = 12.6f;
		Load (0);
		Engine.Step (0.02f);
		Assert.Equal ("13", Shown);
	}

	[Fact]
	public void PlayerMovesBetweenThreeLanes () {
		Load (1);
		var left = Player.GetComponent<MoveLef> ();
		var right = Player.GetComponent<Moverig> ();
		// Select is lazy, so the moves run only while Assert.Equal enumerates them: from x 0, two
		// lefts stop at -2 and three rights stop at 2.
		var lanes = new System.Action[] { left.Left, left.Left, right.Right, right.Right, right.Right }
			.Select (move => { move (); return Player.transform.position.x; });
		Assert.Equal (new[] { -2f, -2, 0, 2, 2 }, lanes);
	}

	[Fact]
	public void ZombiesFallInEachLane () {
		Load (1);
		// x 100 is away from all three lanes at -2, 0 and 2.
		Player.transform.position.x = 100;
		Program.Wait (2.2f);
		foreach (var lane in new[] { -2f, 0, 2 })
			Assert.Contains (Zombies, z => z.transform.position.x == lane && z.transform.position.y < 5);
	}

	[Fact]
	public void ZombieCatchesThePlayerOrIsGoneAfterSixSeconds () {
		Load (1);
		Player.GetComponent<MoveLef> ().Left ();
		Program.Wait (3.5f);
		Assert.True (Engine.level == 0 && !MoveLef.farLeft && Travel.time == 0);
		Load (1);
		Player.transform.position.x = 100;
		Program.Wait (10);
		// 6 / 0.15 is 40, so no zombie may sink below y -35 from its spawn height of 5.
		Assert.All (Zombies, z => Assert.True (z.transform.position.y > 5 - 6 / 0.15f));
	}

	[Fact]
	public void BackgroundScrollsAThirdEachSecond () {
		Load (1);
		Program.Wait (1);
		// scene[0] is the background because it is the first object the level puts in the cleared
		// scene.
		Assert.Equal (1 / 3f, Engine.scene[0].GetComponent<MeshRenderer> ().material.mainTextureOffset.y, 2);
	}
}
