/*
 * Drives a two-page in-app store. Buttons pass a name to StoreButtonaction, which starts a
 * GoogleIAB purchase for an SKU from InAppPurchaseManager.allSkus, switches pages or leaves the
 * store. The static Count selects the page, and Update shows the Next or Prev button from it each
 * frame. Because Count is static it carries over between scenes, so NextPage sets it before
 * loading the scene to return to.
 */
using UnityEngine;
using UnityEngine.UI;


public class StoreScript : MonoBehaviour {

    public GameObject NextBtn;
    public GameObject PrevBtn;
    public GameObject Part1;
    public GameObject Part2;
    public Text[] BuyPrices;
    public Text[] BuyPrices1;

    /// <summary>
    /// 1 is the first page and 2 the second; any other value, including the starting 0, leaves both
    /// buttons as they are.
    /// </summary>
    public static int Count;
    void Start()
    {
        for(int i=0; i < BuyPrices.Length; i++)
        {
            // Labels are offset by one: label 0 shows the text stored under allSkus[1], and a
            // missing key shows "BUY".
            BuyPrices[i].text =PlayerPrefs.GetString(InAppPurchaseManager.allSkus[i+1],"BUY");
        }
        for (int i = 0; i < BuyPrices1.Length; i++)
        {
        }



    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            WebViewExit.instance.ShowExit();
        }
        if (Count == 1)
        {
            NextBtn.gameObject.SetActive(true);
            PrevBtn.gameObject.SetActive(false);
        }

        if (Count == 2)
        {
            NextBtn.gameObject.SetActive(false);
            PrevBtn.gameObject.SetActive(true);
        }
    }

    public void BuyProduct(int product)
    {
        // The argument is used directly as the allSkus index.
        GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[product]);
    }

    public void StoreButtonaction(string ClickButton)
    {
        // Buy1 to Buy6 map to SKU indices 0 to 5, while Buy7 to Buy11 map to indices 12 to 16.
        if (ClickButton == "Buy1")
        {
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[0]);
            Debug.Log("Buy1");
        }

        if (ClickButton == "Buy2")
        {
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[1]);
            Debug.Log("Buy2");
        }

        if (ClickButton == "Buy3")
        {
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[2]);
            Debug.Log("Buy3");
        }

        if (ClickButton == "Buy4")
        {
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[3]);
            Debug.Log("Buy4");
        }

        if (ClickButton == "Buy5")
        {
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[4]);
            Debug.Log("Buy5");
        }

        if (ClickButton == "Buy6")
        {
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[5]);
            Debug.Log("Buy6");
        }
        if (ClickButton == "Back")
        {
            SoundController.Static.PlayClickSound();
            // Invoke finds NextPage by its name after half a second, so renaming that method
            // breaks Back.
            Invoke("NextPage", 0.5f);
        }

        if (ClickButton == "Buy7")
        {
            Debug.Log("Buy7");
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[12]);
        }
        if (ClickButton == "Buy8")
        {
            Debug.Log("Buy8");
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[13]);
        }

        if (ClickButton == "Buy9")
        {
            Debug.Log("Buy9");
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[14]);
        }

        if (ClickButton == "Buy10")
        {
            Debug.Log("Buy10");
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[15]);
        }
        if (ClickButton == "Buy11")
        {
            Debug.Log("Buy11");
            GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[16]);
        }
        if (ClickButton == "NextBtn")
        {
            SoundController.Static.PlayClickSound();
            // Only Count changes here; Update shows or hides the page buttons from it on the next
            // frame.
            Count = 2;
        }
        if (ClickButton == "PrevBtn")
        {
            SoundController.Static.PlayClickSound();
            Count = 1;
        }
    }

    void NextPage()
    {
        // A WentToStore value of 1 returns to MainMenu on page 1, and 2 returns to NewGunSelection
        // on page 2. Any other value, including a missing key, leaves the scene and Count
        // unchanged.
        if (PlayerPrefs.GetInt("WentToStore") == 1)
        {
            Count = 1;
            Application.LoadLevel("MainMenu");
        }
        if (PlayerPrefs.GetInt("WentToStore") == 2)
        {
            Count = 2;
            Application.LoadLevel("NewGunSelection");
        }

    }
}
