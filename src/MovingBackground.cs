using UnityEngine;

public class MovingBackground : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {             // background movement 
		MeshRenderer mesh = GetComponent<MeshRenderer> ();
		Material mat = mesh.material;
		Vector2 offset = mat.mainTextureOffset;
		// Scrolls one full texture height every three seconds; this needs tiling to avoid a
		// visible seam.
		offset.y += Time.deltaTime / 3; //slower

		mat.mainTextureOffset = offset;
	} //backgrund is tileable

}
