/*
 * Opens the URL set in the inspector when the button is clicked.
 */
using UnityEngine;

public class BtnFeedBack : MonoBehaviour {
	public string URL;

	void OnClick(){
		Application.OpenURL(URL);
	}
}
