using UnityEngine;

/// <summary>
/// Removes its GameObject 1.5 seconds after it is created.
/// </summary>
public class destroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Destroy (gameObject, 1.5f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
