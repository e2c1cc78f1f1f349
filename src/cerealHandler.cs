/*
 * Manages the cereal step. changeCereal cycles selectedCereal from 1 to 8, and selectCereal closes
 * the picker and loads the matching bowl texture from Resources. The milk, sugar and spoon buttons
 * each disable themselves once clicked and count toward showing the next button. startSugar hides
 * the sugar object after two seconds.
 */
using UnityEngine;

public class cerealHandler : MonoBehaviour {
	private static cerealHandler instance;
	public UISprite cereal;
	public GameObject cerealBowl;
	public GameObject cerealWindow;
	[HideInInspector] public int selectedCereal;
	public GameObject sugar;
	public UIButton btnMilk;
	public UIButton btnSugar;
	public UIButton btnSpoon;
	public GameObject btnNext;
	public GameObject cerialLock;
	
	private int ingredientsSelected;
	
	//Encapsulation getter-setter
	public static cerealHandler Instance{
		get{return instance;}
		set{instance = value;}
	}
	// Use this for initialization
	void Start () {
		instance = this;
		selectedCereal = 1;
		// Starting at 1 means the three ingredient clicks bring the count to 4, at which point
		// enableNextButton shows btnNext.
		ingredientsSelected = 1;
		btnMilk.isEnabled = false;
		btnSugar.isEnabled = false;
		btnSpoon.isEnabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void selectCereal(){
		cerealWindow.SetActive(false);
		cerealBowl.GetComponent<UITexture>().mainTexture = Resources.Load("Cereal/cerealBowl_"+selectedCereal) as Texture;
	}

	public void startSugar(){
		Invoke ("stopSugar", 2);
	}

	void stopSugar(){
		sugar.SetActive(false);
	}

	public void milkClicked(){
		btnMilk.isEnabled = false;
		enableNextButton();
	}

	public void sugarClicked(){
		btnSugar.isEnabled = false;
		enableNextButton();
	}

	public void spoonClicked(){
		btnSpoon.isEnabled = false;
		enableNextButton();
	}
	
	private void enableNextButton(){
		ingredientsSelected++;
		
		if(ingredientsSelected >=4){
			btnNext.SetActive(true);
		}
	}

	public void enableAllButtons(){
		btnMilk.isEnabled = true;
		btnSugar.isEnabled = true;
		btnSpoon.isEnabled = true;
	}
}
