/*
 * Runs the menu as a state machine. MenuTestEvent events are routed to ChangeState, which stops
 * the current MenuState, asks MenuStateFactory for the next one with any extra arguments, and
 * starts it; Tick forwards each frame to the current state. Zenject calls Initialize, which sets
 * the sound volume, builds one MenuTheme per child of the themes container and marks each theme's
 * lock state. States reach shared UI objects, audio and controller data through this handler's
 * properties.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace QuickGolf
{
    public class MenuHandler : IInitializable, ITickable
    {
        [Inject] GameController gameCtrl = default;
        [Inject] ThemesController themCtrl = default;
        private MenuSettings settings;
        private MenuState state;
        private MenuStateFactory stateFactory;
        private List<MenuTheme> menuThemes = new List<MenuTheme>();

        /// <summary>
        /// Mirrors the current state's enum so others can query it; ChangeState sets it before the
        /// old state is stopped.
        /// </summary>
        public MenuStates State { get; private set; }
        public GameObject PanelInGame => settings.panelInGame;
        public List<MenuTheme> MenuThemes => menuThemes;
        public GameObject BackGroundFaded => settings.backGroundFade;
        public GameObject BtnClose => settings.btnClose;
        public Text TxtGameState => settings.TxtGameState;
        public Text TxtLevelNumb => settings.TxtLevelNumb;
        public Image Indicator => settings.indicator;
        public RectTransform Clock => settings.clock;
        /// <summary>
        /// These pass-throughs let states read game-controller data while holding only the handler.
        /// </summary>
        public int LevelScore => gameCtrl.LevelScore;
        public AdsData AdsDataObj => gameCtrl.InitDataObj.Ads;
        public RateData RateDataObj => gameCtrl.InitDataObj.Rate;
        public float VolumeClick => settings.VolumeClick;
        public AsyncProcessor Async { get; private set; }
        public AudioSource AudioSource => settings.MenuAudioSrc;
        public AudioClip Click => settings.Click;

        /// <summary>
        /// Zenject supplies these constructor arguments, but fills the [Inject] fields only after
        /// construction, so the constructor must not touch gameCtrl or themCtrl.
        /// </summary>
        public MenuHandler(MenuSettings settings, MenuStateFactory stateFactory, AsyncProcessor asyncProcessor)
        {
            this.stateFactory = stateFactory;
            this.settings = settings;
            Async = asyncProcessor;
        }

        public void Initialize()
        {
            // Sound is all or nothing: the saved flag gives the menu source full volume or mutes
            // it.
            AudioSource.volume = PrefsCenter.IsSoundOn ? 1 : 0;
            // Concatenating with an empty string turns the number into the text "1".
            TxtLevelNumb.text = string.Empty + 1;

            // Iterating a Transform yields its direct children in hierarchy order, and
            // MenuThemesStatus relies on that order to pick the first theme.
            foreach (Transform item in settings.ThemesContent)
            {
                menuThemes.Add(new MenuTheme(item));
            }
            themCtrl.InitAfterMenu();
            MenuThemesStatus();

            // This class never unsubscribes, so the handler reacts to these events for its whole
            // lifetime.
            MenuTestEvent.InGameStart += InGameStart;
            MenuTestEvent.InGameTimer += InGameTimer;
            MenuTestEvent.GameOver += GameOver;
            MenuTestEvent.ShowText += ShowText;
            MenuTestEvent.RateUs += RateUs;
            MenuTestEvent.Gift += Gift;
            MenuTestEvent.EarnCoins += EarnCoins;
            MenuTestEvent.ThemeShow += ThemeShow;
            MenuTestEvent.RewardedVideo += RewardedVideo;
            MenuTestEvent.Tutorial += Tutorial;
        }

        /// <summary>
        /// Zenject ticks from the first frame, before any ChangeState, so there may be no state yet.
        /// </summary>
        public void Tick() => state?.Update();


        private void Tutorial() => ChangeState(MenuStates.Tutorial);
        private void RewardedVideo() => ChangeState(MenuStates.Revive4Video);
        private void InGameTimer() => ChangeState(MenuStates.InGameTimer);
        private void ThemeShow() => ChangeState(MenuStates.ThemeShow);
        /// <summary>
        /// The amount goes to ChangeState as an extra constructor argument and ends up in
        /// MenuStateEarnCoins' coinsEarned parameter.
        /// </summary>
        private void EarnCoins(int value) => ChangeState(MenuStates.EarnCoins, value);
        private void GameOver() => ChangeState(MenuStates.GameOver);
        private void InGameStart() => ChangeState(MenuStates.InGameStart);
        /// <summary>
        /// The message travels the same way and fills the new state's string constructor parameter.
        /// </summary>
        private void ShowText(string message) => ChangeState(MenuStates.ShowText, message);
        private void Gift() => ChangeState(MenuStates.Gift);
        private void RateUs() => ChangeState(MenuStates.RateUs);



        /// <summary>
        /// Sets each theme's state from saved prefs. The current theme is Active, other unlocked
        /// themes are Select, and the rest are NeedCoins. Example: with themes A, B, C, current "b"
        /// and only A unlocked, A becomes Select, B Active and C NeedCoins.
        /// </summary>
        public void MenuThemesStatus()
        {
            int i = 0;
            foreach (var theme in MenuThemes)
            {
                // Unlock flags are keyed by a prefix constant plus the lowercased theme name, so
                // the key does not depend on the name's case.
                var isUnlockedKey = Constants._isUnlocked + theme.Name.ToLower();
                // The first theme's flag is written before it is read below, so that theme always
                // ends up Active or Select.
                if (i == 0)
                {
                    PlayerPrefsX.SetBool(isUnlockedKey, true);
                }
                // The name is lowercased here but CurrentTheme is not, so a theme becomes Active
                // only when CurrentTheme is stored in lower case.
                if (theme.Name.ToLower() == PrefsCenter.CurrentTheme)
                {
                    theme.ChangeState(MenuTheme.States.Active);
                }
                else if (theme.Name.ToLower() != PrefsCenter.CurrentTheme.ToLower() && PlayerPrefsX.GetBool(isUnlockedKey))
                {
                    theme.ChangeState(MenuTheme.States.Select);
                }
                else
                {
                    theme.ChangeState(MenuTheme.States.NeedCoins);
                }
                i++;
            }
        }

        /// <summary>
        /// Stops the old state before starting the new one, so the old state can unsubscribe and
        /// hide its UI before the new one shows its own. A state may call this from its own
        /// handler, as MenuStateEarnCoins.GetCoins does; that stops the calling state while its
        /// handler is still running.
        /// </summary>
        public void ChangeState(MenuStates state, params object[] constructorArgs)
        {
            State = state;
            // The state is null only before the first change.
            if (this.state != null)
                this.state.Stop();

            this.state = stateFactory.Create(state, constructorArgs);
            this.state.Start();
        }


        /// <summary>
        /// Filled in the Unity inspector and passed in through the constructor; the handler's
        /// properties expose these objects to the states.
        /// </summary>
        [Serializable]
        public class MenuSettings
        {
            [SerializeField] private AudioSource menuAudioSrc;
            [SerializeField] private AudioClip click;
            /// <summary>
            /// The inspector slider is limited to 0–1, and the default of 0 is silent until set.
            /// </summary>
            [SerializeField, Range(0f, 1f)] private float volumeClick = 0f;

            [Space(5)]
            public GameObject panelInGame;
            public GameObject backGroundFade;
            public GameObject btnClose;
            [SerializeField] Text txtGameState;
            public Text txtLevel;
            public RectTransform clock;
            public Image indicator;
            [SerializeField] private Text txtLevelNumb;
            [SerializeField] private Transform themesContent;

            public AudioSource MenuAudioSrc => menuAudioSrc;
            public AudioClip Click => click;
            public float VolumeClick => volumeClick;
            public Text TxtLevelNumb => txtLevelNumb;
            public Text TxtGameState => txtGameState;
            public Transform ThemesContent => themesContent;
        }
    }
}
