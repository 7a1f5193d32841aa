/*
 * Each frame, eases the camera toward the two fighters' midpoint plus positionOffsett, clamped
 * inside the stage, and aims it at that midpoint raised by heightOffsett.
 */
using UnityEngine;

public class OtherCameraScript : MonoBehaviour
{
	public Transform p1Pos;
	public Transform p2Pos;
	public Vector3 positionOffsett;
	public float heightOffsett;
	
	void Start ()
	{
	}
		
	// Update is called once per frame
	void Update ()
	{
		if(p1Pos!=null && p2Pos!=null)
		{
		Vector3 targetPosition = (p1Pos.position + p2Pos.position) / 2 + positionOffsett;
		// Raises the camera by half the fighters' height gap: heights 1 and 5 add 2.
		targetPosition.y += Mathf.Abs (p1Pos.position.y - p2Pos.position.y) / 2;
		targetPosition.x = Mathf.Clamp (targetPosition.x, UFE.config.selectedStage.leftBoundary + 8, UFE.config.selectedStage.rightBoundary - 8);
		gameObject.transform.position = Vector3.Lerp (gameObject.transform.position, targetPosition, Time.smoothDeltaTime * 100);
		var lookTarget = (p1Pos.position + p2Pos.position) / 2;
		lookTarget.y += heightOffsett;
		gameObject.transform.LookAt (lookTarget, Vector3.up);
		}
	}

}
