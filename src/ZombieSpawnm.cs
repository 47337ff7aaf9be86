using UnityEngine;

public class ZombieSpawnm : MonoBehaviour {
	public GameObject zombie;
	public float SpawnTimer;

	// Use this for initialization
	void Start () {
		// Integer arguments give 1 or 2 only; the upper bound is excluded.
		SpawnTimer = Random.Range(1,3);
	}
	
	// Update is called once per frame
	void Update () {
		SpawnTimer -= Time.deltaTime;
		// A negative timer triggers one spawn per elapsed interval.
		if (SpawnTimer < 0){
			Instantiate(zombie, transform.position, Quaternion.identity);
			SpawnTimer = Random.Range(1,3);
		}
	}//update
}
