/*
 * Uses xUnit to check what the arena scripts do when the stub frame loop and UFE events drive
 * them. It covers the cutscene camera and loading canvas around round ends and starts, the fades
 * after the cinematic ends, the delayed scene loads, the camera following the fighters inside the
 * stage bounds and a one-off particle spawn. Player.objects, Time.time and the other stub lists
 * are static and carry over between tests, so every timing is relative to the start of each test.
 */
#:project ../src/Assembly-CSharp.csproj
#:package xunit.v3@3.2.2
using UnityEngine;
using Xunit;
using static Xunit.Assert;

public class ArenaJobs
{
	static ArenaCutsceneManager MakeArena ()
	{
		var arena = new GameObject ("Arena").AddComponent<ArenaCutsceneManager> ();
		arena.CutsceneCamera = new GameObject ("Camera");
		arena.canvasLoading = new GameObject ("Canvas");
		return arena;
	}

	[Fact]
	public void RoundEndShowsCutsceneOnlyUntilNextRound ()
	{
		var arena = MakeArena ();
		UFE.OnRoundBegins?.Invoke (1);
		// A new GameObject starts active, so this checks that round 1 leaves the camera on, while
		// the start of the second round turns it off.
		True (arena.CutsceneCamera.activeSelf);
		arena.CutsceneCamera.SetActive (false);
		UFE.OnRoundEnds?.Invoke (null, null);
		True (arena.CutsceneCamera.activeSelf && arena.canvasLoading.activeSelf);
		UFE.OnRoundBegins?.Invoke (2);
		False (arena.CutsceneCamera.activeSelf || arena.canvasLoading.activeSelf);
		// With the arena's own object inactive, a round end must no longer turn the cutscene
		// camera on.
		arena.gameObject.SetActive (false);
		UFE.OnRoundEnds?.Invoke (null, null);
		False (arena.CutsceneCamera.activeSelf);
	}

	[Fact]
	public void CinematicEndFadesOutThenInOnce ()
	{
		var arena = MakeArena ();
		UFE.config.cinematicEnvirontmentEnded = true;
		Player.Run (3);
		// fades is a static list that nothing here clears, so these exact entries assume no other
		// test made a fade.
		Equal ([false, true], CameraFade.fades.ConvertAll (f => f.isFadeIn));
		Equal (2, CameraFade.fades[1].at - CameraFade.fades[0].at, 0.05);
		False (arena.CutsceneCamera.activeSelf || arena.canvasLoading.activeSelf);
	}

	[Fact]
	public void LoadersActivateLevelAfterDelayThenRemoveThemselves ()
	{
		var cutscene = new GameObject ("Cutscene");
		var animator = cutscene.AddComponent<Animator> ();
		cutscene.AddComponent<CutsceneLoading> ().delay = 3;
		var loader = new GameObject ("Loader").AddComponent<TestLoadingAsync> ();
		loader.delay = 3;
		loader.SceneName = "Arena";
		Player.Run (1.9f);
		True (GoogleAnalytics.tracking);
		Empty (animator.triggers);
		Player.Run (0.2f);
		Equal (["Fadeout"], animator.triggers);
		Empty (Application.loadedLevels);
		Player.Run (1);
		Equal (["TrainingRoom", "Arena"], Application.loadedLevels);
		True (cutscene.destroyed && loader.gameObject.destroyed);
	}

	[Fact]
	public void CameraFollowsBothFightersInsideStage ()
	{
		var camera = new GameObject ("Camera").AddComponent<OtherCameraScript> ();
		camera.p1Pos = new Transform { position = new (10, 0, 0) };
		Player.Run (0.1f);
		Equal (new (), camera.transform.position);
		camera.p2Pos = new Transform { position = new (20, 4, 0) };
		camera.positionOffsett = new (0, 1, -10);
		camera.heightOffsett = 1;
		UFE.config.selectedStage.rightBoundary = 20;
		Player.Run (0.1f);
		Equal (new (12, 5, -10), camera.transform.position);
		// (15, 3, 0) is the fighters' midpoint (15, 2, 0) raised by heightOffsett 1.
		Equal (new (15, 3, 0), camera.transform.lookingAt);
	}

	[Fact]
	public void ParticleSpawnsOnceAtParentAfterOneSecond ()
	{
		var spawn = new GameObject ("Spawn").AddComponent<TimedParticleSpawn> ();
		spawn.particlePrefab = new GameObject ("Spark");
		spawn.particleParent = new Transform { position = new (1, 2, 3) };
		Player.Run (0.9f);
		DoesNotContain (Player.objects, o => o.name == "Spark(Clone)");
		Player.Run (2);
		var spark = Single (Player.objects, o => o.name == "Spark(Clone)");
		Same (spawn.particleParent, spark.transform.parent);
		Equal (new (1, 2, 3), spark.transform.position);
	}
}
