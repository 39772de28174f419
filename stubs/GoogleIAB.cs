// Stand-in for Prime31's Google In-App Billing plug-in (GoogleIAB, GoogleIABManager, GooglePurchase,
// GoogleSkuInfo, Prime31.Utils): no store is reached. It answers unpaid: a purchase fails and the
// inventory holds nothing owned, unless a test's own call (setOwnedForTest) has marked a product owned.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePurchase
{
	public string productId;
}

public class GoogleSkuInfo
{
	public string productId;
}

public static class GoogleIABManager
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;

	internal static void purchaseSucceeded (GooglePurchase purchase)
	{
		if (purchaseSucceededEvent != null)
			purchaseSucceededEvent (purchase);
	}

	internal static void purchaseFailed (string error, int response)
	{
		if (purchaseFailedEvent != null)
			purchaseFailedEvent (error, response);
	}

	internal static void queryInventorySucceeded (List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		if (queryInventorySucceededEvent != null)
			queryInventorySucceededEvent (purchases, skus);
	}
}

public static class GoogleIAB
{
	static HashSet<string> owned = new HashSet<string> ();

	// A test's own call: the store answers that this product is owned (or no longer).
	public static void setOwnedForTest (string productId, bool isOwned)
	{
		if (isOwned)
			owned.Add (productId);
		else
			owned.Remove (productId);
	}

	public static void init (string publicKey)
	{
		Debug.Log ("billing: init");
	}

	public static void queryInventory (string[] skus)
	{
		List<GooglePurchase> purchases = new List<GooglePurchase> ();
		List<GoogleSkuInfo> infos = new List<GoogleSkuInfo> ();
		foreach (string sku in skus) {
			infos.Add (new GoogleSkuInfo { productId = sku });
			if (owned.Contains (sku))
				purchases.Add (new GooglePurchase { productId = sku });
		}
		GoogleIABManager.queryInventorySucceeded (purchases, infos);
	}

	public static void purchaseProduct (string sku, string developerPayload)
	{
		Debug.Log ("billing: purchase " + sku);
		if (owned.Contains (sku))
			GoogleIABManager.purchaseSucceeded (new GooglePurchase { productId = sku });
		else
			GoogleIABManager.purchaseFailed ("unpaid: no billing service", 3);
	}
}

namespace Prime31
{
	public static class Utils
	{
		public static void logObject (object obj)
		{
			List<string> items = new List<string> ();
			foreach (object item in (System.Collections.IEnumerable)obj)
				items.Add (item is GooglePurchase ? ((GooglePurchase)item).productId : ((GoogleSkuInfo)item).productId);
			Debug.Log ("[" + string.Join (", ", items) + "]");
		}
	}
}
