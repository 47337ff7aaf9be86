using UnityEngine;
using UnityEngine.UI;

public class Travel : MonoBehaviour {
	public static float time;
	public static float highestTime;
	void OnAwake () {

	}
	
	// Update is called once per frame
	void Update () {        // keeps players highest score in key even if application is stoped 
		// Reloaded every frame, so the saved best is both read and written each frame.
		highestTime = PlayerPrefs.GetFloat ("Highest", 0); 
		// The value is static, so it keeps counting across scene loads until the player is caught
		// and it is set to zero.
		time += Time.deltaTime;
		gameObject.GetComponent<Text> ().text = "" + time.ToString ("F1");
		if (time > highestTime) { //compare time value and saved key
			highestTime = time;
		}
		PlayerPrefs.SetFloat ("Highest", highestTime); // updstes key

		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit ();
		}
	}
}
