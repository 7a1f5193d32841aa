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
		Vector3 positionsumflat = (p1Pos.position + p2Pos.position) / 2 + positionOffsett;
		// Raise the camera by half the fighters' height gap, e.g. y 0 and 4 adds 2.
		positionsumflat.y += Mathf.Abs (p1Pos.position.y - p2Pos.position.y) / 2;
		// Keeps the camera 8 units inside each stage boundary.
		positionsumflat.x = Mathf.Clamp (positionsumflat.x, UFE.config.selectedStage.leftBoundary + 8, UFE.config.selectedStage.rightBoundary - 8);
		// Lerp clamps t to 1, so at 60 fps (t≈1.67) this snaps straight to the target.
		gameObject.transform.position = Vector3.Lerp (gameObject.transform.position, positionsumflat, Time.smoothDeltaTime * 100);
		var positionsum = (p1Pos.position + p2Pos.position) / 2;
		positionsum.y += heightOffsett;
		gameObject.transform.LookAt (positionsum, Vector3.up);
		}
	}

}
