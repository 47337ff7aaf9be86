using UnityEngine;

public class RightSpawn : MonoBehaviour {
	public GameObject zombie;
	public static float RSpawnTimer;

	// Use this for initialization
	void Start () {
		// Integer arguments give 1 or 2 only; the upper bound is excluded.
		RSpawnTimer = Random.Range(1,3);
	}
	
	// Update is called once per frame
	void Update () {
		RSpawnTimer -= Time.deltaTime;
		// A negative timer triggers one spawn per elapsed interval.
		if (RSpawnTimer < 0){
			Instantiate(zombie, transform.position, Quaternion.identity);
			RSpawnTimer = Random.Range(1,3);
		}
	}
}
