// Stand-in for the ad services (banner and interstitial ads): each message the game sends is printed, nothing else.
using UnityEngine;

public class AdService : MonoBehaviour
{
	void Say (string call)
	{
		Engine.Output.WriteLine ("[ads] " + call);
	}

	void resumeHideAds () { Say ("resumeHideAds"); }
	void pausedAds () { Say ("pausedAds"); }
	void completeAds () { Say ("completeAds"); }
	void failedAds () { Say ("failedAds"); }
	void HideBanner () { Say ("HideBanner"); }
	void ShowBanner () { Say ("ShowBanner"); }
	void applovinAd () { Say ("applovinAd"); }
	void admobHeyzapp () { Say ("admobHeyzapp"); }
}
