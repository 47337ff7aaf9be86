/*
 * Steps the object two units left, sharing static edge flags with Moverig so it stops at the left
 * edge.
 */
using UnityEngine;

public class MoveLef : MonoBehaviour
{
	public float MaxSpeed = 1.0f;
	public static bool farLeft;
				// Use this for initialization
	void Start () {
			
		}

	public void Left(){
		if (farLeft != true) {
			transform.Translate (-2.0f, 0, 0);
			// Starting from the right edge, one step only reaches the middle, so farLeft stays
			// false.
			if (Moverig.farRight != true) {
				farLeft = true;
			}
			Moverig.farRight = false;
		}
	}
		
	}
