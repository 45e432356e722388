using System.Collections.Generic;
using System.Windows.Forms;
using MT.WindowsUI.NavigationPane;
using Xunit;

namespace Tests.CommonUI
{
    /// <summary>
    /// The navigation pane shows the selected button's related control and reports the selection,
    /// the way NSuiteFormEx switches modules.
    /// </summary>
    public class NavigateBarTests
    {
        private NavigateBar m_Bar;
        private NavigateBarButton m_Contacts;
        private NavigateBarButton m_Calls;
        private readonly List<string> m_Events = new List<string>();

        public NavigateBarTests()
        {
            m_Bar = new NavigateBar();
            m_Bar.Size = new System.Drawing.Size(200, 400);
            m_Contacts = new NavigateBarButton { Name = "NBButtonLinkman", Key = "NBButtonLinkman", Caption = "联系人" };
            m_Calls = new NavigateBarButton { Name = "NBButtonHistory", Key = "NBButtonHistory", Caption = "通话记录" };
            m_Bar.NavigateBarButtons.AddRange(new NavigateBarButton[] { m_Contacts, m_Calls });
            m_Contacts.RelatedControl = new TreeView();
            m_Calls.RelatedControl = new ListBox();
            m_Contacts.OnNavigateBarButtonSelected += e => m_Events.Add("button " + e.NavigateBarButton.Name);
            m_Calls.OnNavigateBarButtonSelected += e => m_Events.Add("button " + e.NavigateBarButton.Name);
            m_Bar.OnNavigateBarButtonSelected += b => m_Events.Add("bar " + m_Bar.SelectedButton.Name);
        }

        [Fact]
        public void ClickingAButtonShowsItsRelatedControlAndHidesTheOther()
        {
            m_Contacts.PerformClick();
            m_Calls.PerformClick();

            Assert.Same(m_Calls, m_Bar.SelectedButton);
            Assert.True(m_Calls.IsSelected);
            Assert.False(m_Contacts.IsSelected);
            Assert.Same(m_Bar, m_Calls.RelatedControl.Parent);
            Assert.True(m_Calls.RelatedControl.Visible);
            Assert.False(m_Contacts.RelatedControl.Visible);
            Assert.Equal(new[] { "button NBButtonLinkman", "bar NBButtonLinkman", "button NBButtonHistory", "bar NBButtonHistory" }, m_Events);
        }

        [Fact]
        public void AClickReselectsButSettingTheSameSelectedButtonDoesNot()
        {
            m_Bar.SelectedButton = m_Contacts;
            m_Bar.SelectedButton = m_Contacts;
            Assert.Equal(2, m_Events.Count);

            m_Contacts.PerformClick();
            Assert.Equal(4, m_Events.Count);
        }

        [Fact]
        public void FindByKeyFindsOnlyButtonsOnTheBar()
        {
            Assert.Same(m_Calls, m_Bar.NavigateBarButtons.FindByKey("NBButtonHistory"));
            Assert.Null(m_Bar.NavigateBarButtons.FindByKey("NBButtonReport"));

            m_Bar.NavigateBarButtons.Remove(m_Calls);
            Assert.Null(m_Bar.NavigateBarButtons.FindByKey("NBButtonHistory"));
        }

        [Fact]
        public void RemovingTheSelectedButtonClearsTheSelectionAndItsRelatedControl()
        {
            m_Calls.PerformClick();
            m_Bar.NavigateBarButtons.Remove(m_Calls);

            Assert.Null(m_Bar.SelectedButton);
            Assert.False(m_Bar.Controls.Contains(m_Calls));
            Assert.False(m_Bar.Controls.Contains(m_Calls.RelatedControl));
        }

        [Fact]
        public void ButtonsBeyondTheDisplayedCountMoveToTheOverflowStrip()
        {
            m_Bar.DisplayedButtonCount = 1;
            m_Bar.PerformLayout();

            Assert.True(m_Contacts.IsDisplayed);
            Assert.False(m_Calls.IsDisplayed);
            Assert.False(m_Calls.Visible);
        }
    }
}
