namespace QuickGolf
{
    public class MenuStateStart : MenuState
    {
        public MenuStateStart(MenuHandler menuHandler) : base(menuHandler)
        {
        }

        public override void Start()
        {
            menuHandler.PanelInGame.SetActive(true);
            menuHandler.BtnClose.SetActive(true);
            menuHandler.TxtLevelNumb.text = string.Empty + menuHandler.LevelScore;
            MenuEvent.OnBtnClose += OnBtnClose;
        }

        private void OnBtnClose() => menuHandler.ChangeState(MenuStates.GameOver);

        public override void Stop()
        {
            MenuEvent.OnBtnClose -= OnBtnClose;
            menuHandler.BtnClose.SetActive(false);
            menuHandler.PanelInGame.SetActive(false);
        }
    }
}
