using System;

namespace QuickGolf
{
    [Serializable]
    public class InitData
    {
        public AdsData Ads;
        public RateData Rate;
    }

    [Serializable]
    public class AdsData
    {
        public string admobIdAndroid;
        public string admobIdIOS;
    }

    [Serializable]
    public class RateData
    {
        public string url;
    }
}
