using UnityEngine;

public class InstantiateAnimal : MonoBehaviour {

    public GameObject Animal;
    public float StartTime;
    public float RepeatTime;

    
	// Use this for initialization
	void Start () {

        // The first spawn comes after StartTime seconds, then one every RepeatTime seconds at this
        // object's position and rotation.
        InvokeRepeating("InstAnimal", StartTime, RepeatTime);
                
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void InstAnimal()
    {

        Instantiate(Animal, transform.position, transform.rotation);

    }

}
