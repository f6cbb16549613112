using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a fresh install: an empty world, and the scripts' session statics as a new
// run of the game has them.
public abstract class Play
{
	protected Play()
	{
		Scenes.Register();
		Engine.Reset();
		MenuButtons.Music1 = MenuButtons.Sound = MenuButtons.showAd = MenuButtons.OnlyOnce = true;
		Enable_AND_Disable_Button.PassengerCameraView = true;
		HandBrakeScript.HandBrakeIsPressed = false;
		PassengerScript.OnlyOnce = PassengerScript.OnlyOnce2 = true;
		AnimalsOutSideScript.Speed = 0;
		GUITEXTEFFECT.PassengerStopsAtWhichTrainStop = 0;
		XP.HowMuchPassengerInTheTrain_ForGuiEffect = 0;
	}

	protected static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Engine.Step(0);
	}

	// A tap, then one more frame for a scene that the release asked for.
	protected static void Press(string name)
	{
		Engine.Tap(name);
		Engine.Step(0);
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static bool Logged(string line) { return Engine.Log.Contains(line); }
	protected static T Get<T>(string name) { return Find(name).GetComponent<T>(); }
	protected static string Scene { get { return Application.loadedLevelName; } }
}

public class LoadingTests : Play
{
	[Fact]
	public void LoadingOpensTheMenuAfterSixSecondsAndShowsTheInterstitialOnceFetched()
	{
		Load("Loading");
		Engine.Step(5.8f);
		Assert.Equal("Loading", Scene);
		Engine.Step(0.3f);
		Assert.Equal("Menu", Scene);
		Assert.DoesNotContain("Ad: Heyzap interstitial", Engine.Log);
		Load("Loading");
		Engine.Step(6.1f);
		Assert.Equal("Menu", Scene);
		Assert.Equal(1, Engine.Log.Count(l => l == "Ad: Heyzap interstitial"));
	}
}
