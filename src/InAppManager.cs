/*
 * Wraps Unibill in-app purchasing: Start registers the event handlers, initialises the biller and
 * caches the purchasable items. buy starts a purchase by product id, and onPurchased forwards each
 * completed purchase to whichever screen started it.
 */
using UnityEngine;

public class InAppManager : MonoBehaviour {
	public static InAppManager instance = null;
	public static GameObject UnibillHandler;

	/// <summary>
	/// Screen name stored by buy and read by onPurchased to route the result; only the latest
	/// caller is kept.
	/// </summary>
	string calledFrom;

	public static string product10Hints = "com.quarerel.movethemuzzya.10hints";
	public static string product25Hints = "com.quarerel.movethemuzzya.25hints";
	public static string productPro ="com.quarerel.movethemuzzya.pro";

	private PurchasableItem[] items;
	
	void Start () {
		// Set here so screens can reach buy through the static reference.
		instance = this;
		Unibiller.onBillerReady += onBillerReady;
		Unibiller.onTransactionsRestored += onTransactionsRestored;
		Unibiller.onPurchaseCancelled += onCancelled;
		Unibiller.onPurchaseComplete += onPurchased;
		Unibiller.Initialise(); // required!
		
		items = Unibiller.AllPurchasableItems;
	}
	void Update () {
	
	}
	private void onBillerReady (UnibillState state) {
		Debug.Log ("onBillerReady:" + state);
	}
	
	private void onTransactionsRestored (bool success) {
		Debug.Log ("Transactions restored.");
	}
	
	private void onCancelled (PurchasableItem item) {
		Debug.Log ("Purchase cancelled: " + item.Id);
	}
	
	private void onPurchased (PurchasableItem item) {
		Debug.Log ("Purchase OK: " + item.Id);
		Debug.Log(string.Format ("{0} has now been purchased {1} times.", item.name, Unibiller.GetPurchaseCount (item)));
		if(calledFrom=="mainmenu"){
			mainmenu.instance.onPurchased (item);
		}
		if(calledFrom=="gameplay"){
			gameplay.instance.onPurchased (item);
		}
		if(calledFrom=="arcademenu"){
			arcademenu.instance.onPurchased (item);
		}
	}

	public void buy(string calledFrom, string productID){
		this.calledFrom = calledFrom;
		// Every cached item whose Id equals productID is purchased. If none matches, nothing
		// happens, but calledFrom is still overwritten.
		foreach (PurchasableItem item in items) {
			if(item.Id == productID){
				Unibiller.initiatePurchase (item);
			}
		}
	}
	public void restoreTransactions(){
		Unibiller.restoreTransactions ();
	}
}
