/*
 * Holds the scene's shared objects behind a static Instance set in Start, and runs delayed steps:
 * swapping the egg, hiding the sugar, and enabling the mixer once enough buttons report being
 * disabled.
 */
using UnityEngine;

public class wiffleIngredients : MonoBehaviour {

	private static wiffleIngredients instance;

	public GameObject egg;
	public GameObject eggNew;

	public GameObject sugar;
	public GameObject mixcher;
	public GameObject mixingPointer;

	private int buttonsDisabledCount;

	public static wiffleIngredients Instance {
		get {
			return instance;
		}
		set {
			instance = value;
		}
	}

	void Start () {
		instance=this;
		buttonsDisabledCount=0;
	}

	public void changeEgg(){
		Invoke ("changeEggAfterDelay",1);
	}
	void changeEggAfterDelay(){
		egg.SetActive(false);
		eggNew.SetActive(true);
	}

	public void startSugar(){
		Invoke ("stopSugar",2);
	}
	void stopSugar(){
		sugar.SetActive(false);
	}

	public void setButtonsDisableCount(){
		buttonsDisabledCount+=1;
		// The sixth call schedules enableMixcherButton after two seconds, and each later call
		// schedules it again.
		if(buttonsDisabledCount>=6){
			Invoke ("enableMixcherButton",2);
		}
	}
	void enableMixcherButton(){
		mixcher.GetComponent<BoxCollider>().enabled=true;
		mixingPointer.SetActive(true);
	}
	
}
