// The scenes, built in code as the engine's scene loader would build them from its scene files.
// Buttons are GUITextures, each name in a cell of its own on the 800 x 480 screen, so no two overlap.
using System;
using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Maps each button name to its screen cell. It is static and never cleared, so a name keeps
	/// the same cell in every scene.
	/// </summary>
	static readonly Dictionary<string, int> cells = new Dictionary<string, int>();

	public static void Register()
	{
		// Keys are the level names the scripts pass to LoadLevel, such as
		// "SelectCircus_Passenger_Transport" in BackButton.
		Engine.Scenes["Loading"] = Loading;
		Engine.Scenes["Menu"] = Menu;
		Engine.Scenes["MenuSetting"] = MenuSetting;
		Engine.Scenes["SelectCircus_Passenger_Transport"] = SelectMode;
		Engine.Scenes["SelectLevel"] = SelectLevel;
		Engine.Scenes["InAppPurchase"] = InAppPurchase;
		// Track01 to Track05 share one builder. The "0" prefix holds only while n stays below 10.
		for (int n = 1; n <= 5; n++) Engine.Scenes["Track0" + n] = Track;
		Engine.Scenes["GameOver"] = GameOver;
		Engine.Scenes["LevelComplete"] = LevelComplete;
	}

	static GameObject Obj(string name, Transform parent = null, float x = 0, float y = 0, float z = 0, string tag = "Untagged")
	{
		var go = new GameObject(name) { tag = tag };
		go.transform.parent = parent;
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	/// <summary>
	/// Runs init on the new component before returning it, so fields can be set inline at creation.
	/// </summary>
	static T With<T>(this GameObject go, Action<T> init = null) where T : Component
	{
		T c = go.AddComponent<T>();
		if (init != null) init(c);
		return c;
	}

	static Texture Tex(string name) { return new Texture { name = name }; }

	static GameObject Button(string name, Transform parent = null)
	{
		// The first use of a name takes the next free cell. Repeats such as Back or Retry reuse
		// theirs.
		if (!cells.ContainsKey(name)) cells[name] = cells.Count;
		int cell = cells[name];
		GameObject go = Obj(name, parent);
		// There are 13 cells to a row, each 60 x 40 and holding a 50 x 30 texture, so neighbours
		// keep a 10 pixel gap. Cell 14 sits at x 60, y 40. 13 x 60 = 780 fits the 800 width and 12
		// rows fit 480, so at most 156 names.
		go.With<GUITexture>(t => { t.texture = Tex(name); t.pixelInset = new Rect(cell % 13 * 60, cell / 13 * 40, 50, 30); });
		return go;
	}

	static MenuButtons Menu(string name, Action<MenuButtons> role, Transform parent = null)
	{
		// The pressed texture is the button name plus " pressed". role sets the flag that picks
		// what the button does.
		return Button(name, parent).With<MenuButtons>(b => { b.ClickTexture = Tex(name + " pressed"); role(b); });
	}

	static GUIText Text(string name, string text = "", string tag = "Untagged")
	{
		// 0.5, 0.5 puts the text at screen centre.
		GameObject go = Obj(name, null, 0.5f, 0.5f, 0, tag);
		go.With<GUITextSize>();
		return go.With<GUIText>(t => t.text = text);
	}

	static void Music()
	{
		Obj("Music").With<AudioSource>(a => { a.clip = new AudioClip("MenuMusic"); a.loop = true; });
	}

	static void Back()
	{
		Button("Back").With<BackButton>();
		Obj("BackKey").With<MobileBack_key_SceneLoad>();
	}

	static void Loading()
	{
		Obj("Loading").With<LoadingScript>();
		Obj("AdsManager").With<AdsManager>();
	}

	static void Menu()
	{
		Music();
		Menu("Play", b => b.PlayButton = true);
		Menu("Close", b => b.CloseButton = true);
		Menu("Setting", b => b.MenuSettingButton = true);
		Menu("RateUs", b => b.RateUsButton = true);
		Menu("MoreGames", b => b.MoreGamesButton = true);
		Menu("Tank Assassin", b => b.GameLinkButton = true);
		Menu("OtherGame", b => b.GameLinkButton = true);
		Menu("GoatGame", b => b.GoatGame_AD = true);
		Menu("DogGame", b => b.DogGame_AD = true);
		Menu("MusicOnOff", b => b.MenuMusicOnOffButton = true);
		Menu("SoundOnOff", b => b.SoundOnOfButton = true);
		Button("Shop").With<InAppButton>(b => b.InApp = true);
		Button("TrainAd").With<AdButton>(b => b.Train1Ad = true);
		Back();
	}

	static void MenuSetting()
	{
		Music();
		Menu("MusicOnOff", b => b.MenuMusicOnOffButton = true);
		Menu("SoundOnOff", b => b.SoundOnOfButton = true);
		Menu("BackToMenu", b => b.BackToMenuButton = true);
	}

	static void SelectMode()
	{
		GameObject animal = Button("Animal"), passenger = Button("Passenger");
		Obj("ModeChoice").With<Select_Animal_Or_Passenger>(s => { s.Animal = animal; s.Passenger = passenger; });
		Back();
	}

	static void SelectLevel()
	{
		for (int n = 1; n <= 5; n++)
		{
			int track = n;
			Button("Track0" + n).With<SelectLevelButton>(b => b.TrackNumber = track);
		}
		Back();
	}

	static void InAppPurchase()
	{
		var rhinos = new GameObject[4];
		for (int i = 0; i < 4; i++) rhinos[i] = Obj("Rhino" + (i + 1));
		foreach (string name in new[] { "NextButton", "PreviousButton" })
			Button(name).With<Button_Which_Show_Rhino_OneByOne>(b => { b.Rhino1 = rhinos[0]; b.Rhino2 = rhinos[1]; b.Rhino3 = rhinos[2]; b.Rhino4 = rhinos[3]; });
		GUIText trainName = Text("DifferentTrainName"), specification = Text("Train Specification"), price = Text("Price");
		Obj("Description").With<InAppPurchase_Description>(d => { d.RhinoName = trainName.gameObject; d.RhinoDescription = specification.gameObject; d.Price = price.gameObject; });
		GameObject overlay = Button("LoadingOverlay");
		Button("Buy").With<InAppPurchaseBuy>(b => { b.Loading = overlay; b.SelectTexture_IfTheUser_BuyThisTrain = Tex("Select"); });
		Button("BackToMenu").With<InAppButton>(b => b.BackToMenu = true);
	}

	static void GameOver()
	{
		Text("GameOver_Text", "Game Over");
		Menu("Retry", b => b.RetryButton = true);
		Button("Restart").With<Restart>();
		Menu("Menu", b => b.BackToMenuButton = true);
		Obj("Ads").With<ShowHeyzabAndUnityAdds>();
		Obj("GameOverAd").With<ADD_at_GameOver>();
	}

	static void LevelComplete()
	{
		var stars = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			stars[i] = Button("Star" + (i + 1));
			// Stars start at zero scale and show nothing until given a scale.
			stars[i].transform.localScale = Vector3.zero;
		}
		Obj("Stars").With<StarAccordintToScore>(s => { s.Star1 = stars[0]; s.Star2 = stars[1]; s.Star3 = stars[2]; });
		Menu("Next", b => b.NextLevelButton = true);
		Menu("Retry", b => b.RestartButton = true);
		Obj("Ads").With<ShowHeyzabAndUnityAdds>();
	}
}
