/*
 * Loads the first scene in the build, index 0, when clicked.
 */
using UnityEngine;

public class btnHome : MonoBehaviour {

	void OnClick(){
		Application.LoadLevel(0);
	}
}
