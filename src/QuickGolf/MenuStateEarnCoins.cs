/*
 * Shows the coins-earned panel and amount over a faded background, then waits for the get-coins
 * button. That click adds the amount to the saved coin count, switches to GameOver and plays a
 * sound. Stop removes the subscription made in Start and hides both objects.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace QuickGolf
{
    public class MenuStateEarnCoins : MenuState
    {
        private Settings settings;
        int coinsEarned;

        /// <summary>
        /// coinsEarned comes from ChangeState's extra argument, so EarnCoins(50) displays 50 and
        /// later credits 50.
        /// </summary>
        public MenuStateEarnCoins(Settings settings, MenuHandler menuHandler, int coinsEarned) : base(menuHandler)
        {
            this.settings = settings;
            this.coinsEarned = coinsEarned;
        }

        public override void Start()
        {
            menuHandler.BackGroundFaded.SetActive(true);
            settings.PanelCoinsEarned.SetActive(true);
            settings.TxtEarnedCoins.text = string.Empty + coinsEarned;
            MenuEvent.OnGetCoins += GetCoins;
        }

        private void GetCoins()
        {
            PrefsCenter.CoinsCount += coinsEarned;
            // ChangeState runs this state's Stop first, which removes this handler and hides the
            // panel, so this object cannot credit coins twice. The sound still plays afterwards
            // because the object stays alive until the method returns.
            menuHandler.ChangeState(MenuStates.GameOver);
            menuHandler.AudioSource.PlayOneShot(settings.ClipGetCoins, settings.VolumeGetCoins);
        }

        public override void Stop()
        {
            MenuEvent.OnGetCoins -= GetCoins;
            settings.PanelCoinsEarned.SetActive(false);
            menuHandler.BackGroundFaded.SetActive(false);
        }

        [Serializable]
        public class Settings
        {
            [SerializeField] private Text txtEarnedCoins;
            [SerializeField] private GameObject panelCoinsEarned;
            [SerializeField] private AudioClip getCoins;
            [SerializeField, Range(0f, 1f)] private float volumeGetCoins = 0f;

            public Text TxtEarnedCoins => txtEarnedCoins;
            public GameObject PanelCoinsEarned => panelCoinsEarned;
            public AudioClip ClipGetCoins => getCoins;
            public float VolumeGetCoins => volumeGetCoins;
        }
    }
}
