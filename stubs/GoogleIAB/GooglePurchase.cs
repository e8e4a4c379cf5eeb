// Stand-in for the Google Play billing plugin's data classes: a bought product and a store product.
public class GooglePurchase
{
	public string productId;
}

public class GoogleSkuInfo
{
	public string productId;
	public string price;
}
