using UnityEngine;
using Zenject;

namespace QuickGolf
{
    public class GameInstaller : MonoInstaller
    {
        [SerializeField] private InitData initData;
        [SerializeField] private MenuHandler.MenuSettings menuSettings;
        [SerializeField] private MenuStateEarnCoins.Settings earnCoins;
        [SerializeField] private MenuStateTimerShow.Settings timerShow;
        [SerializeField] private MenuStateGameOver.Settings gameOver;
        [SerializeField] private MenuStateRateUs.Settings rateUs;
        [SerializeField] private MenuStateGift.Settings gift;
        [SerializeField] private MenuStateTheme.Settings theme;
        [SerializeField] private MenuStateReviveForVideo.Settings reviveForVideo;
        [SerializeField] private MenuStateTutorial.Settings tutorial;
        [SerializeField] private AsyncProcessor asyncProcessor;

        public override void InstallBindings()
        {
            Container.BindInstance(initData);
            Container.BindInstance(menuSettings);
            Container.BindInstance(earnCoins);
            Container.BindInstance(timerShow);
            Container.BindInstance(gameOver);
            Container.BindInstance(rateUs);
            Container.BindInstance(gift);
            Container.BindInstance(theme);
            Container.BindInstance(reviveForVideo);
            Container.BindInstance(tutorial);
            Container.BindInstance(asyncProcessor);
            Container.BindInterfacesAndSelfTo<GameController>().AsSingle();
            Container.Bind<ThemesController>().AsSingle();
            Container.BindInterfacesAndSelfTo<MenuHandler>().AsSingle();
            Container.Bind<MenuStateFactory>().AsSingle();
        }
    }
}
