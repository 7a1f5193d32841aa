// Plain stand-ins for the fighting engine UFE, the camera fade and the analytics.
using System;
using System.Collections.Generic;
using UnityEngine;

public class CharacterInfo
{
}

public static class UFE
{
	public static (bool cinematicEnvirontmentEnded, (float leftBoundary, float rightBoundary) selectedStage) config;
	public static Action<CharacterInfo, CharacterInfo> OnRoundEnds;
	public static Action<int> OnRoundBegins;

	public static void DelayLocalAction (Action action, float seconds) => Player.After (seconds, action);
}

public static class CameraFade
{
	public static List<(float at, bool isFadeIn)> fades = new ();

	public static void StartAlphaFade (Color color, bool isFadeIn, float duration) => fades.Add ((Time.time, isFadeIn));
}

public static class GoogleAnalytics
{
	public static bool tracking;

	public static void StartTracking () => tracking = true;
}
