/*
 * Mirrors MoveLef: steps two units right, and from the left edge it reaches only the middle.
 */
using UnityEngine;

public class Moverig : MonoBehaviour {
	
	public static bool farRight;
		public void Right(){
		if (farRight != true) {
			transform.Translate (2.0f, 0, 0);
			if (MoveLef.farLeft != true) {
				farRight = true;
			}
			MoveLef.farLeft = false;
		}
	} // fir mobile player

	}
