namespace QuickGolf
{
    public class MenuStateShowText : MenuState
    {
        private string message;

        public MenuStateShowText(MenuHandler menuHandler, string message) : base(menuHandler)
        {
            this.message = message;
        }

        public override void Start()
        {
            menuHandler.TxtGameState.text = message;
            menuHandler.TxtGameState.gameObject.SetActive(true);
        }

        public override void Stop() => menuHandler.TxtGameState.gameObject.SetActive(false);
    }
}
