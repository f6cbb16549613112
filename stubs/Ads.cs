// Stand-ins for the ad services (Heyzap, Unity Ads, StartApp). No ad network is reached: an ad is
// available after start (or init) and a fetch (or load); showing it writes an "Ad:" line to
// Engine.Log and uses it up. Unity Ads is ready once initialized.
namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;
		internal static bool started;
		public static void start(string publisherId, int options) { started = true; }
		internal static void Reset() { started = false; HZAd<HZVideoAd>.fetched = HZAd<HZInterstitialAd>.fetched = false; }
	}

	// Heyzap's video and interstitial ads work alike; each type keeps its own fetched ad.
	public class HZAd<T>
	{
		internal static bool fetched;
		public static void fetch() { fetched = HeyzapAds.started; }
		public static bool isAvailable() { return fetched; }
		public static void show()
		{
			if (!fetched) return;
			fetched = false;
			UnityEngine.Engine.Write(typeof(T) == typeof(HZVideoAd) ? "Ad: Heyzap video" : "Ad: Heyzap interstitial");
		}
	}

	public class HZVideoAd : HZAd<HZVideoAd> { }
	public class HZInterstitialAd : HZAd<HZInterstitialAd> { }
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		internal static bool initialized;
		public static void Initialize(string gameId) { initialized = true; }
		public static bool IsReady() { return initialized; }
		public static void Show()
		{
			if (initialized) Engine.Write("Ad: Unity Ads");
		}
	}
}

namespace StartApp
{
	public static class StartAppWrapper
	{
		internal static bool initialized, loaded;
		public static void init() { initialized = true; }
		public static void loadAd() { loaded = initialized; }
		public static void showAd()
		{
			if (!loaded) return;
			loaded = false;
			UnityEngine.Engine.Write("Ad: StartApp");
		}
	}
}
