using System;
using UnityEngine;

namespace QuickGolf
{
    public class MenuStateTimerShow : MenuState
    {
        private Settings settings;
        private float timeLeft;

        public MenuStateTimerShow(Settings settings, MenuHandler menuHandler) : base(menuHandler)
        {
            this.settings = settings;
        }

        public override void Start()
        {
            timeLeft = settings.Seconds;
            menuHandler.Indicator.fillAmount = 1;
            menuHandler.PanelInGame.SetActive(true);
            menuHandler.Clock.gameObject.SetActive(true);
        }

        public override void Update()
        {
            timeLeft = Math.Max(timeLeft - Time.deltaTime, 0);
            menuHandler.Indicator.fillAmount = timeLeft / settings.Seconds;
            if (timeLeft == 0)
            {
                GameEvent.OnTimeUp.Invoke();
                menuHandler.ChangeState(MenuStates.GameOver);
            }
        }

        public override void Stop()
        {
            menuHandler.Clock.gameObject.SetActive(false);
            menuHandler.PanelInGame.SetActive(false);
        }

        [Serializable]
        public class Settings
        {
            [SerializeField] private float seconds = 0f;

            public float Seconds => seconds;
        }
    }
}
