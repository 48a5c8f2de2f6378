/*
 * Awake stores the instance in the static adScript, shows a banner at once and creates an
 * interstitial that the static showAdMobAd shows later.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdManager : MonoBehaviour {

	public static AdManager adScript;
	public string bannerUnitId;
	public string interstitialUnitId;
	public BannerView bannerView;
	private InterstitialAd interstitial;

	void Awake () {
		adScript = this;
		bannerView = new BannerView (bannerUnitId);
		bannerView.Show ();
		interstitial = new InterstitialAd (interstitialUnitId);
	}

	public static void showAdMobAd () {
		adScript.interstitial.Show ();
	}
}
