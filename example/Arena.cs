/*
 * Builds a small arena scene from the stubbed engine and plays it: one second of frames, then the
 * cinematic-end flag, another second, a round end, two more seconds and the start of round 2. It
 * then logs where the camera is and whether the cutscene camera is on.
 */
#:project ../src/Assembly-CSharp.csproj
using UnityEngine;

var arena = new GameObject ("Arena").AddComponent<ArenaCutsceneManager> ();
arena.CutsceneCamera = new GameObject ("CutsceneCamera");
arena.canvasLoading = new GameObject ("Canvas");
var camera = new GameObject ("Camera").AddComponent<OtherCameraScript> ();
camera.p1Pos = new Transform ();
camera.p2Pos = new Transform { position = new (6, 2, -10) };
// These ±30 boundaries lie well outside both fighters' x of 0 and 6.
UFE.config.selectedStage.leftBoundary = -30;
UFE.config.selectedStage.rightBoundary = 30;
var cutscene = new GameObject ("Cutscene");
cutscene.AddComponent<Animator> ();
cutscene.AddComponent<CutsceneLoading> ().delay = 2;
var loader = new GameObject ("Loader").AddComponent<TestLoadingAsync> ();
loader.delay = 3;
loader.SceneName = "Arena";
var spawn = new GameObject ("Spawn").AddComponent<TimedParticleSpawn> ();
spawn.particlePrefab = new GameObject ("Spark");
spawn.particleParent = camera.p1Pos;
Player.Run (1);
UFE.config.cinematicEnvirontmentEnded = true;
Player.Run (1);
UFE.OnRoundEnds?.Invoke (null, null);
Player.Run (2);
UFE.OnRoundBegins?.Invoke (2);
Debug.Log ($"camera at {camera.transform.position}, cutscene camera on: {arena.CutsceneCamera.activeSelf}");
