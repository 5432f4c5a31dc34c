namespace QuickGolf
{
    public static class Constants
    {
        public const string _isUnlocked = "isUnlocked_";
        public const string _isSoundOn = "isSoundOn";
        public const string _currentTheme = "currentTheme";
        public const string _coinsCount = "coinsCount";
    }
}
