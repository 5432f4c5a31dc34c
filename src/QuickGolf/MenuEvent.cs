/*
 * Routes UI button clicks to static events. Each public method carries no state and only invokes
 * its matching static Action, so a button needs only a reference to this component while listeners
 * subscribe to the static fields. Every Action starts as an empty lambda, so a click with no
 * listener is harmless.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace QuickGolf
{
    public class MenuEvent : MonoBehaviour
    {
        public static Action OnBtnClose = () => { };
        public static Action OnBtnLike = () => { };
        public static Action OnBtnGift = () => { };
        public static Action OnBtnThemesShow = () => { };
        public static Action OnGiftOpen = () => { };
        public static Action OnGetCoins = () => { };
        public static Action OnBtnRestart = () => { };
        public static Action OnBtnSound = () => { };
        public static Action OnBackFromThemes = () => { };
        public static Action OnRateUsYes = () => { };
        public static Action OnRateUsNo = () => { };
        public static Action OnBtnRewVideoOK = () => { };
        public static Action OnBtnRewVideoClose = () => { };
        public static Action OnBtnRewVideo4Coins = () => { };
        /// <summary>
        /// Forwards the Text component the button passes in, unchanged, to the listeners.
        /// </summary>
        public static Action<Text> OnClickTheme = (txtTheme) => { };
        public static Action<string> OnThemeChange = (themeName) => { };

        public void BtnClose() => OnBtnClose.Invoke();
        public void BtnRestart() => OnBtnRestart.Invoke();
        public void BtnLike() => OnBtnLike.Invoke();
        public void BtnGift() => OnBtnGift.Invoke();
        public void GiftOpen() => OnGiftOpen.Invoke();
        /// <summary>
        /// MenuStateEarnCoins listens to OnGetCoins between its Start and Stop and credits the
        /// earned coins on this click.
        /// </summary>
        public void BtnGetCoins() => OnGetCoins.Invoke(); 
        public void BtnSoundOn() => OnBtnSound.Invoke();
        public void BtnCoins4RewVideo() => OnBtnRewVideo4Coins.Invoke();
        public void BtnRateUsYes() => OnRateUsYes.Invoke();
        public void BtnRateUsNo() => OnRateUsNo.Invoke();
        public void BtnThemeshow() => OnBtnThemesShow.Invoke();
        public void BtnTheme(Text txtTheme) => OnClickTheme.Invoke(txtTheme);
        public void BtnThemeBack() => OnBackFromThemes.Invoke();
        public void BtnRewVideoOK() => OnBtnRewVideoOK.Invoke();
        public void BtnRewVideoClose() => OnBtnRewVideoClose.Invoke();

    }
}
