using Zenject;

namespace QuickGolf
{
    public class ThemesController
    {
        [Inject] MenuHandler menuHandler = default;

        public void InitAfterMenu()
        {
            if (PrefsCenter.CurrentTheme == string.Empty)
            {
                PrefsCenter.CurrentTheme = menuHandler.MenuThemes[0].Name.ToLower();
            }
        }
    }
}
