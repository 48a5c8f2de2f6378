// Stand-in for the ad services, which are outside services: the AdMob plug-in's banner and
// interstitial (GoogleMobileAds.Api) and Unity's video ads (UnityEngine.Advertisements). No advert is
// fetched; each advert shown or hidden prints one line.
using System;

namespace GoogleMobileAds.Api
{
    public class BannerView
    {
        public BannerView(string adUnitId) { }
        public void Show() => Console.WriteLine("banner shown");
        public void Hide() => Console.WriteLine("banner hidden");
    }

    public class InterstitialAd
    {
        public InterstitialAd(string adUnitId) { }
        public void Show() => Console.WriteLine("interstitial shown");
    }
}

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static void Show() => Console.WriteLine("video ad shown");
    }
}
