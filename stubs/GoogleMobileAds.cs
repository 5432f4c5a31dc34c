// A plain stand-in for the AdMob SDK: loads succeed at once, and each call prints its ad unit id.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public enum AdSize { Banner }

    public enum AdPosition { Bottom }

    public class InterstitialAd
    {
        private readonly string id;
        private bool loaded;

        public InterstitialAd(string id) => this.id = id;

        public bool IsLoaded() => loaded;

        public void LoadAd(AdRequest request)
        {
            loaded = true;
            Console.WriteLine("Interstitial loaded " + id);
        }

        public void Show()
        {
            loaded = false;
            Console.WriteLine("Interstitial shown " + id);
        }

        public void Destroy() => Console.WriteLine("Interstitial destroyed " + id);
    }

    public class BannerView
    {
        private readonly string id;

        public BannerView(string id, AdSize size, AdPosition position) => this.id = id;

        public void LoadAd(AdRequest request) => Console.WriteLine("Banner loaded " + id);
        public void Show() => Console.WriteLine("Banner shown " + id);
        public void Hide() => Console.WriteLine("Banner hidden " + id);
        public void Destroy() => Console.WriteLine("Banner destroyed " + id);
    }
}
