// Stand-in for the Android billing plugin, a billing service that is not rebuilt: every product is
// unpaid and there is nothing to restore.
using UnityEngine;

public class IABAndroid {

	public static void purchaseProduct (string productId) {
		Debug.Log("IABAndroid: " + productId + " is not paid");
	}

	public static void restoreTransactions () {
		Debug.Log("IABAndroid: nothing to restore");
	}
}
