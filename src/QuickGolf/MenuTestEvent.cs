using System;

namespace QuickGolf
{
    public static class MenuTestEvent
    {
        public static Action InGameStart = () => { };
        public static Action InGameTimer = () => { };
        public static Action GameOver = () => { };
        public static Action RateUs = () => { };
        public static Action Gift = () => { };
        public static Action ThemeShow = () => { };
        public static Action RewardedVideo = () => { };
        public static Action Tutorial = () => { };
        public static Action<string> ShowText = (message) => { };
        public static Action<int> EarnCoins = (value) => { };
    }
}
