/*
 * Copies the clicked item's sprite name onto a slot of the LastScreenIngredients singleton, chosen
 * by this object's tag, then has that singleton enable its screen buttons.
 */
using UnityEngine;

public class selectLastItem : MonoBehaviour {

	void Start () {
	
	}
	void Update () {
	
	}
	void OnClick(){
		// Bakery and fruit slots activate the target's parent, while drink and spoon activate the
		// target itself; a tag matching none still reaches enableScreenButtons.
		if (transform.tag=="bakery") {
			LastScreenIngredients.Instance.bakeryItem.transform.parent.gameObject.SetActive(true);
			LastScreenIngredients.Instance.bakeryItem.spriteName=transform.GetComponent<UISprite>().spriteName;
		}else if(transform.tag=="fruit"){
			LastScreenIngredients.Instance.fruitItem.transform.parent.gameObject.SetActive(true);
			LastScreenIngredients.Instance.fruitItem.spriteName=transform.GetComponent<UISprite>().spriteName;
		}else if(transform.tag=="drink"){
			LastScreenIngredients.Instance.drinkItem.gameObject.SetActive(true);
			LastScreenIngredients.Instance.drinkItem.spriteName=transform.GetComponent<UISprite>().spriteName;
		}else if(transform.tag=="spoon"){
			LastScreenIngredients.Instance.spoonItem.gameObject.SetActive(true);
			LastScreenIngredients.Instance.spoonItem.spriteName=transform.GetComponent<UISprite>().spriteName;
		}
		LastScreenIngredients.Instance.enableScreenButtons();
	}
}
