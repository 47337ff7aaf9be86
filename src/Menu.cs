using UnityEngine;

public class Menu : MonoBehaviour {

	public  void Update () //play based on touch, quit on key
	{
		// Needs two or more simultaneous touches; a single touch does nothing.
		if (Input.touchCount > 1) //ignode mistaps 
		{
			Application.LoadLevel (1);
		}
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.Quit ();
		}
	}
}
