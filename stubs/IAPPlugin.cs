// Stand-in for the in-app purchase plugin, a billing service. It answers unpaid: nothing is bought or owned,
// unless a test's own call sets it to sell.
using System;
using UnityEngine;

public static class IAPPlugin
{
	public static event Action<string> onPurchaseSuccessfullEvent;

	/// <summary>
	/// Only the tests can set this; no start, setting or example does.
	/// </summary>
	internal static bool sells;

	public static void QueryInventory ()
	{
		Debug.Log ("IAPPlugin.QueryInventory (): nothing owned");
	}

	public static void BuyProduct (string skuId)
	{
		if (!sells) {
			Debug.Log ("IAPPlugin.BuyProduct (" + skuId + "): not bought");
			return;
		}
		Debug.Log ("IAPPlugin.BuyProduct (" + skuId + "): bought");
		onPurchaseSuccessfullEvent?.Invoke (skuId);
	}

	public static void RestorePurchases ()
	{
		Debug.Log ("IAPPlugin.RestorePurchases (): nothing owned");
	}

	public static void isDebugEnabled (bool isEnabled)
	{
		Debug.Log ("IAPPlugin.isDebugEnabled (" + isEnabled + ")");
	}
}
