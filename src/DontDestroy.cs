using UnityEngine;

public class DontDestroy : MonoBehaviour 
{
	public DontDestroy()
	{
		
	}

	// Use this for initialization
	void Start () 
	{	
		// Keeps this object alive when a new scene loads.
		DontDestroyOnLoad (transform.gameObject);
	}
	
	// Update is called once per frame
	void Update () 
	{
				
	}
}
