using UnityEngine;

/// <summary>
/// Chains the milkshake step. Start disables every button but milk; milk unlocks ice cream, and ice
/// cream unlocks fruit. selectFruits shows the blended sprite for selectedFruit, enables the
/// blender, and starts its scale tween. Instance is set in Start for changeFruits to use.
/// </summary>
public class fruitsHandler : MonoBehaviour {
	private static fruitsHandler instance;
	public UISprite fruits;
	public UISprite blendFruits;
	[HideInInspector] public int selectedFruit;
	public UIButton btnMilk;
	public UIButton btnIcecream;
	public UIButton btnFruits;
	public UIButton btnBlender;
	
	//Encapsulation getter-setter
	public static fruitsHandler Instance{
		get{return instance;}
		set{instance = value;}
	}
	
	// Use this for initialization
	void Start () {
		instance = this;
		selectedFruit = 1;
		btnIcecream.isEnabled = false;
		btnFruits.isEnabled = false;
		btnBlender.isEnabled = false;
	}
	
	public void selectFruits(){
		blendFruits.gameObject.SetActive(true);
		blendFruits.spriteName = "fruit_"+selectedFruit;
		btnBlender.isEnabled = true;
		btnBlender.gameObject.GetComponent<TweenScale>().enabled=true;
	}

	public void milkClicked(){
		btnMilk.isEnabled = false;
		btnIcecream.isEnabled = true;
	}

	public void icecreamClicked(){
		btnIcecream.isEnabled = false;
		btnFruits.isEnabled = true;
	}
}
