/*
 * Loads LevelToLoad, or Level1 when none is set, in the background without activating it, while a
 * timed count drives the percent label and fill image. FillImage adds 1 every 0.05 seconds, and
 * the count does not follow AsynObj.progress.
 */
using UnityEngine;
using UnityEngine.UI;

public class Loading : MonoBehaviour {

	public static string LevelToLoad;
    public AsyncOperation AsynObj;
    public int RandomNumForLoad;
    public int TempInt;
    public  Image LoadingImage;
    public Text Percenttext;
    public bool TempBool;
	// Use this for initialization
	void Start () {
        TempBool = true;

        RandomNumForLoad = 0;
        TempInt = 0; 
	    if(LevelToLoad == null)
        {
            LevelToLoad = "Level1";
        }

        AsynObj = Application.LoadLevelAsync(LevelToLoad);
        AsynObj.allowSceneActivation = false;

        
        InvokeRepeating("FillImage", 0f, 0.05f);


	}

    void FillImage()
    {
        RandomNumForLoad = RandomNumForLoad + 1;
    }

    void LoadLevel()
    {

        AsynObj.allowSceneActivation = true;
    }
	
	// Update is called once per frame
	void Update () {

        Percenttext.text = RandomNumForLoad.ToString() + "%";
        LoadingImage.gameObject.GetComponent<Image>().fillAmount = RandomNumForLoad * 0.01f;
        if (RandomNumForLoad == 100 && TempBool)
        {
            LoadLevel();
            TempBool = false;
        }

        // At 98, reached after about 4.9 seconds, the count jumps to 100 after the activation
        // check has already run, so the scene is activated on the next frame, once, guarded by
        // TempBool.
        if (RandomNumForLoad >= 98)
        {
            CancelInvoke("FillImage");
            RandomNumForLoad = 100;
        }

	}
}
