using Zenject;

namespace QuickGolf
{
    public class GameController : IInitializable
    {
        public InitData InitDataObj { get; private set; }
        public int LevelScore { get; private set; } = 1;

        public GameController(InitData initData)
        {
            InitDataObj = initData;
        }

        public void Initialize()
        {
            GameEvent.OnLevelComplete += (isGroundTouch) => LevelScore++;
            GameEvent.OnRestartGame += () => LevelScore = 1;
            AdsCtrl.GetInstance().InitAdmob(InitDataObj);
            AdsCtrl.GetInstance().RequestBanner();
        }
    }
}
