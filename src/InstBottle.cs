using UnityEngine;

public class InstBottle : MonoBehaviour {

    public GameObject Animal;
    public GameObject InstPos;
        
	// Use this for initialization
	void Start () {
        Debug.Log("aaaa");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Needs a trigger collider and a Rigidbody on one side. Each entry by a "Hand"-tagged collider
    /// spawns one more Animal at InstPos.
    /// </summary>
    void OnTriggerEnter(Collider Coll)
    {
        Debug.Log(Coll.gameObject.name);

        if (Coll.gameObject.tag == "Hand")
        {
            Instantiate(Animal, InstPos.transform.position, InstPos.transform.rotation);
        }
    }
}
