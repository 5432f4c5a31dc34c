namespace QuickGolf
{
    public enum MenuStates
    {
        InGameStart,
        InGameTimer,
        GameOver,
        ShowText,
        RateUs,
        Gift,
        EarnCoins,
        ThemeShow,
        Revive4Video,
        Tutorial
    }
}
