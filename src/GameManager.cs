/*
 * Stores which breakfast the player chose and exposes itself through a static Instance, which is
 * assigned in Start and null before that. Start also locks the screen to landscape-right. Each
 * select method just writes one enum value into selectedBreakfast for other scripts to read.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	private static GameManager instance;

	/*breakfast selection*/
	public enum BreakFast
		{
			eggAndBecon, cereal, milkshake, waffle
		};
	[HideInInspector] public BreakFast selectedBreakfast;

	//Encapsulation getter-setter
	public static GameManager Instance{
		get{return instance;}
		set{instance=value;}
	}

	// Use this for initialization
	void Start () {
		instance = this;
		Screen.orientation = ScreenOrientation.LandscapeRight;
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void eggAndBaconSelect(){
		selectedBreakfast = BreakFast.eggAndBecon;
	}
	
	public void cerealSelect(){
		selectedBreakfast = BreakFast.cereal;
	}
	
	public void milkshakeSelect(){
		selectedBreakfast = BreakFast.milkshake;
	}
	
	public void waffleSelect(){
		selectedBreakfast = BreakFast.waffle;
	}
}
