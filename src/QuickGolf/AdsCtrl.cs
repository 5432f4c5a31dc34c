/*
 * Wraps Google Mobile Ads behind one shared instance that serves a full-screen interstitial and a
 * bottom banner. InitAdmob picks the interstitial unit id for the platform and starts the first
 * load. AdmobShowInterstitial then either plays the loaded ad or starts another load.
 * RequestBanner creates and loads the banner, which the show, hide and destroy calls then act on.
 */
namespace QuickGolf
{
    using GoogleMobileAds.Api;
    using UnityEngine;

    /// <summary>
    /// Lazily created singleton. InitAdmob must run before AdmobShowInterstitial, and RequestBanner
    /// before Show, Hide or DestroyBanner, because those fields start null.
    /// </summary>
    public class AdsCtrl
    {
        private static AdsCtrl instance;
        private InterstitialAd interstitial;
        private AdRequest requestInter;
        private string idInter;
        private string rewardedVideoZone;
        private BannerView bannerView;

        public static event System.Action OnRewVideoFinished = delegate() { };

        private string admobIdAndroidBanner = "ca-app-pub-0000000000000000/0000000000";
        private string admobIdIOSBanner = string.Empty;

        public static AdsCtrl GetInstance()
        {
            if(instance == null)
            {
                instance = new AdsCtrl();
            }
            return instance;
        }
        public void InitAdmob(InitData initDataObj)
        {
            // Every platform other than the iPhone player, the editor included, gets the Android
            // interstitial id.
            this.idInter = Application.platform != RuntimePlatform.IPhonePlayer ? initDataObj.Ads.admobIdAndroid : initDataObj.Ads.admobIdIOS;
            this.InterstitialRequest();
        }

        public void AdmobShowInterstitial()
        {
            // When the ad is not ready, nothing is shown on this call; a fresh load starts so that
            // a later call can succeed.
            if (this.interstitial.IsLoaded())
            {
                this.interstitial.Show();
            }
            else
            {
                this.InterstitialRequest();
            }
        }

        private void InterstitialRequest()
        {
            // Frees the previous ad before replacing it; the null-conditional covers the first
            // call from InitAdmob, when no ad exists yet.
            this.interstitial?.Destroy();
            this.interstitial = new InterstitialAd(this.idInter);
            this.requestInter = new AdRequest.Builder().Build();
            this.interstitial.LoadAd(this.requestInter);
        }
        public void RequestBanner()
        {
            // The Android banner id is used on every platform.
            this.bannerView = new BannerView(this.admobIdAndroidBanner, AdSize.Banner, AdPosition.Bottom);
            AdRequest request = new AdRequest.Builder().Build();
            bannerView.LoadAd(request);
        }

        public void ShowBanner()
        {
            this.bannerView.Show();
        }

        public void HideBanner()
        {
            this.bannerView.Hide();
        }

        public void DestroyBanner()
        {
            this.bannerView.Destroy();
        }

        public void RewardedVideo()
        {
        }

        public bool IsUnityAdsReady()
        {
            // Always reports not ready.
            return false;
        }
    }
}
