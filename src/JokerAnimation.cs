using UnityEngine;

public class JokerAnimation : MonoBehaviour {
	
	
	public Animator anim;
	
	
	public bool PlayAnimation = true;
	
	
	
	void Awake()
	{
		anim.enabled = false;
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// While the button flag stays set, one Invoke at a time is scheduled until
		// DeactivateAnimation clears PlayAnimation 4 seconds later.
		if(PassengerButton.PassengerButton_Is_Pressesd && PlayAnimation && !IsInvoking("DeactivateAnimation"))
	{
		anim.enabled = true;
		Invoke("DeactivateAnimation", 4f);
	}
	}
	
	void DeactivateAnimation()
	{
		anim.SetBool("Idle", true);
		anim.Play("mixamo.com");
		PlayAnimation = false;	
	
	}
}
