// Stand-in for the Google Mobile Ads plug-in, not the ad service: it reaches no network and loads
// no ad, it only prints what the game asks of it.
using System;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        public static void Initialize(string appId)
        {
        }
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public enum AdPosition
    {
        Top
    }

    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            Console.WriteLine("Banner " + adUnitId + " requested, shown at the " + position);
        }

        public void Destroy()
        {
            Console.WriteLine("Banner " + adUnitId + " destroyed");
        }
    }
}
