/*
 * Runs the frying step. Start locks every button, and oilButtonClicked unlocks the egg, bacon and
 * sausage buttons. Choosing one disables all three while Update cross-fades the raw sprite out and
 * the cooked sprite in. When a fade completes, the item is flagged done and the frying spoon
 * appears. enableButtons re-opens only unfinished items, and once all three are done it unlocks
 * bread, stops the smoke and oil animation, and blocks the stove.
 */
using UnityEngine;

public class Ingredients : MonoBehaviour {
	private static Ingredients instance;
	public UIButton btnOil;
	public UIButton btnEgg;
	public UIButton btnBacon;
	public UIButton btnSausage;
	public UIButton btnBread;
	public UIImageButton btnStartStove;

	public GameObject handPointer;
	public GameObject oil;
	public GameObject smoke;
	public UISprite egg;
	public UISprite eggCooked;
	public GameObject fryingSpoon;
	public UISprite bacon;
	public UISprite baconCooked;
	public UISprite sausage;
	public UISprite sausageCooked;
	public GameObject breadCooked;
	public GameObject plate;
	public GameObject btnNext;

	private bool cookingEgg;
	private bool cookingBacon;
	private bool cookingSausage;
	private bool isEggCookingDone;
	private bool isBaconCookingDone;
	private bool isSausageCookingDone;
	/// <summary>
	/// Fade speed in alpha per second: at 0.2, a fade from 0 to 1 takes about five seconds.
	/// </summary>
	private float alphaValue;

	
	//Encapsulation getter-setter
	public static Ingredients Instance{
		get{return instance;}
		set{instance = value;}
	}

	// Use this for initialization
	void Start () {
		instance = this;
		btnOil.isEnabled = false;
		btnEgg.isEnabled = false;
		btnBacon.isEnabled = false;
		btnSausage.isEnabled = false;
		btnBread.isEnabled = false;

		cookingEgg = false;
		cookingBacon=false;
		cookingSausage=false;
		isEggCookingDone=false;
		isBaconCookingDone=false;
		isSausageCookingDone=false;

		alphaValue = 0.2f;
	}
	
	// Update is called once per frame
	void Update () {
		//egg cooking
		if(cookingEgg){
			egg.alpha -= alphaValue*Time.deltaTime;
			eggCooked.alpha += alphaValue*Time.deltaTime;
			
			// The click handler starts the cooked alpha at 0, so this fires after roughly 1 / 0.2
			// = 5 seconds. Clamping to 1 removes any overshoot from the last frame.
			if(eggCooked.alpha >= 1){
				cookingEgg=false;

				eggCooked.alpha=1;
				egg.gameObject.SetActive(false);

				isEggCookingDone=true;
				fryingSpoon.SetActive(true);
			}
		}
		//bacon cooking
		if(cookingBacon){
			bacon.alpha -= alphaValue*Time.deltaTime;
			baconCooked.alpha += alphaValue*Time.deltaTime;
			
			if(baconCooked.alpha >= 1){
				cookingBacon=false;
				
				baconCooked.alpha=1;
				bacon.gameObject.SetActive(false);

				isBaconCookingDone=true;
				fryingSpoon.SetActive(true);
			}
		}	
		//sausage cooking
		if(cookingSausage){
			sausage.alpha -= alphaValue*Time.deltaTime;
			sausageCooked.alpha += alphaValue*Time.deltaTime;
			
			if(sausageCooked.alpha >= 1){
				cookingSausage=false;
				
				sausageCooked.alpha=1;
				sausage.gameObject.SetActive(false);

				isSausageCookingDone=true;
				fryingSpoon.SetActive(true);
			}
		}	
	}

	/// <summary>
	/// Done flags keep a finished item's button off, so each item can be cooked only once. The
	/// final block runs only when all three flags are set.
	/// </summary>
	public void enableButtons(){
		if(!isEggCookingDone){
			btnEgg.isEnabled = true;
		}
		if(!isBaconCookingDone){
			btnBacon.isEnabled = true;
		}
		if(!isSausageCookingDone){
			btnSausage.isEnabled = true;
		}	
		if(isEggCookingDone && isBaconCookingDone && isSausageCookingDone){
			btnBread.isEnabled = true;
			btnStartStove.isEnabled=true;
			// The stove button looks enabled, but with its collider off it no longer receives
			// clicks.
			btnStartStove.transform.GetComponent<BoxCollider>().enabled=false;
			smoke.SetActive(false);
			oil.GetComponent<UISpriteAnimation>().enabled=false;
		}
	}

	private void disableButtons(){
		btnEgg.isEnabled = false;
		btnBacon.isEnabled = false;
		btnSausage.isEnabled = false;
	}

	public void oilButtonClicked(){
		btnOil.isEnabled = false;
		enableButtons();
	}

	public void eggButtonClicked(){
		// Disabling all three stops a second item from starting while this one fades.
		disableButtons();
		eggCooked.gameObject.SetActive(true);
		eggCooked.alpha=0;
		cookingEgg=true;
	}

	public void baconButtonClicked(){
		disableButtons();
		baconCooked.gameObject.SetActive(true);
		baconCooked.alpha=0;
		cookingBacon=true;
	}

	public void sausageButtonClicked(){
		disableButtons();
		sausageCooked.gameObject.SetActive(true);
		sausageCooked.alpha=0;
		cookingSausage=true;
	}

	public void breadButtonClicked(){
		btnBread.isEnabled = false;
	}

}
