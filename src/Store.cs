using UnityEngine;

/// <summary>
/// Hands a product ID to the Android billing plugin; Instance is set in Start.
/// </summary>
public class Store : MonoBehaviour {
	private static Store instance;

	//Encapsulation getter-setter
	public static Store Instance{
		get{return instance;}
		set{instance=value;}
	}

	// Use this for initialization
	void Start () {
		instance = this;
	}

	public void RequestPackage(string productId){
		IABAndroid.purchaseProduct(productId);
	}
}
