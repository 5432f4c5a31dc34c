using System;
using UnityEngine;

namespace QuickGolf
{
    public class MenuStateGift : MenuState
    {
        private Settings settings;

        public MenuStateGift(Settings settings, MenuHandler menuHandler) : base(menuHandler)
        {
            this.settings = settings;
        }

        public override void Start()
        {
            menuHandler.BackGroundFaded.SetActive(true);
            settings.PanelGift.SetActive(true);
            MenuEvent.OnGiftOpen += GiftOpen;
        }

        private void GiftOpen() => menuHandler.ChangeState(MenuStates.EarnCoins, settings.Coins);

        public override void Stop()
        {
            MenuEvent.OnGiftOpen -= GiftOpen;
            settings.PanelGift.SetActive(false);
            menuHandler.BackGroundFaded.SetActive(false);
        }

        [Serializable]
        public class Settings
        {
            [SerializeField] private GameObject panelGift;
            [SerializeField] private int coins = 0;

            public GameObject PanelGift => panelGift;
            public int Coins => coins;
        }
    }
}
