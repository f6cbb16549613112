/*
 * Tests the menu, settings, mode choice, level list and shop as a player would use them. Each test
 * loads a scene, taps objects by name and advances the clock. It then checks Scene, PlayerPrefs,
 * the MenuButtons statics and Engine.Log, which is where sounds, ads, opened URLs and quitting
 * show up. Press adds one frame after the tap for scene changes that land on the next frame. Some
 * buttons switch scene within the tap itself, so plain Engine.Tap is enough there.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void MenuPlaySettingsBackToMenuAndClose()
	{
		Load("Menu");
		Press("Play");
		Assert.Equal("SelectCircus_Passenger_Transport", Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("Menu"));
		Load("Menu");
		Press("Setting");
		Assert.Equal("MenuSetting", Scene);
		Press("BackToMenu");
		Assert.Equal("Loading", Scene);
		// Loading hands over to Menu between 5.8 and 6.1 s, so 6.1 s is enough.
		Engine.Step(6.1f);
		Assert.Equal("Menu", Scene);
		Press("Close");
		Assert.True(Logged("Quit"));
		Assert.Equal(0, PlayerPrefs.GetInt("Menu"));
	}

	[Fact]
	public void BackButtonAndBackKeyGoOneScreenBack()
	{
		Load("SelectLevel");
		Engine.Tap("Back", 0.5f);
		Engine.Step(0);
		Assert.Equal("SelectCircus_Passenger_Transport", Scene);
		Assert.Equal(1, Engine.Log.Count(l => l == "Ad: StartApp"));
		Press("Back");
		Assert.Equal("Menu", Scene);
		Press("Back");
		Assert.True(Logged("Quit"));
		Load("SelectLevel");
		Engine.Key(KeyCode.Escape);
		Engine.Step(0);
		Assert.Equal("SelectCircus_Passenger_Transport", Scene);
		Engine.Key(KeyCode.Escape);
		Engine.Step(0);
		Assert.Equal("Menu", Scene);
		// Cleared so the Quit check below can only match the third Escape, the one pressed on
		// Menu.
		Engine.Log.Clear();
		Engine.Key(KeyCode.Escape);
		Assert.True(Logged("Quit"));
	}

	[Fact]
	public void MusicAndSoundTogglesFlipOnceATapAndCarryToTheNextScene()
	{
		Load("MenuSetting");
		Press("MusicOnOff");
		Assert.False(MenuButtons.Music1);
		Assert.Equal("MusicOnOff pressed", Get<GUITexture>("MusicOnOff").texture.name);
		Press("SoundOnOff");
		Assert.False(MenuButtons.Sound);
		// Back on Menu the settings carry over: the music stays silent and the sound button keeps
		// its pressed texture, while Play keeps its own texture.
		Load("Menu");
		Assert.False(Get<AudioSource>("Music").isPlaying);
		Assert.Equal("Play", Get<GUITexture>("Play").texture.name);
		Assert.Equal("SoundOnOff pressed", Get<GUITexture>("SoundOnOff").texture.name);
		Press("MusicOnOff");
		Press("SoundOnOff");
		Assert.True(MenuButtons.Music1 && MenuButtons.Sound);
		Assert.Equal("MusicOnOff", Get<GUITexture>("MusicOnOff").texture.name);

		Load("Track01");
		SoundEffectsHelper.Instance.HornSoundEffect();
		Assert.True(Logged("Sound: Horn at (0.0, 0.0, 0.0)"));
		// With Music1 off the bell writes no log line at all, even though Sound is on again.
		MenuButtons.Music1 = false;
		Engine.Log.Clear();
		SoundEffectsHelper.Instance.BellSoundEffect();
		Assert.Empty(Engine.Log);
	}

	[Fact]
	public void LinksOpenTheirOwnStorePages()
	{
		Load("Menu");
		string[] links = { "RateUs", "MoreGames", "Tank Assassin", "OtherGame", "GoatGame", "DogGame", "TrainAd" };
		foreach (string link in links) Engine.Tap(link);
		string[] opened = Engine.Log.Where(l => l.StartsWith("Opened URL: ")).ToArray();
		Assert.Equal(links.Length, opened.Distinct().Count());
		Assert.Contains("Opened URL: https://store.example/apps/details?id=com.example.tank.assassin", opened);
		Assert.Contains("Opened URL: https://store.example/apps/details?id=com.example.goat.rampage", opened);
	}

	[Fact]
	public void ModeChoiceWaitsHalfASecondThenStoresTheMode()
	{
		Load("SelectCircus_Passenger_Transport");
		// A tap right after loading is ignored; the same tap half a second later switches scene.
		Engine.Tap("Animal");
		Assert.Equal("SelectCircus_Passenger_Transport", Scene);
		Engine.Step(0.5f);
		Engine.Tap("Animal");
		Assert.Equal("SelectLevel", Scene);
		Assert.Equal(1, PlayerPrefs.GetInt("Animals"));
		Load("SelectCircus_Passenger_Transport");
		Engine.Step(0.5f);
		Engine.Tap("Passenger");
		Assert.Equal("SelectLevel", Scene);
		Assert.Equal(0, PlayerPrefs.GetInt("Animals"));
	}

	[Fact]
	public void LevelListOpensTrackOneAndUnlockedTracksOnly()
	{
		Load("SelectLevel");
		Engine.Tap("Track02");
		Assert.Equal("SelectLevel", Scene);
		// In passenger mode, Track02 opens only once PEnableTrack2 is 1, while Track01 needs no
		// key.
		PlayerPrefs.SetInt("PEnableTrack2", 1);
		Engine.Tap("Track02");
		Assert.Equal("Track02", Scene);
		Load("SelectLevel");
		Engine.Tap("Track01");
		Assert.Equal("Track01", Scene);
	}

	[Fact]
	public void UnlockKeysBelongToTheChosenMode()
	{
		// In animal mode the passenger key PEnableTrack3 unlocks nothing; only EnableTrack3 does.
		PlayerPrefs.SetInt("Animals", 1);
		PlayerPrefs.SetInt("PEnableTrack3", 1);
		Load("SelectLevel");
		Engine.Tap("Track03");
		Assert.Equal("SelectLevel", Scene);
		PlayerPrefs.SetInt("EnableTrack3", 1);
		Engine.Tap("Track03");
		Assert.Equal("Track03", Scene);
	}

	[Fact]
	public void ShopShowsEachTrainAndSelectsOnlyOwnedOnes()
	{
		Load("Menu");
		Engine.Tap("Shop");
		Assert.Equal("InAppPurchase", Scene);
		Assert.Equal("Indian Train", Get<GUIText>("DifferentTrainName").text);
		// Indian Train shows no price and Buy later selects it without a purchase, so it counts as
		// owned from the start.
		Assert.False(Get<GUIText>("Price").enabled);
		Engine.Tap("NextButton");
		Assert.Equal("Australian Train", Get<GUIText>("DifferentTrainName").text);
		Assert.Equal(" Speed : 100 Mph", Get<GUIText>("Train Specification").text);
		Assert.Equal("1.5$", Get<GUIText>("Price").text);
		Assert.True(Find("Rhino2") && !Find("Rhino1"));
		// Buying a train that is not owned keeps the shop open behind a LoadingOverlay and writes
		// no Train key.
		Press("Buy");
		Assert.Equal("InAppPurchase", Scene);
		Assert.NotNull(Find("LoadingOverlay"));
		Assert.DoesNotContain(Engine.Prefs.Keys, k => k.StartsWith("Train"));

		PlayerPrefs.SetInt("Train2_Active", 1);
		Press("Buy");
		Assert.Equal("Menu", Scene);
		// Each Buy sets the chosen train's level key to 1 and the others to 0, so choosing the
		// Australian train gives 0, 1, 0, 0.
		Assert.Equal(new[] { 0, 1, 0, 0 }, new[] { 1, 2, 3, 4 }.Select(n => PlayerPrefs.GetInt("Train" + n + "_Active_Level")));
		Engine.Tap("Shop");
		Press("Buy");
		Assert.Equal("Menu", Scene);
		Assert.Equal(new[] { 1, 0, 0, 0 }, new[] { 1, 2, 3, 4 }.Select(n => PlayerPrefs.GetInt("Train" + n + "_Active_Level")));
		Engine.Tap("Shop");
		Engine.Tap("BackToMenu");
		Assert.Equal("Menu", Scene);
	}

	[Fact]
	public void ShopBrowsingWrapsOverTheThreeTrainsOnSale()
	{
		Load("InAppPurchase");
		// Previous from the first train wraps round to the third, the Freight Train at 2$, and
		// Next wraps back to the first.
		Engine.Tap("PreviousButton");
		Assert.Equal("Freight Train", Get<GUIText>("DifferentTrainName").text);
		Assert.Equal("2$", Get<GUIText>("Price").text);
		Engine.Tap("NextButton");
		Assert.Equal("Indian Train", Get<GUIText>("DifferentTrainName").text);
		Assert.True(Find("Rhino1") && !Find("Rhino3"));
	}
}
