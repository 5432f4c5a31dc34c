using System;
using UnityEngine;

namespace QuickGolf
{
    public class MenuStateReviveForVideo : MenuState
    {
        private Settings settings;

        public MenuStateReviveForVideo(Settings settings, MenuHandler menuHandler) : base(menuHandler)
        {
            this.settings = settings;
        }

        public override void Start()
        {
            settings.PanelRevive.SetActive(true);
            MenuEvent.OnBtnRewVideoOK += RewVideoOK;
            MenuEvent.OnBtnRewVideoClose += RewVideoClose;
        }

        private void RewVideoOK() => AdsCtrl.GetInstance().RewardedVideo();
        private void RewVideoClose() => menuHandler.ChangeState(MenuStates.GameOver);

        public override void Stop()
        {
            MenuEvent.OnBtnRewVideoOK -= RewVideoOK;
            MenuEvent.OnBtnRewVideoClose -= RewVideoClose;
            settings.PanelRevive.SetActive(false);
        }

        [Serializable]
        public class Settings
        {
            [SerializeField] private GameObject panelRevive;

            public GameObject PanelRevive => panelRevive;
        }
    }
}
