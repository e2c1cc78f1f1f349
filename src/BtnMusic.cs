/*
 * Toggles all game audio between silent and full volume through AudioListener.volume and shows
 * musicOn or musicOff to match. Start syncs the icons with the current volume, so any nonzero
 * volume counts as on.
 */
using UnityEngine;

public class BtnMusic : MonoBehaviour {
	public GameObject musicOn;
	public GameObject musicOff;
	// Use this for initialization
	public void Start () {
	if(AudioListener.volume==0){
		musicOff.SetActive(true);
		musicOn.SetActive(false);
		}else{
		musicOff.SetActive(false);
		musicOn.SetActive(true);
		}
	}

	void OnClick(){
		if(AudioListener.volume==0){
			AudioListener.volume=1;
			musicOff.SetActive(false);
			musicOn.SetActive(true);
		}else{
			AudioListener.volume=0;
			musicOff.SetActive(true);
			musicOn.SetActive(false);
		}
	}
}
