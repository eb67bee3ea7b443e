using UnityEngine;



public class SkeletonPositionFix : MonoBehaviour {
	
	
	// Use this for initialization
	void Start ()
	{
		print ("Pos" + transform.position);
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	/// <summary>
	/// LateUpdate runs after Update and animation each frame, so this pins the world position to
	/// (-0.1, -2, 10) whatever moved it.
	/// </summary>
	void LateUpdate()
	{
		transform.position = new Vector3 (-0.1f, -2.0f, 10f);
	}
}
