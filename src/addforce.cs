using UnityEngine;

public class addforce : MonoBehaviour {
	
	// Use this for initialization
	
	public GameObject cube1;
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Runs every frame until removal: the object is destroyed 0.1 s later, but its collider is
		// switched off at once.
		Destroy(cube1, 0.1f);
		cube1.GetComponent<Collider>().enabled=false;
	}
}
