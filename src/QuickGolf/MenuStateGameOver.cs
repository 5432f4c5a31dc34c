using System;
using UnityEngine;
using UnityEngine.UI;

namespace QuickGolf
{
    public class MenuStateGameOver : MenuState
    {
        private Settings settings;

        public MenuStateGameOver(Settings settings, MenuHandler menuHandler) : base(menuHandler)
        {
            this.settings = settings;
        }

        public override void Start()
        {
            menuHandler.BackGroundFaded.SetActive(true);
            settings.PanelGameOver.SetActive(true);
            settings.TxtCoins.text = string.Empty + PrefsCenter.CoinsCount;
            AdsCtrl.GetInstance().ShowBanner();
            MenuEvent.OnBtnRestart += Restart;
            MenuEvent.OnBtnThemesShow += ThemesShow;
            MenuEvent.OnBtnGift += Gift;
            MenuEvent.OnBtnLike += Like;
            MenuEvent.OnBtnSound += Sound;
            MenuEvent.OnBtnRewVideo4Coins += RewVideo4Coins;
        }

        private void Restart()
        {
            GameEvent.OnRestartGame.Invoke();
            AdsCtrl.GetInstance().AdmobShowInterstitial();
            menuHandler.ChangeState(MenuStates.InGameStart);
        }

        private void ThemesShow() => menuHandler.ChangeState(MenuStates.ThemeShow);
        private void Gift() => menuHandler.ChangeState(MenuStates.Gift);
        private void Like() => menuHandler.ChangeState(MenuStates.RateUs);
        private void RewVideo4Coins() => AdsCtrl.GetInstance().RewardedVideo();

        private void Sound()
        {
            PrefsCenter.IsSoundOn = !PrefsCenter.IsSoundOn;
            menuHandler.AudioSource.volume = PrefsCenter.IsSoundOn ? 1 : 0;
        }

        public override void Stop()
        {
            MenuEvent.OnBtnRestart -= Restart;
            MenuEvent.OnBtnThemesShow -= ThemesShow;
            MenuEvent.OnBtnGift -= Gift;
            MenuEvent.OnBtnLike -= Like;
            MenuEvent.OnBtnSound -= Sound;
            MenuEvent.OnBtnRewVideo4Coins -= RewVideo4Coins;
            AdsCtrl.GetInstance().HideBanner();
            settings.PanelGameOver.SetActive(false);
            menuHandler.BackGroundFaded.SetActive(false);
        }

        [Serializable]
        public class Settings
        {
            [SerializeField] private GameObject panelGameOver;
            [SerializeField] private Text txtCoins;

            public GameObject PanelGameOver => panelGameOver;
            public Text TxtCoins => txtCoins;
        }
    }
}
