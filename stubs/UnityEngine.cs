// A plain stand-in for the Unity engine, with a frame loop (Player) that plays the scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	public bool destroyed;

	/// <summary>
	/// Only sets a flag, unlike Unity, which removes the object at the end of the frame; here it
	/// stays in Player.objects, and Send skips its components.
	/// </summary>
	public static void Destroy (Object obj) => obj.destroyed = true;

	/// <summary>
	/// The clone gets only a name and a position and ignores rotation, unlike Unity, which copies
	/// the original's components.
	/// </summary>
	public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		=> new (original.name + "(Clone)") { transform = { position = position } };
}

public class Component : Object
{
	public GameObject gameObject;
	public Transform transform => gameObject.transform;

	public T GetComponent<T> () => gameObject.components.OfType<T> ().FirstOrDefault ();

	internal void Send (string message)
	{
		if (!gameObject.destroyed)
			GetType ().GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
	}
}

public class MonoBehaviour : Component
{
	internal bool started;

	public void Invoke (string methodName, float time) => Player.After (time, () => Send (methodName));

	public void StartCoroutine (IEnumerator routine)
	{
		if (gameObject.activeSelf && !gameObject.destroyed && routine.MoveNext ())
			Player.After (routine.Current is WaitForSeconds wait ? wait.seconds : Time.deltaTime, () => StartCoroutine (routine));
	}
}

public class Animator : Component
{
	public List<string> triggers = new ();

	public void SetTrigger (string name) => triggers.Add (name);
}

public class Transform
{
	public Vector3 position, lookingAt;
	public Transform parent;

	/// <summary>
	/// worldPositionStays is ignored, and only the parent field changes.
	/// </summary>
	public void SetParent (Transform parent, bool worldPositionStays) => this.parent = parent;

	/// <summary>
	/// Only records the target and ignores worldUp, unlike Unity, which rotates the transform.
	/// </summary>
	public void LookAt (Vector3 worldPosition, Vector3 worldUp) => lookingAt = worldPosition;
}

public class GameObject : Object
{
	public string name;
	public bool activeSelf = true;
	public Transform transform = new ();
	internal List<Component> components = new ();

	public GameObject (string name)
	{
		this.name = name;
		Player.objects.Add (this);
	}

	public T AddComponent<T> () where T : Component, new ()
	{
		var component = new T { gameObject = this };
		components.Add (component);
		component.Send ("Awake");
		component.Send ("OnEnable");
		return component;
	}

	public void SetActive (bool value)
	{
		if (value == activeSelf)
			return;
		activeSelf = value;
		foreach (var component in components)
			component.Send (value ? "OnEnable" : "OnDisable");
	}
}

public static class Player
{
	public static List<GameObject> objects = new ();
	static List<(Func<bool> ready, Action action)> waits = new ();

	internal static void When (Func<bool> ready, Action action) => waits.Add ((ready, action));

	internal static void After (float seconds, Action action)
	{
		var at = Time.time + seconds;
		When (() => Time.time >= at, action);
	}

	public static void Run (float seconds)
	{
		for (var frame = 0; frame < seconds * 60; frame++) {
			Time.time += Time.deltaTime;
			foreach (var wait in waits.ToList ())
				if (wait.ready () && waits.Remove (wait))
					wait.action ();
			foreach (var behaviour in objects.ToList ().SelectMany (o => o.components.OfType<MonoBehaviour> ()))
				if (behaviour.gameObject.activeSelf) {
					if (!behaviour.started)
						behaviour.Send ("Start");
					behaviour.started = true;
					behaviour.Send ("Update");
				}
		}
	}
}

public class AsyncOperation
{
	public bool allowSceneActivation = true, isDone;
	public float progress = 0.9f;
}

public static class Application
{
	public static List<string> loadedLevels = new ();

	public static AsyncOperation LoadLevelAdditiveAsync (string levelName)
	{
		var operation = new AsyncOperation ();
		Player.When (() => operation.allowSceneActivation, () => {
			operation.isDone = true;
			operation.progress = 1;
			loadedLevels.Add (levelName);
		});
		return operation;
	}
}

public class WaitForSeconds
{
	public float seconds;

	public WaitForSeconds (float seconds) => this.seconds = seconds;
}

public static class Time
{
	public static float time, deltaTime = 1 / 60f, smoothDeltaTime = 1 / 60f;
}

public static class Debug
{
	public static void Log (object message) => Console.WriteLine (message);
}

public static class Mathf
{
	public static float Abs (float f) => Math.Abs (f);

	public static float Clamp (float value, float min, float max) => value < min ? min : value > max ? max : value;
}

public struct Color
{
	public static Color black;
}

public struct Quaternion
{
	public static Quaternion identity;
}

public record struct Vector3 (float x, float y, float z)
{
	public static Vector3 up = new (0, 1, 0);

	public static Vector3 operator + (Vector3 a, Vector3 b) => new (a.x + b.x, a.y + b.y, a.z + b.z);

	public static Vector3 operator / (Vector3 a, float d) => new (a.x / d, a.y / d, a.z / d);

	public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
	{
		t = Mathf.Clamp (t, 0, 1);
		return new (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
	}
}
