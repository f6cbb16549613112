/*
 * Plays a tag-specific idle clip at start, then switches to a movement clip whenever the nearest
 * ActivateAnimationWhenTrainCloseToIt at or above it reports IdleAnimation false.
 */
using UnityEngine;

public class RunIdleAnimation_Or_Not : MonoBehaviour {

	void Start () {
		if(gameObject.tag == "Zebra") {
			GetComponent<Animation>().Play("idleEat");
		}
		else if(gameObject.tag == "Stag" || gameObject.tag == "Sheep") {
			GetComponent<Animation>().Play("idle1");
		}
		else if(gameObject.tag == "Elephant") {
			GetComponent<Animation>().Play ("idleLookAround");
		}
	}
	void Update () {
		if(GetComponentInParent<ActivateAnimationWhenTrainCloseToIt>().IdleAnimation == false) {
			if(gameObject.tag == "Zebra"){
				GetComponent<Animation>().CrossFade("galop");
			}
			else if(gameObject.tag == "Stag" || gameObject.tag == "Sheep") {
				GetComponent<Animation>().CrossFade("run");
			}
			else if(gameObject.tag == "Elephant") {
				GetComponent<Animation>().Play ("walk");
			}
		}



	}
}
