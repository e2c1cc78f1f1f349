using UnityEngine;

/// <summary>
/// Runs the waffle maker through two public flags and mouse presses. With isMakerOpened set, a
/// press hides the pour text and plays the pour animation; three seconds later pouringComplete
/// shows the batter and the close text and sets isPouringDone. The next press loads the
/// closed-maker texture, hides the batter and shows smoke. Four seconds later flourBaked re-enables
/// the machine collider, shows the pointer and sets isBakingDone on openMakerMachine.
/// </summary>
public class WiffleMakerHandler : MonoBehaviour {
	private static WiffleMakerHandler instance;
	public GameObject txtPour;
	public GameObject pourAnim;
	public GameObject wiffleFlour;
	public GameObject txtClose;
	public UITexture makerMachine;
	public GameObject smokeAnim;
	public GameObject pointer;

	[HideInInspector] public bool isMakerOpened;
	[HideInInspector]  public bool isPouringDone;
	
	//Encapsulation getter-setter
	public static WiffleMakerHandler Instance{
		get{return instance;}
		set{instance = value;}
	}

	// Use this for initialization
	void Start () {
		instance = this;
		isMakerOpened = false;
		isPouringDone = false;
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			if(isMakerOpened){
				isMakerOpened = false;

				txtPour.SetActive(false);
				pourAnim.SetActive(true);
				// Clearing the flag first makes later presses ignored during the pour, because
				// isPouringDone becomes true only when the timer fires.
				Invoke ("pouringComplete", 3);
			}
			if(isPouringDone){
				isPouringDone = false;
				
				txtClose.SetActive(false);
				makerMachine.mainTexture = Resources.Load("wiffleMakerClose") as Texture;
				wiffleFlour.SetActive(false);
				smokeAnim.SetActive(true);
				Invoke ("flourBaked", 4);
			}
		}
	}

	void pouringComplete(){
		pourAnim.SetActive(false);
		wiffleFlour.SetActive(true);
		txtClose.SetActive(true);
		
		isPouringDone = true;
	}

	void flourBaked(){
		makerMachine.GetComponent<BoxCollider>().enabled=true;
		pointer.SetActive(true);
		makerMachine.GetComponent<openMakerMachine>().isBakingDone=true;
	}

	public void startPouringAnimation(){
		pourAnim.GetComponent<UISpriteAnimation>().enabled = true;
	}
}
