/*
 * Fades the bowl ingredient sprites out while a final mixture sprite fades in, then shows the open
 * mixer texture and moves on to the maker screen. OnClick starts the mix, Update advances it each
 * frame, and changeScreen slides the screen a second after the mix ends.
 */
using UnityEngine;

public class mixcherHandler : MonoBehaviour {

	public UISprite[] bowlIngredients;
	public UISprite finalMixcher;
	public GameObject makerScreen;

	private bool isMixingStart;

	// Use this for initialization
	void Start(){
		isMixingStart = false;
	}
	// Update is called once per frame
	void Update () {
		if (isMixingStart) {
			foreach (UISprite item in bowlIngredients) {
				item.alpha-=0.05f*Time.deltaTime;
				// The final sprite gains alpha once per ingredient, so with four ingredients it
				// rises 0.2 per second and reaches 1 after five seconds; with an empty array it
				// never rises.
				finalMixcher.alpha+=0.05f*Time.deltaTime;
			}
			if (finalMixcher.alpha>=1) {
				isMixingStart=false;

				transform.GetComponent<UITexture>().mainTexture=Resources.Load("mixcherOpen") as Texture;
				finalMixcher.alpha=1;
				finalMixcher.gameObject.GetComponent<UISpriteAnimation>().enabled=false;
				finalMixcher.spriteName="finalMixcher_5";
				foreach (UISprite item in bowlIngredients) {
					item.gameObject.SetActive(false);
				}
				Invoke ("changeScreen",1);
			}
		}
	}
	void OnClick(){
		transform.GetComponent<BoxCollider>().enabled=false;
		wiffleIngredients.Instance.mixingPointer.SetActive(false);

		transform.GetComponent<UITexture>().mainTexture=Resources.Load("mixcherClose") as Texture;
		finalMixcher.gameObject.SetActive(true);
		finalMixcher.alpha=0;
		isMixingStart=true;
	}
	void changeScreen(){
		transform.parent.GetComponent<TweenPosition>().enabled=true;
		makerScreen.SetActive(true);
	}
}
