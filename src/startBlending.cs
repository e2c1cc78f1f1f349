/*
 * Runs the blender: a click tilts it and a second later starts the milk animation and sound.
 * Update then fades ice cream and fruit while spinning, and once the ice cream is gone shows the
 * glass for the chosen fruit and the next button.
 */
using UnityEngine;

public class startBlending : MonoBehaviour {

	public GameObject cover;
	public UISprite milk;
	public UISprite icecream;
	public UISprite fruit;
	public UITexture milkshakeGlass;
	public GameObject btnNext;

	private bool isBlendingStart;

	// Use this for initialization
	void Start () {
		isBlendingStart=false;
	}
	// Update is called once per frame
	void Update () {
		if (isBlendingStart) {
			// At 0.3 per second a fully opaque ice cream sprite runs out after about 3.3 seconds;
			// only its alpha ends the blend.
			icecream.alpha-=0.3f*Time.deltaTime;
			fruit.alpha-=0.3f*Time.deltaTime;
			transform.Rotate(0, 0, 0.48f);
			if (icecream.alpha<=0) {
				isBlendingStart=false;
				milk.gameObject.GetComponent<UISpriteAnimation>().enabled=false;
				milk.spriteName="milkBlend_1";
				milk.fillAmount=0.5f;
				
				milkshakeGlass.gameObject.SetActive(true);
				milkshakeGlass.mainTexture=Resources.Load("milkshakeGlasses/shake_"+fruitsHandler.Instance.selectedFruit) as Texture;
				
				btnNext.SetActive(true);
			}
		}
	}
	void OnClick(){
		fruitsHandler.Instance.btnFruits.isEnabled=false;
		cover.SetActive(true);
		transform.GetComponent<BoxCollider>().enabled=false;
		transform.Rotate(0, 0, -90);
		transform.GetComponent<TweenScale>().enabled=false;
		Invoke ("startMilkshake",1);
	}
	void startMilkshake(){
		isBlendingStart=true;
		milk.gameObject.GetComponent<UISpriteAnimation>().enabled=true;
		milk.gameObject.GetComponent<AudioSource>().Play();
	}
}
