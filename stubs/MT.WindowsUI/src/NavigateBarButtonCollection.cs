// Stand-in for MT.WindowsUI.NavigationPane (see NavigateBarColorTable.cs).
using System.Collections;
using System.Collections.Generic;

namespace MT.WindowsUI.NavigationPane
{
    /// <summary>
    /// The ordered buttons of a NavigateBar. Adding a button puts it on the bar; removing it
    /// takes it off (and unselects it).
    /// </summary>
    public class NavigateBarButtonCollection : IEnumerable<NavigateBarButton>
    {
        private readonly List<NavigateBarButton> m_Buttons = new List<NavigateBarButton>();
        private readonly NavigateBar m_NavigateBar;

        internal NavigateBarButtonCollection(NavigateBar navigateBar)
        {
            m_NavigateBar = navigateBar;
        }

        /// <summary>Number of buttons.</summary>
        public int Count
        {
            get { return m_Buttons.Count; }
        }

        /// <summary>Button at a position.</summary>
        public NavigateBarButton this[int index]
        {
            get { return m_Buttons[index]; }
        }

        /// <summary>Adds a button at the end.</summary>
        public void Add(NavigateBarButton button)
        {
            if (button == null || m_Buttons.Contains(button)) return;
            m_Buttons.Add(button);
            m_NavigateBar.OnButtonAdded(button);
        }

        /// <summary>Adds buttons at the end, in order.</summary>
        public void AddRange(NavigateBarButton[] buttons)
        {
            foreach (NavigateBarButton button in buttons)
            {
                Add(button);
            }
        }

        /// <summary>Takes a button off the bar.</summary>
        public void Remove(NavigateBarButton button)
        {
            if (m_Buttons.Remove(button))
            {
                m_NavigateBar.OnButtonRemoved(button);
            }
        }

        /// <summary>Whether the button is on the bar.</summary>
        public bool Contains(NavigateBarButton button)
        {
            return m_Buttons.Contains(button);
        }

        /// <summary>
        /// The button whose Key equals the given key, or null.
        /// </summary>
        public NavigateBarButton FindByKey(string key)
        {
            foreach (NavigateBarButton button in m_Buttons)
            {
                if (button.Key == key) return button;
            }
            return null;
        }

        /// <summary>Enumerates the buttons in order.</summary>
        public IEnumerator<NavigateBarButton> GetEnumerator()
        {
            return m_Buttons.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
