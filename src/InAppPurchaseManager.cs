/*
 * Connects the game to Google Play in-app billing and turns store events into rewards saved in
 * PlayerPrefs. Start initialises billing, attaches the handlers and, after a delay, queries the
 * inventory for every SKU in allSkus. A direct purchase of one of the first eight SKUs is credited
 * at once in purchaseSucceededEvent; any other SKU is consumed, and its reward is granted only
 * when consumePurchaseSucceededEvent fires. Inventory results consume every owned purchase, so
 * items left unconsumed are credited through that same consume path, and each SKU's price is
 * cached under its product id.
 */
using UnityEngine;
using System.Collections.Generic;

public class InAppPurchaseManager : MonoBehaviour
{
    public static string pricesArrayKey = "pricesArrayKey";

    /// <summary>
    /// Order matters: both reward handlers compare productId against fixed indexes of this array,
    /// so inserting or reordering entries changes which reward a SKU grants. The whole array is
    /// also the SKU list sent to queryInventory.
    /// </summary>
    public static string[] allSkus = new string[] {
        "com.freegames.bottleshootergame.noads"
        ,"com.freegames.bottleshootergame.20kcoins"
        ,"com.freegames.bottleshootergame.50kcoins"
        ,"com.freegames.bottleshootergame.100kcoins"
        ,"com.freegames.bottleshootergame.300kcoins"
        ,"com.freegames.bottleshootergame.600kcoins"
        ,"com.freegames.bottleshootergame.unlockallguns"
        ,"com.freegames.bottleshootergame.unlockalllevels"
        ,"com.freegames.bottleshootergame.unlocklevels15"
        ,"com.freegames.bottleshootergame.unlocklevels25"
        ,"com.freegames.bottleshootergame.unlocklevels35"
        ,"com.freegames.bottleshootergame.unlocklevels45"
        ,"com.freegames.bottleshootergame.coinpack20k"
        ,"com.freegames.bottleshootergame.coinpack50k"
        ,"com.freegames.bottleshootergame.coinpack100k"
        ,"com.freegames.bottleshootergame.coinpack300k"
        ,"com.freegames.bottleshootergame.coinpack600k"
        ,"com.freegames.bottleshootergame.allguns"
	};
	
	public static List<string> prices = new List<string>();
    /// <summary>
    /// Replaced by the list from each successful inventory query; null until the first one
    /// succeeds.
    /// </summary>
    public static List<GoogleSkuInfo> storeProducts;
    void Start()
    {
        // Writes a fixed three-entry array through PlayerPrefsX under the same string
        // pricesArrayKey holds, overwriting it on every start.
        string[] pricesArray = { "1", "2", "3" };
        PlayerPrefsX.SetStringArray("pricesArrayKey", pricesArray);
        const string key = "your public key from the Android developer portal here";

		const string key1="YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		
		// The handlers are attached after init. The inventory query, whose results they handle, is
		// delayed below, so they are in place first.
		GoogleIAB.init(key1);
		
		GoogleIABManager.billingSupportedEvent += billingSupportedEvent;
		GoogleIABManager.billingNotSupportedEvent += billingNotSupportedEvent;
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
		GoogleIABManager.consumePurchaseFailedEvent += consumePurchaseFailedEvent;
		
		// The Google Play billing system seems to like to be alone when it is initialied. Calling queryInventory right away
		// would cause some heart stopping exceptions in logcat (I saw a few SecurityExceptions!) 5 seconds is enough though
		Invoke( "initQueryInventory", 5f );
    }
    
    /// <summary>
    /// Reached only by name through Invoke, so renaming this method silently stops the delayed
    /// query.
    /// </summary>
    void initQueryInventory()
    {
    	GoogleIAB.queryInventory( allSkus );
    }
    
    void billingSupportedEvent()
    {
    	Debug.Log("Renlatia billingSupportedEvent");
    }
    
    void billingNotSupportedEvent( string error )
    {
    	Debug.Log("Renlatia billingNotSupportedEvent: " + error );
    }
    
