using UnityEngine;
using UnityEngine.UI;

public class Menu_Time : MonoBehaviour
{
	public float time;
		// Use this for initialization
		void Start () {
			
		}
		
		// Update is called once per frame
		void Update () {
		// Reads the static value Travel keeps, updated every frame.
		time = Travel.highestTime;
		gameObject.GetComponent<Text> ().text = "" + time.ToString ("F0");
		}
	}
