using System;
using UnityEngine;

namespace QuickGolf
{
    public class MenuStateTutorial : MenuState
    {
        private Settings settings;

        public MenuStateTutorial(Settings settings, MenuHandler menuHandler) : base(menuHandler)
        {
            this.settings = settings;
        }

        public override void Start() => settings.PanelTutorial.SetActive(true);

        public override void Stop() => settings.PanelTutorial.SetActive(false);

        [Serializable]
        public class Settings
        {
            [SerializeField] private GameObject panelTutorial;

            public GameObject PanelTutorial => panelTutorial;
        }
    }
}
