using UnityEngine;

/// <summary>
/// Flashes the GUIText between blue and red every half second. Update schedules ColorMethod and
/// clears RunUpdate, so only one call is pending at a time until ColorMethod sets it again.
/// </summary>
public class GUITextureAnimation : MonoBehaviour {

	private int ColorChanges;
	private float HowMuchTimePassed;
	private bool ChangeColor;
	private bool RunUpdate = true;
	// Use this for initialization
	void Start () 
	{
		ColorChanges = 0;
	}
	
	// Update is called once per frame
	void Update () 
	{

		HowMuchTimePassed += Time.deltaTime;
		
		if(RunUpdate)
		{
			Invoke("ColorMethod", 0.5f);
			RunUpdate = false;
		}
	}

	void ColorMethod()
	{
		ColorChanges ++;
		// The first change turns the text blue. After that, each call switches to the other color.
		if(ChangeColor == false)
		{
			transform.gameObject.GetComponent<GUIText>().color = Color.blue;
			ChangeColor = true;
		}
		else
		{
			transform.gameObject.GetComponent<GUIText>().color = Color.red;
			ChangeColor = false;
		}
		RunUpdate = true;
	}
	void Deactivate()
	{
		transform.gameObject.SetActive(false);
		ColorChanges = 0;
	}
}
