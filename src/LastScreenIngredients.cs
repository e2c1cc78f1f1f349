/*
 * Controls the final serving screen. It registers itself as Instance and calls
 * GA.Instance.GALastScreen on Start. It offers switches that enable or disable the bakery, drinks,
 * fruit and spoon buttons together. finalButtonClicked starts the position tween on every UIButton
 * under lastScreenUI, and disableParticles hides finalParticles.
 */
using UnityEngine;

public class LastScreenIngredients : MonoBehaviour {
	private static LastScreenIngredients instance;

	public UIButton btnBakery;
	public UIButton btnDrinks;
	public UIButton btnFruits;
	public UIButton btnSpoon;

	public UISprite bakeryItem;
	public UISprite fruitItem;
	public UISprite drinkItem;
	public UISprite spoonItem;
	public GameObject lastScreenUI;
	public GameObject finalParticles;

	//Encapsulation getter-setter
	public static LastScreenIngredients Instance{
		get{return instance;}
		set{instance = value;}
	}

	// Use this for initialization
	void Start () {
		instance = this;
		GA.Instance.GALastScreen();
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void enableScreenButtons(){
		btnBakery.isEnabled = true;
		btnDrinks.isEnabled = true;
		btnFruits.isEnabled = true;
		btnSpoon.isEnabled = true;
	}

	public void disableScreenButtons(){
		btnBakery.isEnabled = false;
		btnDrinks.isEnabled = false;
		btnFruits.isEnabled = false;
		btnSpoon.isEnabled = false;
	}

	public void finalButtonClicked(){
		UIButton[] allButtons = lastScreenUI.GetComponentsInChildren<UIButton>();
		foreach (UIButton button in allButtons){
			// Each UIButton found under lastScreenUI needs a TweenPosition component for this
			// line.
			button.gameObject.GetComponent<TweenPosition>().enabled=true;
		}
	}

	public void disableParticles(){
		finalParticles.SetActive(false);
	}
}
