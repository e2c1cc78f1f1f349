using UnityEngine;

/// <summary>
/// On click, moves cerealHandler's selectedCereal forward on a "next" tag or back on a "back" tag,
/// wrapping so next from 8 gives 1 and back from 1 gives 8. It then sets the preview sprite to that
/// number.
/// </summary>
public class changeCereal : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick(){
		if(transform.tag == "next"){
			if(cerealHandler.Instance.selectedCereal >= 8){
				cerealHandler.Instance.selectedCereal = 1;
			}else{
				cerealHandler.Instance.selectedCereal ++;
			}
		}else if(transform.tag == "back"){
			if(cerealHandler.Instance.selectedCereal <= 1){
				cerealHandler.Instance.selectedCereal = 8;
			}else{
				cerealHandler.Instance.selectedCereal --;
			}
		}

		cerealHandler.Instance.cereal.spriteName = "cereal_"+cerealHandler.Instance.selectedCereal;
	}
}
