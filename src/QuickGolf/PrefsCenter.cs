using UnityEngine;

namespace QuickGolf
{
    public static class PrefsCenter
    {
        public static bool IsSoundOn { get => PlayerPrefsX.GetBool(Constants._isSoundOn, true); set => PlayerPrefsX.SetBool(Constants._isSoundOn, value); }
        public static string CurrentTheme { get => PlayerPrefs.GetString(Constants._currentTheme); set => PlayerPrefs.SetString(Constants._currentTheme, value); }
        public static int CoinsCount { get => PlayerPrefs.GetInt(Constants._coinsCount); set => PlayerPrefs.SetInt(Constants._coinsCount, value); }
    }
}
