using UnityEngine;

public class TimedParticleSpawn : MonoBehaviour
{

	public GameObject particlePrefab;
	public Transform particleParent;


	// Use this for initialization
	void Start ()
	{
		// Spawns once, one second after Start.
		Invoke ("SpawnParticle", 1f);
	}
	
	// Update is called once per frame
	void Update ()
	{

	}

	void SpawnParticle()
	{
		var particle = Instantiate (particlePrefab, particleParent.position, Quaternion.identity);
		// true keeps the world position the particle was spawned at.
		particle.transform.SetParent (particleParent,true);
	}

}
