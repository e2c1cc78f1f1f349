using UnityEngine;

public class handlingFlour : MonoBehaviour {
	public UISprite flour;
	// Use this for initialization
	void Start () {
		flour.alpha=0;
	}
	
	// Update is called once per frame
	void Update () {
		// At 0.3 per second, the flour fades in over about 3.3 seconds, then the object turns
		// itself off.
		flour.alpha += 0.3f*Time.deltaTime;
		
		if(flour.alpha >= 1){
			transform.gameObject.SetActive(false);
		}
	}
}
