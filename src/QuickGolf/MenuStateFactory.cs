/*
 * Builds the MenuState for a MenuStates value through the Zenject container. Each state's
 * constructor gets its bound settings and the MenuHandler injected, while the extra arguments fill
 * the remaining parameters, such as an int or a string. Every call creates a new instance, and a
 * value with no case fails the assertion.
 */
using ModestTree;
using Zenject;

namespace QuickGolf
{
    public class MenuStateFactory
    {
        private DiContainer container;

        public MenuStateFactory(DiContainer container)
        {
            this.container = container;
        }

        /// <summary>
        /// Zenject matches extra arguments to constructor parameters by type; for example,
        /// EarnCoins passes one int that fills coinsEarned. A missing argument of the required type
        /// leaves that parameter unresolved.
        /// </summary>
        public MenuState Create(MenuStates state, params object[] constructorArgs)
        {
            switch (state)
            {
                case MenuStates.InGameStart:
                    return container.Instantiate<MenuStateStart>(constructorArgs);

                case MenuStates.InGameTimer:
                    return container.Instantiate<MenuStateTimerShow>(constructorArgs);

                case MenuStates.GameOver:
                    return container.Instantiate<MenuStateGameOver>(constructorArgs);

                case MenuStates.ShowText:
                    return container.Instantiate<MenuStateShowText>(constructorArgs);

                case MenuStates.RateUs:
                    return container.Instantiate<MenuStateRateUs>(constructorArgs);

                case MenuStates.Gift:
                    return container.Instantiate<MenuStateGift>(constructorArgs);

                case MenuStates.ThemeShow:
                    return container.Instantiate<MenuStateTheme>(constructorArgs);

                case MenuStates.Revive4Video:
                    return container.Instantiate<MenuStateReviveForVideo>(constructorArgs);

                case MenuStates.EarnCoins:
                    return container.Instantiate<MenuStateEarnCoins>(constructorArgs);

                case MenuStates.Tutorial:
                    return container.Instantiate<MenuStateTutorial>(constructorArgs);
            }

            // Reached only for a value that has no case above.
            Assert.That(false);
            return null;
        }
    }
}
