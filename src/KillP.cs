using UnityEngine;
using UnityEngine.UI;

public class KillP : MonoBehaviour
{
	public GameObject Player;
	public float life = 6.00f;

	// Use this for initialization
	void Start () {         // finds the player
		Player = GameObject.FindWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update () {
		float catchDistance = Vector3.Distance (Player.transform.position, transform.position);
		//catching the player
		if (catchDistance < .5f) {  // takes players general hight 
			// Static lane flags and time survive a scene load, so they are reset here before
			// reloading.
			MoveLef.farLeft = false;
			Moverig.farRight = false;
			Travel.time = 0;
			Application.LoadLevel (0);
		}

		// Falls about 6.67 units per second, since dividing by 0.15 multiplies frame time by
		// roughly 6.67.
		transform.position = transform.position + Vector3.down * Time.deltaTime / 0.15f; // applies gravity d
		life -= Time.deltaTime;
		if (life < 0) {
			Destroy (gameObject);
		}
	}//update
}
