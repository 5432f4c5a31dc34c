using UnityEngine;

namespace QuickGolf
{
    public class MenuTheme
    {
        private Transform item;

        public enum States { Active, Select, NeedCoins }

        public string Name => item.name;
        public States State { get; private set; }

        public MenuTheme(Transform item)
        {
            this.item = item;
        }

        public void ChangeState(States state)
        {
            State = state;
            // The item's children stand for the States, in their order.
            for (int i = 0; i < item.childCount; i++)
            {
                item.GetChild(i).gameObject.SetActive(i == (int)state);
            }
        }
    }
}
