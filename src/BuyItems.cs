/*
 * Forwards purchase buttons to the Store singleton. Each method requests one fixed product
 * identifier: the full bundle, the ad-free option, or a single item pack. RestorePurchases instead
 * calls IABAndroid.restoreTransactions to restore earlier purchases.
 */
using UnityEngine;

public class BuyItems : MonoBehaviour {
		
	public void PurchaseEverything () {
		Store.Instance.RequestPackage("com.dalnelin.epic.breakfast.maker.all");
	}

	public void PurchaseAdsfree () {
		Store.Instance.RequestPackage("com.dalnelin.epic.breakfast.maker.adsfree");
	}

	public void PurchaseCereal () {
		Store.Instance.RequestPackage("com.dalnelin.epic.breakfast.maker.cereal");
	}

	public void PurchaseBakeryItems () {
		Store.Instance.RequestPackage("com.dalnelin.epic.breakfast.maker.bakery");
	}

	public void PurchaseDrinks () {
		Store.Instance.RequestPackage("com.dalnelin.epic.breakfast.maker.drink");
	}

	public void PurchaseFruits () {
		Store.Instance.RequestPackage("com.dalnelin.epic.breakfast.maker.fruit");
	}

	public void PurchaseSpoon () {
		Store.Instance.RequestPackage("com.dalnelin.epic.breakfast.maker.spoon");
	}

	public void PurchaseSyrup () {
		Store.Instance.RequestPackage("com.dalnelin.epic.breakfast.maker.syrup");
	}
	
	public void RestorePurchases() {
		IABAndroid.restoreTransactions();
	}
}
