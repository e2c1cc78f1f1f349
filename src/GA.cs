using UnityEngine;

/// <summary>
/// Analytics reports; the code names no analytics SDK, so they go to the log. Instance is set in
/// Start.
/// </summary>
public class GA : MonoBehaviour {
	private static GA instance;

	//Encapsulation getter-setter
	public static GA Instance{
		get{return instance;}
		set{instance=value;}
	}

	// Use this for initialization
	void Start () {
		instance = this;
	}

	public void GALastScreen(){
		Debug.Log("GA: last screen reached");
	}
}
