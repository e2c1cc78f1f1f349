/*
 * Carries cooked food to a plate through trigger contacts. Touching an egg, bacon or sausage
 * parents it under the spoon's parent. Touching the plate while a cooked object from Ingredients
 * is a child of that parent moves it onto the plate and retires the spoon. Mouse presses pause the
 * spoon's TweenScale, and releases restart it and restore the start position.
 */
using UnityEngine;

public class spoonHandler : MonoBehaviour {

	private Vector3 initPos;

	void Start() {
		// World position of the parent, restored by setSpoonInitPos on every mouse release and
		// after each drop.
		initPos=transform.parent.position;
	}
	
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
			transform.GetComponent<TweenScale>().enabled=false;
		}
		if (Input.GetMouseButtonUp(0)) {
			setSpoonInitPos();
		}
	}
	void OnTriggerEnter(Collider other){
		if (other.transform.tag=="egg" ||other.transform.tag=="bacon" || other.transform.tag=="sausage") {
			other.transform.parent=transform.parent;
			other.transform.localPosition=new Vector3(-120,12,0);
		}
		
		// The three plate checks are independent, so one contact plates every cooked item that is
		// a child of the spoon's parent.
		if(other.transform.tag=="plate" && Ingredients.Instance.eggCooked.transform.parent==transform.parent){
			Ingredients.Instance.eggCooked.transform.parent=other.transform;
			Ingredients.Instance.eggCooked.gameObject.GetComponent<BoxCollider>().enabled=false;
			Ingredients.Instance.eggCooked.transform.localPosition=new Vector3(45,35,0);
			
			Ingredients.Instance.enableButtons();
			setSpoonInitPos();
			transform.parent.gameObject.SetActive(false);
		}
		if(other.transform.tag=="plate" && Ingredients.Instance.baconCooked.transform.parent==transform.parent){
			Ingredients.Instance.baconCooked.transform.parent=other.transform;
			Ingredients.Instance.baconCooked.gameObject.GetComponent<BoxCollider>().enabled=false;
			Ingredients.Instance.baconCooked.transform.localPosition=new Vector3(85,-10,0);
			
			Ingredients.Instance.enableButtons();
			setSpoonInitPos();
			transform.parent.gameObject.SetActive(false);
		}
		
		if(other.transform.tag=="plate" && Ingredients.Instance.sausageCooked.transform.parent==transform.parent){
			Ingredients.Instance.sausageCooked.transform.parent=other.transform;
			Ingredients.Instance.sausageCooked.gameObject.GetComponent<BoxCollider>().enabled=false;
			Ingredients.Instance.sausageCooked.transform.localPosition=new Vector3(85,-10,0);
			
			Ingredients.Instance.enableButtons();
			setSpoonInitPos();
			transform.parent.gameObject.SetActive(false);
		}
	}
	void setSpoonInitPos(){
		transform.GetComponent<TweenScale>().enabled=true;
		transform.parent.position = initPos;
	}
}
