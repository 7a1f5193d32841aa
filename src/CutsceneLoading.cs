/*
 * Loads TrainingRoom additively in the background, keeps it inactive for delay seconds, fades out
 * through the Animator, then destroys this object once loading finishes.
 */
using System.Collections;
using UnityEngine;

public class CutsceneLoading : MonoBehaviour
{

	public float delay;
	Animator anim;
	// Use this for initialization

	public void Awake()
	{
		anim = GetComponent<Animator> ();
	}

	public void Start ()
	{
		StartCoroutine (loadAsync ("TrainingRoom"));
		// Fades out one second before activation is allowed; with delay 5 the fade starts at 4
		// seconds.
		Invoke ("StartFadeOut", delay - 1);
	}
	
	void StartFadeOut ()
	{
		anim.SetTrigger ("Fadeout");
	}
	
	IEnumerator  loadAsync(string levelName)
	{
		AsyncOperation operation;
		operation = Application.LoadLevelAdditiveAsync (levelName);
		
		operation.allowSceneActivation = false;
		
		
		yield return new WaitForSeconds (delay);
		
		operation.allowSceneActivation = true; 
		
		while (!operation.isDone) {
			yield return operation.isDone;
			Debug.Log ("loading progress: " + operation.progress);
		}
		Debug.Log ("load done");
		Destroy (gameObject);
	}
}
