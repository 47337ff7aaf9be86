using UnityEngine;

public class LeftSpawn : MonoBehaviour {
	public GameObject zombie;
	public static float LSpawnTimer;

	// Use this for initialization
	void Start () {
		// Integer arguments give 1 or 2 only; the upper bound is excluded.
		LSpawnTimer = Random.Range(1,3);
	}
	
	// Update is called once per frame
	void Update () {
		LSpawnTimer -= Time.deltaTime;
		// A negative timer triggers one spawn per elapsed interval.
		if (LSpawnTimer < 0){
			Instantiate(zombie, transform.position, Quaternion.identity);
			LSpawnTimer = Random.Range(1,3);
		}
	}
}