    /// <summary>
    /// Credits indexes 0 to 7 straight from the purchase callback without consuming them; every
    /// other SKU is consumed and rewarded later in consumePurchaseSucceededEvent. Example: buying
    /// the 50kcoins SKU (index 2) with TotalScore 1000 saves 51000. GetInt returns 0 for a missing
    /// key, so a first coin purchase starts from zero.
    /// </summary>
    void purchaseSucceededEvent( GooglePurchase purchase )
    {

    	Debug.Log("Renlatia purchased Item=" + purchase.productId);
        if (purchase.productId == allSkus[0])
        {
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
        }
        else if (purchase.productId == allSkus[1])
        {
            PlayerPrefs.SetInt("TotalScore", (PlayerPrefs.GetInt("TotalScore") + 20000));
        }
        else if (purchase.productId == allSkus[2])
        {
            PlayerPrefs.SetInt("TotalScore", (PlayerPrefs.GetInt("TotalScore") + 50000));
        }
        else if (purchase.productId == allSkus[3])
        {
            PlayerPrefs.SetInt("TotalScore", (PlayerPrefs.GetInt("TotalScore") + 100000));
        }
        else if (purchase.productId == allSkus[4])
        {
            PlayerPrefs.SetInt("TotalScore", (PlayerPrefs.GetInt("TotalScore") + 300000));
        }
        else if (purchase.productId == allSkus[5])
        {
            PlayerPrefs.SetInt("TotalScore", (PlayerPrefs.GetInt("TotalScore") + 600000));
        }
        else if (purchase.productId == allSkus[6])
        {
            NewGunSelection.instance.UnlockGuns(8);
        }
        else if (purchase.productId == allSkus[7])
        {
            // Reloads the current scene so its objects read the new UnlockTheme1 value when they
            // load.
            PlayerPrefs.SetInt("UnlockTheme1", 45);
            Application.LoadLevel(Application.loadedLevelName);
        }
        else
            GoogleIAB.consumeProduct(purchase.productId);
    }
  
    
    void purchaseFailedEvent( string error, int response )
    {
        Debug.Log("purchaseFailedEvent: " + error + ", response: " + response);
        // Re-querying after a failure lets any purchase the store still reports as owned be
        // consumed and credited by the inventory handler.
        GoogleIAB.queryInventory(allSkus);

    }


    void queryInventoryFailedEvent( string error )
    {
    }
    
    /// <summary>
    /// Every owned purchase is consumed here, so each is credited in consumePurchaseSucceededEvent
    /// rather than in this method. Then each SKU's price string is saved in PlayerPrefs with the
    /// product id itself as the key.
    /// </summary>
    void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
    {
    
    	storeProducts = skus;
    	foreach (GooglePurchase purchaes in purchases)
    	{
    		Debug.Log("Renlatia found owned Item Warning..###" + purchaes.productId);
			GoogleIAB.consumeProduct(purchaes.productId);
		}
		
        foreach(GoogleSkuInfo info in skus)
        {
            PlayerPrefs.SetString(info.productId, info.price);

            Debug.Log("-- Found items prices " + PlayerPrefs.GetString(info.productId) + " " + info.productId);
        }
		
    }
    
