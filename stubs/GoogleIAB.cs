// Stand-in for the Google Play billing plug-in (GoogleIAB, GoogleIABManager, GooglePurchase,
// GoogleSkuInfo, Prime31.Utils), which can't be had here. It answers unpaid: a purchase succeeds
// only for a SKU that a test's own call has set paid, and nothing else can set one.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo ("Tests")]

public class GooglePurchase
{
	public string productId;
	public override string ToString () { return "GooglePurchase " + productId; }
}

public class GoogleSkuInfo
{
	public string productId;
	public override string ToString () { return "GoogleSkuInfo " + productId; }
}

public static class GoogleIAB
{
	static HashSet<string> paid = new HashSet<string> ();

	// The tests' own call; nothing else may set a SKU paid.
	internal static void setPaid (string sku) { paid.Add (sku); }

	// For the tests: nothing paid, no listener.
	internal static void reset ()
	{
		paid.Clear ();
		GoogleIABManager.reset ();
	}

	public static void init (string publicKey) { }

	// Answers with the purchases made among the asked SKUs and a GoogleSkuInfo for each of them.
	public static void queryInventory (string[] skus)
	{
		List<GooglePurchase> purchases = new List<GooglePurchase> ();
		List<GoogleSkuInfo> infos = new List<GoogleSkuInfo> ();
		foreach (string sku in skus) {
			infos.Add (new GoogleSkuInfo { productId = sku });
			if (paid.Contains (sku))
				purchases.Add (new GooglePurchase { productId = sku });
		}
		GoogleIABManager.querySucceeded (purchases, infos);
	}

	public static void purchaseProduct (string sku, string developerPayload)
	{
		GoogleIABManager.purchased (sku, paid.Contains (sku));
	}
}

public static class GoogleIABManager
{
	public static event Action<GooglePurchase> purchaseSucceededEvent;
	public static event Action<string, int> purchaseFailedEvent;
	public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
	public static event Action<string> queryInventoryFailedEvent;

	internal static void querySucceeded (List<GooglePurchase> purchases, List<GoogleSkuInfo> skus)
	{
		if (queryInventorySucceededEvent != null)
			queryInventorySucceededEvent (purchases, skus);
	}

	internal static void purchased (string sku, bool paid)
	{
		if (paid && purchaseSucceededEvent != null)
			purchaseSucceededEvent (new GooglePurchase { productId = sku });
		if (!paid && purchaseFailedEvent != null)
			purchaseFailedEvent ("The billing stand-in answers unpaid: " + sku, 1);
	}

	internal static void reset ()
	{
		purchaseSucceededEvent = null;
		purchaseFailedEvent = null;
		queryInventorySucceededEvent = null;
		queryInventoryFailedEvent = null;
	}
}

namespace Prime31
{
	public static class Utils
	{
		// Prints the object, a list item by item.
		public static void logObject (object obj)
		{
			if (obj is IEnumerable && !(obj is string))
				foreach (object item in (IEnumerable) obj)
					Console.WriteLine (item);
			else
				Console.WriteLine (obj);
		}
	}
}
