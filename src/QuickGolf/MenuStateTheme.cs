using System;
using UnityEngine;
using UnityEngine.UI;

namespace QuickGolf
{
    public class MenuStateTheme : MenuState
    {
        private Settings settings;

        public MenuStateTheme(Settings settings, MenuHandler menuHandler) : base(menuHandler)
        {
            this.settings = settings;
        }

        public override void Start()
        {
            settings.PanelThemes.SetActive(true);
            menuHandler.MenuThemesStatus();
            MenuEvent.OnClickTheme += OnClickTheme;
            MenuEvent.OnBackFromThemes += BackFromThemes;
        }

        private void OnClickTheme(Text txtTheme)
        {
            var theme = menuHandler.MenuThemes.Find(item => item.Name.ToLower() == txtTheme.text.ToLower());
            if (theme.State == MenuTheme.States.Select)
            {
                MakeCurrent(theme);
            }
            else if (theme.State == MenuTheme.States.NeedCoins && PrefsCenter.CoinsCount >= settings.Price)
            {
                PrefsCenter.CoinsCount -= settings.Price;
                PlayerPrefsX.SetBool(Constants._isUnlocked + theme.Name.ToLower(), true);
                MakeCurrent(theme);
            }
        }

        private void MakeCurrent(MenuTheme theme)
        {
            PrefsCenter.CurrentTheme = theme.Name.ToLower();
            MenuEvent.OnThemeChange.Invoke(PrefsCenter.CurrentTheme);
            menuHandler.MenuThemesStatus();
        }

        private void BackFromThemes() => menuHandler.ChangeState(MenuStates.GameOver);

        public override void Stop()
        {
            MenuEvent.OnClickTheme -= OnClickTheme;
            MenuEvent.OnBackFromThemes -= BackFromThemes;
            settings.PanelThemes.SetActive(false);
        }

        [Serializable]
        public class Settings
        {
            [SerializeField] private GameObject panelThemes;
            [SerializeField] private int price = 0;

            public GameObject PanelThemes => panelThemes;
            public int Price => price;
        }
    }
}
