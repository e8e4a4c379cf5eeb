/*
 * Drives a character's Animator through an integer "AnimValue" and a "Transit" trigger:
 * DefaultAnim on start, and a death animation that also hides the bottles and loads the failure
 * scene two seconds later.
 */
using UnityEngine;

public class BouncerChar : MonoBehaviour
{
    public GameObject DeathChar;
    public Anims DefaultAnim;
    
    public GameObject[] Bottles;
    // Use this for initialization
    void Start()
    {
        Debug.Log("DefaultANim" + (int)DefaultAnim);
        this.GetComponent<Animator>().SetInteger("AnimValue",(int)DefaultAnim);
        this.GetComponent<Animator>().SetTrigger("Transit");
    }
    
    // Update is called once per frame
    void Update()
    {
     
    }
    public void PlayDeathAnim(Anims anim)
    {
        this.GetComponent<Animator>().SetInteger("AnimValue", (int)anim);
        this.GetComponent<Animator>().SetTrigger("Transit");
        for (int i = 0; i < Bottles.Length; i++)
        {
            // Null or destroyed entries fail Unity's object truth test and are skipped.
            if (Bottles[i])
            {
                Bottles[i].SetActive(false);
            }
        }
        // FailLevel is looked up by name, so renaming that method silently breaks this delayed
        // call.
        Invoke("FailLevel", 2f);
    }
    void FailLevel()
    {
        Application.LoadLevel("LevelFailedd");
    }
}
