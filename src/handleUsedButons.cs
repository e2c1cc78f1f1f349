using UnityEngine;

/// <summary>
/// Disables the clicked button and reports it for the waffle count.
/// </summary>
public class handleUsedButons : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick(){
		transform.GetComponent<UIButton>().isEnabled = false;
		wiffleIngredients.Instance.setButtonsDisableCount();
	}
}