    /// <summary>
    /// Grants the reward for a consumed purchase by index in allSkus. Indexes 1 to 7 here set
    /// UnlockTheme1 rather than adding coins or unlocking guns as purchaseSucceededEvent does.
    /// After each grant, CheckLocks runs if a SelectLevel instance exists, so an open level screen
    /// refreshes. An id matching no entry is consumed again.
    /// </summary>
    void consumePurchaseSucceededEvent( GooglePurchase purchase )
    {
        if (purchase.productId == allSkus[0])
        {
            PlayerPrefs.SetString(gameConfigs.NoAdsDone, "true");
        }
        else if (purchase.productId == allSkus[1])
        {
            PlayerPrefs.SetInt("UnlockTheme1", 45);
            if (SelectLevel.instance)
                SelectLevel.instance.CheckLocks();
        }
        else if (purchase.productId == allSkus[2])
        {
            PlayerPrefs.SetInt("UnlockTheme1", 15);
            if (SelectLevel.instance)
                SelectLevel.instance.CheckLocks();
        }
        else if (purchase.productId == allSkus[3])
        {
            PlayerPrefs.SetInt("UnlockTheme1", 25);
            if (SelectLevel.instance)
                SelectLevel.instance.CheckLocks();
        }
        else if (purchase.productId == allSkus[4])
        {
            PlayerPrefs.SetInt("UnlockTheme1", 35);
            if (SelectLevel.instance)
                SelectLevel.instance.CheckLocks();
        }
        else if (purchase.productId == allSkus[5])
        {
            PlayerPrefs.SetInt("UnlockTheme1", 45);
            if (SelectLevel.instance)
                SelectLevel.instance.CheckLocks();
        }
        else if (purchase.productId == allSkus[6])
        {
            // Adds one to the stored value instead of setting a fixed one; a missing key reads as
            // 0, so the first time stores 1, and a stored 15 becomes 16.
            int unlockedlevel = PlayerPrefs.GetInt("UnlockTheme1");
            PlayerPrefs.SetInt("UnlockTheme1", (unlockedlevel+1));

            if (SelectLevel.instance)
                SelectLevel.instance.CheckLocks();
        }
            else if (purchase.productId == allSkus[7])
            {
                PlayerPrefs.SetInt("UnlockTheme1", 45);
                if (SelectLevel.instance)
                    SelectLevel.instance.CheckLocks();
            }
            else if (purchase.productId == allSkus[8])
            {
                PlayerPrefs.SetInt("UnlockTheme1", 15);
                if (SelectLevel.instance)
                    SelectLevel.instance.CheckLocks();
            }
            else if (purchase.productId == allSkus[9])
            {
                PlayerPrefs.SetInt("UnlockTheme1", 25);
                if (SelectLevel.instance)
                    SelectLevel.instance.CheckLocks();
            }
            else if (purchase.productId == allSkus[10])
            {
                PlayerPrefs.SetInt("UnlockTheme1", 35);
                if (SelectLevel.instance)
                    SelectLevel.instance.CheckLocks();
            }
            else if (purchase.productId == allSkus[11])
            {
                PlayerPrefs.SetInt("UnlockTheme1", 45);
                if (SelectLevel.instance)
                    SelectLevel.instance.CheckLocks();
            }
            else if (purchase.productId == allSkus[12])
            {
                PlayerPrefs.SetInt("TotalScore", (PlayerPrefs.GetInt("TotalScore") + 20000));
                if (SelectLevel.instance)
                    SelectLevel.instance.CheckLocks();
            }
            else if (purchase.productId == allSkus[13])
            {
                PlayerPrefs.SetInt("TotalScore", (PlayerPrefs.GetInt("TotalScore") + 50000));
                if (SelectLevel.instance)
                    SelectLevel.instance.CheckLocks();
            }
            else if (purchase.productId == allSkus[14])
            {
                PlayerPrefs.SetInt("TotalScore", (PlayerPrefs.GetInt("TotalScore") + 100000));
                if (SelectLevel.instance)
                    SelectLevel.instance.CheckLocks();
            }
            else if (purchase.productId == allSkus[15])
            {
                PlayerPrefs.SetInt("TotalScore", (PlayerPrefs.GetInt("TotalScore") + 300000));
                if (SelectLevel.instance)
                    SelectLevel.instance.CheckLocks();
            }
            else if (purchase.productId == allSkus[16])
            {
                PlayerPrefs.SetInt("TotalScore", (PlayerPrefs.GetInt("TotalScore") + 600000));
                if (SelectLevel.instance)
                    SelectLevel.instance.CheckLocks();
            }
            else if (purchase.productId == allSkus[17])
            {
                // Marks guns 2 through 10 unlocked, nine keys each set to 1; gun 1 is left as it
                // is.
                PlayerPrefs.SetInt("Gun2UnLocked", 1);
                PlayerPrefs.SetInt("Gun3UnLocked", 1);
                PlayerPrefs.SetInt("Gun4UnLocked", 1);
                PlayerPrefs.SetInt("Gun5UnLocked", 1);
                PlayerPrefs.SetInt("Gun6UnLocked", 1);
                PlayerPrefs.SetInt("Gun7UnLocked", 1);
                PlayerPrefs.SetInt("Gun8UnLocked", 1);
                PlayerPrefs.SetInt("Gun9UnLocked", 1);
                PlayerPrefs.SetInt("Gun10UnLocked", 1);
                if (SelectLevel.instance)
                    SelectLevel.instance.CheckLocks();
            }
        else
            GoogleIAB.consumeProduct(purchase.productId);
    }

    /// <summary>
    /// Only logs. The next inventory query consumes whatever is still owned.
    /// </summary>
    void consumePurchaseFailedEvent( string error )
    {
        Debug.Log("consumePurchaseFailedEvent: " + error);
    }


}
