// Stand-in for the Google Play billing plugin (GoogleIAB): a store on a device where nothing gets paid, unless a test says so with SetTestPays(true).
using System.Collections.Generic;
using UnityEngine;

public static class GoogleIAB
{
	static List<string> bought = new List<string>();
	static bool pays;

	public static void SetTestPays(bool pays) { GoogleIAB.pays = pays; }

	public static void init(string publicKey)
	{
		Debug.Log("GoogleIAB: init -> billing supported");
		Engine.OnNextFrame(GoogleIABManager.RaiseBillingSupported);
	}

	public static void queryInventory(string[] skus)
	{
		var purchases = new List<GooglePurchase>();
		if (skus != null)
			foreach (string sku in skus)
				if (bought.Contains(sku)) purchases.Add(new GooglePurchase { productId = sku });
		Debug.Log("GoogleIAB: queryInventory (" + (skus == null ? 0 : skus.Length) + " skus) -> " + purchases.Count + " owned");
		// The query answer is raised at once, inside this call, with an empty store-details list;
		// the real plugin answers later, once Google Play replies, with details of the asked
		// products.
		GoogleIABManager.RaiseQueryInventorySucceeded(purchases, new List<GoogleSkuInfo>());
	}

	public static void purchaseProduct(string sku)
	{
		if (!pays)
		{
			Debug.Log("GoogleIAB: purchaseProduct " + sku + " -> not paid");
			GoogleIABManager.RaisePurchaseFailed("User canceled: the purchase was not paid", 1);
			return;
		}
		if (!bought.Contains(sku)) bought.Add(sku);
		Debug.Log("GoogleIAB: purchaseProduct " + sku + " -> bought");
		GoogleIABManager.RaisePurchaseSucceeded(new GooglePurchase { productId = sku });
	}

	public static void consumeProduct(string sku)
	{
		if (!bought.Remove(sku))
		{
			Debug.Log("GoogleIAB: consumeProduct " + sku + " -> not owned");
			GoogleIABManager.RaiseConsumePurchaseFailed("Item not owned: " + sku);
			return;
		}
		Debug.Log("GoogleIAB: consumeProduct " + sku + " -> consumed");
		GoogleIABManager.RaiseConsumePurchaseSucceeded(new GooglePurchase { productId = sku });
	}

	internal static void Reset()
	{
		bought.Clear();
		pays = false;
		GoogleIABManager.Clear();
	}
}
