using UnityEngine;

/// <summary>
/// Reparents the finished breakfast under the last screen and swaps the screens. It then places the
/// breakfast at a height chosen by this button's tag, e.g. -180 for egg or waffle. An unmatched tag
/// keeps the previous height, 0 at first.
/// </summary>
public class goToLastScreen : MonoBehaviour {
	public GameObject currentScreen;
	public GameObject lastScreen;
	public GameObject breakfastToGo;
	private int breakfastY;

	void OnClick(){
		breakfastToGo.transform.parent = lastScreen.transform;
		lastScreen.SetActive(true);
		currentScreen.SetActive(false);

		if(transform.tag=="egg" || transform.tag=="waffle"){
			breakfastY = -180;
		}else if(transform.tag=="milkshake"){
			breakfastY = -60;
		}else if(transform.tag=="cereal"){
			breakfastY = -150;
		}

		breakfastToGo.transform.localPosition = new Vector3(0,breakfastY,0);
	}
}
