using UnityEngine;

public class ArenaCutsceneManager : MonoBehaviour
{
	//Assigned in the inspector
	public GameObject CutsceneCamera;
	public GameObject canvasLoading;
	
	//Private
	private bool alreadyEnded;
	private bool OnRoundEndCinematic;

	private void OnEnable ()
	{
		UFE.OnRoundEnds += HandleOnRoundEnds;
		UFE.OnRoundBegins += HandleOnRoundBegins;
	}

	private void HandleOnRoundBegins(int round)
	{
		// Only undo what HandleOnRoundEnds turned on.
		if(OnRoundEndCinematic)
		{
			OnRoundEndCinematic = false;
			CutsceneCamera.SetActive(false);
			canvasLoading.SetActive(false);
		}
	}
	
	/// <summary>
	/// Unsubscribe so the static UFE events keep no handler on a disabled object.
	/// </summary>
	private void OnDisable ()
	{
		UFE.OnRoundEnds -= HandleOnRoundEnds;
		UFE.OnRoundBegins -= HandleOnRoundBegins;
	}

	private void HandleOnRoundEnds(CharacterInfo winner, CharacterInfo loser)
	{
		CutsceneCamera.SetActive(true);
		canvasLoading.SetActive(true);
		OnRoundEndCinematic = true;
	}

	
	
	// Use this for initialization
	void Start () 
	{	
		
	}

	// Update is called once per frame
	void Update ()
	{
		// alreadyEnded makes this run only once; without it the fade and delayed call would
		// restart every frame while the config flag stays set.
		if (UFE.config.cinematicEnvirontmentEnded && alreadyEnded == false) {
			CameraFade.StartAlphaFade (Color.black, false, 2f);
			// The second fade starts two seconds later, once the first 2-second fade has run.
			UFE.DelayLocalAction (NonaktifKamera, 2);
			alreadyEnded = true;
			CutsceneCamera.SetActive(false);
			canvasLoading.SetActive(false);
		}
	}

	public void NonaktifKamera()
	{
		CameraFade.StartAlphaFade (Color.black, true, 2f);

	}
	


}
