using UnityEngine;

/// <summary>
/// On click, steps fruitsHandler's selectedFruit by tag with wrap-around between 1 and 8. It then
/// shows the fruit preview, names its icon after the number, and resizes it to the sprite's native
/// pixel size.
/// </summary>
public class changeFruits : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick(){
		if(transform.tag == "next"){
			if(fruitsHandler.Instance.selectedFruit >= 8){
				fruitsHandler.Instance.selectedFruit = 1;
			}else{
				fruitsHandler.Instance.selectedFruit ++;
			}
		}else if(transform.tag == "back"){
			if(fruitsHandler.Instance.selectedFruit <= 1){
				fruitsHandler.Instance.selectedFruit = 8;
			}else{
				fruitsHandler.Instance.selectedFruit --;
			}
		}

		fruitsHandler.Instance.fruits.gameObject.SetActive(true);
		fruitsHandler.Instance.fruits.spriteName = "fruitIcon_"+fruitsHandler.Instance.selectedFruit;
		fruitsHandler.Instance.fruits.MakePixelPerfect();
	}
}
