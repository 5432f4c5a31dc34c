using System;
using UnityEngine;

namespace QuickGolf
{
    public class MenuStateRateUs : MenuState
    {
        private Settings settings;

        public MenuStateRateUs(Settings settings, MenuHandler menuHandler) : base(menuHandler)
        {
            this.settings = settings;
        }

        public override void Start()
        {
            menuHandler.BackGroundFaded.SetActive(true);
            settings.PanelRateUs.SetActive(true);
            MenuEvent.OnRateUsYes += Yes;
            MenuEvent.OnRateUsNo += No;
        }

        private void Yes()
        {
            Application.OpenURL(menuHandler.RateDataObj.url);
            No();
        }

        private void No() => menuHandler.ChangeState(MenuStates.GameOver);

        public override void Stop()
        {
            MenuEvent.OnRateUsYes -= Yes;
            MenuEvent.OnRateUsNo -= No;
            settings.PanelRateUs.SetActive(false);
            menuHandler.BackGroundFaded.SetActive(false);
        }

        [Serializable]
        public class Settings
        {
            [SerializeField] private GameObject panelRateUs;

            public GameObject PanelRateUs => panelRateUs;
        }
    }
}
