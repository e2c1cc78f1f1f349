/*
 * Steps the toaster through textures toaster_2 to toaster_6 every half second, then reveals the
 * plate, bread and next button.
 */
using UnityEngine;

public class toasterHandler : MonoBehaviour {

	int toasterNum;

	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	
	}
	void OnClick () {
		transform.GetComponent<BoxCollider>().enabled=false;
		toasterNum=2;
		changeToaster();
	}

	void changeToaster(){
		transform.GetComponent<UITexture>().mainTexture=Resources.Load("toaster_"+toasterNum) as Texture;
		transform.GetComponent<UITexture>().MakePixelPerfect();
		if (toasterNum>=6) {
			Invoke ("completeBread",0.5f);
		}else{
			Invoke ("changeToaster",0.5f);
			// The increment lands before the delayed call runs: textures 2 to 6 show at 0 to 2
			// seconds, and completeBread follows at 2.5 seconds.
			toasterNum++;
		}
	}
	void completeBread(){
		Ingredients.Instance.plate.SetActive(true);
		Ingredients.Instance.breadCooked.SetActive(true);
		Ingredients.Instance.btnNext.SetActive(true);
		transform.gameObject.SetActive(false);
	}

}
