/*
 * Level-select button: Start takes the lock icon and label from its first two children and hides
 * the lock when LevelNum is at most the saved UnlockTheme1 value. A click on an unlocked level
 * records it in NewLevelSelection and Loading.LevelToLoad, then opens LoadingScene.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LevelButton : EventTrigger {

    public GameObject Lock;
    public int LevelNum;
    public Text LevelName;
	// Use this for initialization
	void Start () {

        Lock = transform.GetChild(0).gameObject;
        LevelName = transform.GetChild(1).gameObject.GetComponent<Text>();
        LevelName.text = "Level " + LevelNum;
        Debug.Log("LevelNum" + LevelNum);
        if (LevelNum <= PlayerPrefs.GetInt("UnlockTheme1"))
        {
            Lock.SetActive(false);
        }
        else
        {
            Lock.SetActive(true);
        }
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void SelectLevel()
    {
	}

    public override void OnPointerClick(PointerEventData data)
    {
        if (LevelNum <= PlayerPrefs.GetInt("UnlockTheme1"))
        {
            NewLevelSelection.SelectedLevel = LevelNum;
            Loading.LevelToLoad = "Level" + LevelNum.ToString();
            Application.LoadLevel("LoadingScene");
        }

    }
}
