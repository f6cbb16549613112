/*
 * Acts as the shop's buy/select button, checked every frame against the static index
 * CounterForRhino (0 to 3) kept by another class. Index n stands for train n+1, and ownership
 * comes from the PlayerPrefs key TrainN_Active. The button shows the select texture for index 0
 * and for owned trains, and the default texture otherwise. A click on index 1 or 2 shows the
 * loading object and dims the button. A click while the select texture is shown marks exactly one
 * TrainN_Active_Level key as 1, zeroes the others and loads the menu.
 */
using UnityEngine;

public class InAppPurchaseBuy : MonoBehaviour {

	
	public GameObject Loading;
	
	private Texture DefaultTexture;
	
	public Texture SelectTexture_IfTheUser_BuyThisTrain;
	
	
	void Awake()
	{
	// The texture from the scene is kept so it can be restored whenever the shown train is not
	// owned.
	DefaultTexture = this.gameObject.GetComponent<GUITexture>().texture;
	}
	
	
	// Use this for initialization
	void Start () {
	
	if(Loading!= null)
	{
		// Loading stays hidden until a buy click on index 1 or 2.
		Loading.SetActive(false);
	}
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
		
		
		// Index 1 maps to the Train2 keys, index 2 to Train3 and index 3 to Train4.
		if(Button_Which_Show_Rhino_OneByOne.CounterForRhino==1)
	{
	if(PlayerPrefs.GetInt("Train2_Active") == 1 )
	{
	this.gameObject.GetComponent<GUITexture>().texture = SelectTexture_IfTheUser_BuyThisTrain;
	}
	else
	{
	 this.gameObject.GetComponent<GUITexture>().texture = this.DefaultTexture;
	}
	
	}
		
		if(Button_Which_Show_Rhino_OneByOne.CounterForRhino==2)
	{
	if(PlayerPrefs.GetInt("Train3_Active") == 1 )
	{
	this.gameObject.GetComponent<GUITexture>().texture = SelectTexture_IfTheUser_BuyThisTrain;
	}
	else
	{
	 this.gameObject.GetComponent<GUITexture>().texture = this.DefaultTexture;
	}
	
	}
		
		if(Button_Which_Show_Rhino_OneByOne.CounterForRhino==3)
	{
	if(PlayerPrefs.GetInt("Train4_Active") == 1 )
	{
	this.gameObject.GetComponent<GUITexture>().texture = SelectTexture_IfTheUser_BuyThisTrain;
	}
	else
	{
	 this.gameObject.GetComponent<GUITexture>().texture = this.DefaultTexture;
	}
	
	}
		
		
		// Index 0 always gets the select texture, so the first train can be chosen without a
		// purchase.
		if(Button_Which_Show_Rhino_OneByOne.CounterForRhino==0)
	{
	  this.gameObject.GetComponent<GUITexture>().texture = SelectTexture_IfTheUser_BuyThisTrain;
	}
		
		
		if(Input.GetMouseButtonDown(0) &&  GetComponent<GUITexture>().HitTest(Input.mousePosition))
	{
	if(Button_Which_Show_Rhino_OneByOne.CounterForRhino==1)
	{

		print("BY");
		print("BUY");
	    if(Loading != null)
		{
		Loading.SetActive(true);
		}
		
		
		ChaneOpacity(this.gameObject.GetComponent<GUITexture>());
		// When the train is not owned, the click only dims the button and shows Loading, and no
		// preference is written.
		if(PlayerPrefs.GetInt("Train2_Active") == 1 )
		{
		PlayerPrefs.SetInt("Train2_Active_Level", 1);
		PlayerPrefs.SetInt("Train1_Active_Level", 0);
		PlayerPrefs.SetInt("Train3_Active_Level", 0);
		PlayerPrefs.SetInt("Train4_Active_Level", 0);
		Application.LoadLevel("Menu");
		}
	}
		
		
		else if(Button_Which_Show_Rhino_OneByOne.CounterForRhino==2)
		{
			
			
			print("BY");
			
			if(Loading != null)
		{
		Loading.SetActive(true);
		}
			
			ChaneOpacity(this.gameObject.GetComponent<GUITexture>());
			
			if(PlayerPrefs.GetInt("Train3_Active") == 1 )
		{
		PlayerPrefs.SetInt("Train3_Active_Level", 1);
		PlayerPrefs.SetInt("Train2_Active_Level", 0);
		PlayerPrefs.SetInt("Train1_Active_Level", 0);
		PlayerPrefs.SetInt("Train4_Active_Level", 0);
		Application.LoadLevel("Menu");
		}
			
			}
			
		else if(Button_Which_Show_Rhino_OneByOne.CounterForRhino==3)
		{
		}
		
	}
		
		
        // This compares with the texture set earlier in this frame, so only index 0 or an owned
        // train can reach the selection below.
        if(Input.GetMouseButtonDown(0) && GetComponent<GUITexture>().texture == SelectTexture_IfTheUser_BuyThisTrain &&  GetComponent<GUITexture>().HitTest(Input.mousePosition))
		{
		// Check the User Train Which he Puchased and Check in PlayerPrefs And load it.
		
		if(Button_Which_Show_Rhino_OneByOne.CounterForRhino==0)
		{
		// Exactly one of the four level keys ends as 1. For example, index 2 sets
		// Train3_Active_Level to 1 and the other three to 0.
		PlayerPrefs.SetInt("Train1_Active_Level", 1);
		PlayerPrefs.SetInt("Train2_Active_Level", 0);
		PlayerPrefs.SetInt("Train3_Active_Level", 0);
		PlayerPrefs.SetInt("Train4_Active_Level", 0);
		Application.LoadLevel("Menu");
		}
		else if(Button_Which_Show_Rhino_OneByOne.CounterForRhino==1)
		{
		PlayerPrefs.SetInt("Train2_Active_Level", 1);
		PlayerPrefs.SetInt("Train1_Active_Level", 0);
		PlayerPrefs.SetInt("Train3_Active_Level", 0);
		PlayerPrefs.SetInt("Train4_Active_Level", 0);
		Application.LoadLevel("Menu");
		}
		else if(Button_Which_Show_Rhino_OneByOne.CounterForRhino==2)
		{
		PlayerPrefs.SetInt("Train3_Active_Level", 1);
		PlayerPrefs.SetInt("Train2_Active_Level", 0);
		PlayerPrefs.SetInt("Train1_Active_Level", 0);
		PlayerPrefs.SetInt("Train4_Active_Level", 0);
		Application.LoadLevel("Menu");
		}
		else if(Button_Which_Show_Rhino_OneByOne.CounterForRhino==3)
		{
		PlayerPrefs.SetInt("Train4_Active_Level", 1);
		PlayerPrefs.SetInt("Train2_Active_Level", 0);
		PlayerPrefs.SetInt("Train3_Active_Level", 0);
		PlayerPrefs.SetInt("Train1_Active_Level", 0);
		Application.LoadLevel("Menu");
		}
	
		}
		
		
	}
	
	
	/// <summary>
	/// Alpha 0.15 dims the given texture as click feedback.
	/// </summary>
	void ChaneOpacity(GUITexture Obj)
	{
		Color Temp = Obj.GetComponent<GUITexture>().color;
		
		Temp.a = 0.15f;
		
		Obj.GetComponent<GUITexture>().color = Temp;
	}
	
}
