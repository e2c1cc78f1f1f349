/*
 * Opens the maker on click and branches on isBakingDone, which this class only resets in Start. A
 * baked batch is shown and the screen slides on after a second; otherwise the pour prompt appears
 * and WiffleMakerHandler is told the maker is open.
 */
using UnityEngine;

public class openMakerMachine : MonoBehaviour {

	public GameObject txtPour;
	public GameObject bakedFlour;
	
	public GameObject wiffleScreen;

	[HideInInspector] public bool isBakingDone;

	void Start(){
		isBakingDone=false;
	}
	void OnClick () {
		transform.GetComponent<BoxCollider>().enabled=false;
		transform.GetComponent<UITexture>().mainTexture=Resources.Load("wiffleMakerOpen") as Texture;

		if (isBakingDone) {	//if flour bacing is done
			WiffleMakerHandler.Instance.smokeAnim.SetActive(false);
			bakedFlour.SetActive(true);

			Invoke ("moveMakerScreen",1);
		}else{	//if flour is not baked
			txtPour.SetActive(true);
			WiffleMakerHandler.Instance.isMakerOpened=true;
		}
	}
	void moveMakerScreen(){
		transform.parent.GetComponent<TweenPosition>().enabled=true;
		wiffleScreen.SetActive(true);
	}
}
