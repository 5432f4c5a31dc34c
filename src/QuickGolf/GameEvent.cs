/*
 * Static game-wide event hooks, grouped into regions by what triggers them. Each starts as an
 * empty lambda, so invoking one with no subscribers does nothing instead of throwing.
 */
using System;

namespace QuickGolf
{
    public class GameEvent
    {
        #region HitDependent
        public static Action<bool> OnLevelComplete = (isGroundTouch) => { };
        public static Action OnGameOverFromClose = () => { };
        #endregion

        #region TimerDependent
        public static Action OnOutOfBounds = () => { };
        public static Action OnTimeUp = () => { };
        #endregion

        #region SetSpotDependent
        public static Action OnNewSpot = () => { };
        #endregion

        #region GameCtrl Dependent
        public static Action<bool> OnRestartLevel = (isReActiveCoin) => { };
        public static Action OnRestartGame = () => { };
        #endregion
    }
}
