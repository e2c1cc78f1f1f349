/*
 * Animates pouring milk. Start clears the sprite's fill on a "milkblend" tag, or its alpha
 * otherwise, and steps the texture through milk_1 to milk_6 every 0.4 seconds. Update raises fill
 * or alpha by 0.3 per second and deactivates the object on reaching 1, after about 3.3 seconds.
 */
using UnityEngine;

public class milkHandling : MonoBehaviour {
	public UISprite milk;
	private int milkFrame;
	// Use this for initialization
	void Start () {
		if(transform.tag=="milkblend"){
			milk.fillAmount=0;
		}else{
			milk.alpha=0;
		}
		
		milkFrame = 0;
		milkAnim();
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.tag=="milkblend"){
			milk.fillAmount += 0.3f*Time.deltaTime;
			
			if(milk.fillAmount >= 1){
				transform.gameObject.SetActive(false);
			}
		}else{
			milk.alpha += 0.3f*Time.deltaTime;
			
			if(milk.alpha >= 1){
				transform.gameObject.SetActive(false);
			}
		}
	}
	
	void milkAnim(){
		if(milkFrame < 6){
			transform.GetComponent<UITexture>().mainTexture = Resources.Load ("milk/milk_"+(milkFrame+=1)) as Texture;
			Invoke ("milkAnim", 0.4f);
		}
	}
}
