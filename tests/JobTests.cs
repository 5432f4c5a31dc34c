using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuickGolf
{
    /// <summary>
    /// Prefs and static events outlive a start, so each test resets them.
    /// </summary>
    public class JobTests
    {
        private static readonly FieldInfo[] events = new[] { typeof(GameEvent), typeof(MenuEvent), typeof(MenuTestEvent) }
            .SelectMany(type => type.GetFields(BindingFlags.Public | BindingFlags.Static)).ToArray();
        private static readonly object[] emptyEvents = events.Select(field => field.GetValue(null)).ToArray();
        private readonly StringWriter output = new StringWriter();

        public JobTests()
        {
            for (int i = 0; i < events.Length; i++)
                events[i].SetValue(null, emptyEvents[i]);
            PlayerPrefs.DeleteAll();
            Application.platform = RuntimePlatform.LinuxPlayer;
            GameEvent.OnTimeUp += () => Console.Write("time up, ");
            GameEvent.OnRestartGame += () => Console.Write("restart, ");
            MenuEvent.OnThemeChange += theme => Console.Write(theme + " on, ");
            Console.SetOut(output);
        }

        [Theory]
        [InlineData("tick 3", "balloon x -0.2, fan angle 60")]
        [InlineData("", "Interstitial loaded android-id\nBanner loaded|volume 1, coins 0, theme classic: Classic=Active Desert=NeedCoins Snow=NeedCoins|txtLevelNumb \"1\"")]
        [InlineData("MenuTestEvent.EarnCoins 25;MenuEvent.BtnGetCoins;MenuEvent.BtnGetCoins",
            "txtEarnedCoins \"25\", panelCoinsEarned|PlayOneShot getCoins at 1|coins 25|txtCoins \"25\"|coins 25|!getCoins")]
        [InlineData("GameEvent.OnLevelComplete true;MenuTestEvent.InGameStart;GameEvent.OnRestartGame;MenuTestEvent.InGameStart",
            "txtLevelNumb \"2\"|restart, |txtLevelNumb \"1\"")]
        [InlineData("MenuTestEvent.ShowText Nice shot;MenuTestEvent.Tutorial;MenuTestEvent.Gift",
            "menu ShowText|txtGameState \"Nice shot\"|menu Tutorial|!txtGameState|panelTutorial|menu Gift|!panelTutorial")]
        [InlineData("MenuTestEvent.InGameStart;MenuEvent.BtnClose", "panelInGame, btnClose|menu GameOver|!btnClose")]
        [InlineData("MenuTestEvent.InGameTimer;tick 4;tick 6", "clock, indicator 0.6,|time up, Banner shown|menu GameOver|!clock")]
        [InlineData("MenuTestEvent.GameOver;MenuEvent.BtnRestart;MenuTestEvent.GameOver;MenuEvent.BtnThemeshow;MenuTestEvent.GameOver;MenuEvent.BtnGift;"
            + "MenuTestEvent.GameOver;MenuEvent.BtnLike;MenuTestEvent.GameOver;MenuEvent.BtnSoundOn;MenuEvent.BtnCoins4RewVideo",
            "Banner shown|panelGameOver, txtCoins \"0\"|restart, Interstitial shown android-id\nBanner hidden|menu InGameStart|menu ThemeShow|menu Gift|menu RateUs"
            + "|menu GameOver, volume 0|menu GameOver, volume 0")]
        [InlineData("MenuTestEvent.RateUs;MenuEvent.BtnRateUsNo;MenuTestEvent.RateUs;MenuEvent.BtnRateUsYes",
            "menu RateUs|fan angle 0\nBanner shown|menu GameOver|menu RateUs|fan angle 0\nOpenURL https://example.com/rate\nBanner shown|menu GameOver")]
        [InlineData("MenuTestEvent.Gift;MenuEvent.GiftOpen", "panelGift|menu EarnCoins|txtEarnedCoins \"50\"")]
        [InlineData("MenuTestEvent.EarnCoins 150;MenuEvent.BtnGetCoins;MenuEvent.BtnThemeshow;MenuEvent.BtnTheme DESERT;MenuEvent.BtnTheme Snow;"
            + "MenuEvent.BtnTheme classic;MenuEvent.BtnThemeBack", "coins 150|panelThemes|desert on, |coins 50, theme desert: Classic=Select Desert=Active "
            + "Snow=NeedCoins|!snow on|coins 50, theme desert|classic on, |Classic=Active Desert=Select Snow=NeedCoins|menu GameOver|!panelThemes")]
        [InlineData("MenuTestEvent.RewardedVideo;MenuEvent.BtnRewVideoOK;MenuEvent.BtnRewVideoClose", "panelRevive|menu Revive4Video|menu GameOver|!panelRevive")]
        public void JobWorks(string lines, string fragments)
        {
            Start(lines);
            Expect(fragments);
        }

        [Fact]
        public void StartReadsStoredPrefsAndPlatform()
        {
            PrefsCenter.IsSoundOn = false;
            PrefsCenter.CurrentTheme = "desert";
            Application.platform = RuntimePlatform.IPhonePlayer;
            Start("MenuTestEvent.GameOver;MenuEvent.BtnRestart;MenuTestEvent.GameOver;MenuEvent.BtnRestart");
            AdsCtrl.GetInstance().DestroyBanner();
            Expect("Interstitial loaded ios-id|volume 0, coins 0, theme desert: Classic=Select Desert=Active|restart, Interstitial shown ios-id"
                + "|Interstitial loaded ios-id|Banner destroyed");
        }

        private void Start(string lines)
        {
            Console.SetIn(new StringReader(lines.Replace(';', '\n')));
            Assembly.Load("example").EntryPoint.Invoke(null, new object[] { new string[0] });
        }

        /// <summary>
        /// No line may fail; the fragments come in this order, and one that starts with ! not after the one before.
        /// </summary>
        private void Expect(string fragments)
        {
            Assert.DoesNotContain("error:", output.ToString());
            var at = 0;
            foreach (var fragment in fragments.Split('|'))
            {
                var found = output.ToString().IndexOf(fragment.TrimStart('!'), at);
                Assert.True(fragment.StartsWith('!') == (found < 0), $"{fragment} after {at} in\n{output}");
                at = Math.Max(at, found);
            }
        }
    }
}
