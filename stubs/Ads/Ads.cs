// Stand-ins for the ad networks' wrappers (AdMob, Chartboost, AdColony, Unity Ads). No ad network is here:
// no rewarded ad is ever shown, so the game takes its own fallback (Mio_admob.inter).
using UnityEngine;

/// <summary>AdMob: the game raises banner and inter to ask for a banner or an interstitial.</summary>
public class Mio_admob : MonoBehaviour
{
	public static bool banner;
	public static bool inter;
}

/// <summary>Chartboost: test asks for a rewarded video; test_r would say it was seen, and stays false.</summary>
public class Mio_cb : MonoBehaviour
{
	public static bool test;
	public static bool test_r;
}

/// <summary>AdColony: as Chartboost.</summary>
public class mio_colony : MonoBehaviour
{
	public static bool test;
	public static bool test_r;
}

/// <summary>Unity Ads: no video is ready here.</summary>
public class mio_unityads : MonoBehaviour
{
	public static bool Mostrarbanner() { return false; }
}
