using UnityEngine;

public class MissionText : MonoBehaviour {
    public string TextToDisplay;
    public int SizeForText;
	// Use this for initialization
	void Start () {

        // Integer division: SizeForText 20 on a 1280-wide screen gives 64. A value of 0 throws.
        gameObject.GetComponent<GUIText>().fontSize = Screen.width / SizeForText;

        gameObject.GetComponent<GUIText>().text = TextToDisplay;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
