// Stand-in for Unibill, the billing library: Initialise reads the product inventory from
// Resources/unibillInventory.txt (one product id a line) and reports ready. No store is here, so
// every purchase answers unpaid (onPurchaseCancelled); only a test's own call of completePurchase
// completes one.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public enum UnibillState { SUCCESS, CRITICAL_ERROR }

public class PurchasableItem
{
	public string Id;
	public string name;
}

public static class Unibiller
{
	public static event Action<UnibillState> onBillerReady;
	public static event Action<bool> onTransactionsRestored;
	public static event Action<PurchasableItem> onPurchaseCancelled;
	public static event Action<PurchasableItem> onPurchaseComplete;
	public static PurchasableItem[] AllPurchasableItems = new PurchasableItem[0];
	static Dictionary<string, int> counts = new Dictionary<string, int>();

	public static void Initialise()
	{
		string inventory = ((TextAsset)Resources.Load("unibillInventory")).text;
		AllPurchasableItems = inventory.Split('\n').Where(l => l.Trim() != "").Select(l => new PurchasableItem { Id = l.Trim(), name = l.Trim() }).ToArray();
		if (onBillerReady != null) onBillerReady(UnibillState.SUCCESS);
	}

	public static void initiatePurchase(PurchasableItem item)
	{
		Debug.Log("Unibill: no store here, " + item.Id + " is not paid");
		if (onPurchaseCancelled != null) onPurchaseCancelled(item);
	}

	/// <summary>For tests only: completes a purchase as a paying store would.</summary>
	public static void completePurchase(PurchasableItem item)
	{
		counts[item.Id] = GetPurchaseCount(item) + 1;
		if (onPurchaseComplete != null) onPurchaseComplete(item);
	}

	public static int GetPurchaseCount(PurchasableItem item)
	{
		int n;
		return counts.TryGetValue(item.Id, out n) ? n : 0;
	}

	public static void restoreTransactions()
	{
		if (onTransactionsRestored != null) onTransactionsRestored(true);
	}
}
