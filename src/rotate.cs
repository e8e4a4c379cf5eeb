using UnityEngine;

/// <summary>
/// Holds a prefab and a barrel reference but has no behaviour of its own.
/// </summary>
public class rotate : MonoBehaviour {
	public GameObject rocketPrefab;
	public Transform barrelEnd;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
