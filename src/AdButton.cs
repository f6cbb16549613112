/*
 * Turns a GUITexture into a tap target that opens an app store page, with the page chosen by
 * public flags set in the Inspector. Every frame each flag is tested together with the same
 * release-and-hit check, so one component can drive any number of pages and needs no other setup
 * than its GUITexture.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AdButton : MonoBehaviour 
 {   
  
  /// <summary>
  /// The flags are independent and none excludes another. If more than one is true, a single tap
  /// opens every matching page, in the order the checks appear below.
  /// </summary>
  public bool ChinchiAd;
  public bool ChinchiLoderAd;
  public bool PakistaniTruckAd;
  public bool Chingchi2Ad;
  public bool DesertTruckAd;
  public bool StuntCarAd;
  public bool Train1Ad;
  public bool Jeep1Ad;
  public bool ArmyTruckAd;

  public bool TouristBustAd;

  void   Start ()  

  {

  }

  

  /// <summary>
  /// Each branch repeats the full input and hit test rather than sharing one result, so the order
  /// of the branches only decides the order in which pages open.
  /// </summary>
  void   Update ()  {
  

   // GetMouseButtonUp is true on the frame a touch over the texture is released, so the page opens
   // once per tap. HitTest needs a GUITexture on this object.
   if ( ChinchiAd  &&  Input.GetMouseButtonUp (0) && GetComponent<GUITexture>().HitTest(Input.mousePosition) ) 
   {
      Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.tuk.chingchi.auto.rickshaw.apps&hl=en");
   }

   if ( ChinchiLoderAd  &&  Input.GetMouseButtonUp (0) && GetComponent<GUITexture>().HitTest(Input.mousePosition) ) 
   {
      Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.drive.offroad.chingchi.loader.apps");
   }

   if ( PakistaniTruckAd  &&  Input.GetMouseButtonUp (0) && GetComponent<GUITexture>().HitTest(Input.mousePosition) ) 
   {
      Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.real.pk.truck.drive.apps");
   }

   if ( Chingchi2Ad  &&  Input.GetMouseButtonUp (0) && GetComponent<GUITexture>().HitTest(Input.mousePosition) ) 
   {
      Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.real.auto.chingchi.rickshaw.drive.apps");
   }

   if ( DesertTruckAd  &&  Input.GetMouseButtonUp (0) && GetComponent<GUITexture>().HitTest(Input.mousePosition) ) 
   {
      Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.extreme.desert.truck.cargo.apps");
   }

   if ( StuntCarAd  &&  Input.GetMouseButtonUp (0) && GetComponent<GUITexture>().HitTest(Input.mousePosition) ) 
   {
      Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.extreme.stunts.cars.sim.free.apps");
   }

   if ( Train1Ad  &&  Input.GetMouseButtonUp (0) && GetComponent<GUITexture>().HitTest(Input.mousePosition) ) 
   {
      Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.trains.bullet.sim.subway.free.apps");
   }

   if ( Jeep1Ad  &&  Input.GetMouseButtonUp (0) && GetComponent<GUITexture>().HitTest(Input.mousePosition) ) 
   {
      Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.offroad.drive.jeep.hill.adventure.apps");
   }

   if ( ArmyTruckAd  &&  Input.GetMouseButtonUp (0) && GetComponent<GUITexture>().HitTest(Input.mousePosition) ) 
   {
      Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.army.truck.driver.duty.sim.free.apps");
   }

   if ( TouristBustAd  &&  Input.GetMouseButtonUp (0) && GetComponent<GUITexture>().HitTest(Input.mousePosition) ) 
   {
      Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.hill.bus.drive.free.apps");
   }

  }
}
