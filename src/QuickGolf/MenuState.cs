/*
 * Base class for menu states, holding the shared MenuHandler; subclasses must implement Start,
 * while Update and Stop default to doing nothing.
 */
using UnityEngine;

namespace QuickGolf
{
    public abstract class MenuState
    {
        protected MenuHandler menuHandler;

        public MenuState(MenuHandler menuHandler)
        {
            this.menuHandler = menuHandler;
        }

        public virtual void StartWithCoroutine() { }

        public abstract void Start();

        public virtual void Update() { }

        public virtual void Stop() { }
    }
}
