// Stand-in for MT.WindowsUI.NavigationPane (see NavigateBarColorTable.cs).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace MT.WindowsUI.NavigationPane
{
    /// <summary>
    /// Outlook-style navigation pane: a header with the selected module's caption, the selected
    /// button's RelatedControl below it, then the module buttons stacked at the bottom, and an
    /// overflow strip with the icons of the buttons that do not fit. Selecting a button shows its
    /// RelatedControl and raises OnNavigateBarButtonSelected. The pane can collapse to a narrow
    /// strip of icons.
    /// </summary>
    public class NavigateBar : Control
    {
        #region Delegates and events

        /// <summary>Handler of OnNavigateBarButtonSelected.</summary>
        public delegate void OnNavigateBarButtonEventHandler(NavigateBarButton tNavigateBarButton);
        /// <summary>Handler of OnNavigateBarCollapseModeChanged.</summary>
        public delegate void OnNavigateBarCollapseModeChangedEventHandler(bool tIsCollaped);
        /// <summary>Handler of OnNavigateBarDisplayedButtonCountChanged.</summary>
        public delegate void OnNavigateBarDisplayedButtonCountChangedEventHandler();

        /// <summary>Raised after a button is selected (after the button's own event).</summary>
        public event OnNavigateBarButtonEventHandler OnNavigateBarButtonSelected;
        /// <summary>Raised when the pane collapses (true) or expands (false).</summary>
        public event OnNavigateBarCollapseModeChangedEventHandler OnNavigateBarCollapseModeChanged;
        /// <summary>Raised when the number of full-width buttons changes.</summary>
        public event OnNavigateBarDisplayedButtonCountChangedEventHandler OnNavigateBarDisplayedButtonCountChanged;

        #endregion

        #region Fields

        /// <summary>Height of the caption header.</summary>
        private const int HEADERHEIGHT = 26;
        /// <summary>Width of one icon in the overflow strip.</summary>
        private const int OVERFLOWICONWIDTH = 26;

        private readonly NavigateBarButtonCollection m_NavigateBarButtons;
        private readonly NavigateBarLayoutEngine m_LayoutEngine = new NavigateBarLayoutEngine();
        private NavigateBarColorTable m_NavigateBarColorTable = NavigateBarColorTable.SystemColor;
        private NavigateBarButton m_SelectedButton;
        private bool m_AlwaysUseSystemColors;
        private bool m_IsShowCollapsibleScreen = true;
        private bool m_IsCollapsed;
        private int m_CollapsibleWidth = 46;
        private int m_ExpandedWidth;
        private int m_DisplayedButtonCount = int.MaxValue;
        private int m_NavigateBarDisplayedButtonCount = int.MaxValue;
        private int m_NavigateBarButtonHeight = 32;
        private int m_OverFlowPanelHeight = 28;
        /// <summary>Buttons laid out full width by the last layout.</summary>
        private readonly List<NavigateBarButton> m_Displayed = new List<NavigateBarButton>();
        /// <summary>Buttons whose icons sit in the overflow strip after the last layout.</summary>
        private readonly List<NavigateBarButton> m_Overflow = new List<NavigateBarButton>();

        #endregion

        /// <summary>
        /// Builds an empty pane.
        /// </summary>
        public NavigateBar()
        {
            m_NavigateBarButtons = new NavigateBarButtonCollection(this);
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        #region Properties

        /// <summary>Whether the system palette is used whatever NavigateBarColorTable says.</summary>
        [DefaultValue(false)]
        public bool AlwaysUseSystemColors
        {
            get { return m_AlwaysUseSystemColors; }
            set { m_AlwaysUseSystemColors = value; InvalidateAll(); }
        }

        /// <summary>Width of the collapsed pane.</summary>
        [DefaultValue(46)]
        public int CollapsibleWidth
        {
            get { return m_CollapsibleWidth; }
            set { m_CollapsibleWidth = value; }
        }

        /// <summary>Whether the header offers the collapse arrow.</summary>
        [DefaultValue(true)]
        public bool IsShowCollapsibleScreen
        {
            get { return m_IsShowCollapsibleScreen; }
            set { m_IsShowCollapsibleScreen = value; Invalidate(); }
        }

        /// <summary>Whether the pane is collapsed.</summary>
        [Browsable(false)]
        public bool IsCollapsed
        {
            get { return m_IsCollapsed; }
        }

        /// <summary>How many buttons are wanted full width; the rest go to the overflow strip.</summary>
        public int DisplayedButtonCount
        {
            get { return m_DisplayedButtonCount; }
            set
            {
                if (value < 0) value = 0;
                if (m_DisplayedButtonCount == value) return;
                m_DisplayedButtonCount = value;
                PerformLayout();
                if (OnNavigateBarDisplayedButtonCountChanged != null)
                {
                    OnNavigateBarDisplayedButtonCountChanged();
                }
            }
        }

        /// <summary>Upper limit of full-width buttons set by the program.</summary>
        public int NavigateBarDisplayedButtonCount
        {
            get { return m_NavigateBarDisplayedButtonCount; }
            set
            {
                m_NavigateBarDisplayedButtonCount = value < 0 ? 0 : value;
                PerformLayout();
            }
        }

        /// <summary>Height of each full-width button.</summary>
        [DefaultValue(32)]
        public int NavigateBarButtonHeight
        {
            get { return m_NavigateBarButtonHeight; }
            set { m_NavigateBarButtonHeight = value < 1 ? 1 : value; PerformLayout(); }
        }

        /// <summary>Height of the overflow strip at the bottom.</summary>
        [DefaultValue(28)]
        public int OverFlowPanelHeight
        {
            get { return m_OverFlowPanelHeight; }
            set { m_OverFlowPanelHeight = value < 0 ? 0 : value; PerformLayout(); }
        }

        /// <summary>The pane's buttons, in order from top to bottom.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NavigateBarButtonCollection NavigateBarButtons
        {
            get { return m_NavigateBarButtons; }
        }

        /// <summary>Colours of the pane.</summary>
        public NavigateBarColorTable NavigateBarColorTable
        {
            get { return m_NavigateBarColorTable; }
            set { m_NavigateBarColorTable = value ?? NavigateBarColorTable.SystemColor; InvalidateAll(); }
        }

        /// <summary>
        /// The selected button. Setting another button selects it (showing its RelatedControl and
        /// raising the selection events); setting the selected one again does nothing.
        /// </summary>
        [Browsable(false)]
        public NavigateBarButton SelectedButton
        {
            get { return m_SelectedButton; }
            set { SelectButton(value, false); }
        }

        /// <summary>The colours in use.</summary>
        internal NavigateBarColorTable CurrentColorTable
        {
            get { return m_AlwaysUseSystemColors ? NavigateBarColorTable.SystemColor : m_NavigateBarColorTable; }
        }

        /// <summary>Lays the pane out with NavigateBarLayoutEngine.</summary>
        public override LayoutEngine LayoutEngine
        {
            get { return m_LayoutEngine; }
        }

        #endregion

        #region Selection

        /// <summary>
        /// Selects a button: unselects and hides the previous one's RelatedControl, shows the new
        /// one's, then raises the button's OnNavigateBarButtonSelected and the pane's
        /// OnNavigateBarButtonSelected. A click (force) raises them even for the selected button.
        /// </summary>
        internal void SelectButton(NavigateBarButton button, bool force)
        {
            if (button != null && !m_NavigateBarButtons.Contains(button)) return;
            if (button == m_SelectedButton && !force) return;

            NavigateBarButton old = m_SelectedButton;
            if (old != null && old != button)
            {
                old.IsSelected = false;
                if (old.RelatedControl != null && (button == null || old.RelatedControl != button.RelatedControl))
                {
                    old.RelatedControl.Visible = false;
                }
            }
            m_SelectedButton = button;
            if (button == null)
            {
                PerformLayout();
                Invalidate();
                return;
            }
            button.IsSelected = true;
            ShowRelatedControl(button);
            Invalidate();

            button.RaiseSelected();
            if (OnNavigateBarButtonSelected != null)
            {
                OnNavigateBarButtonSelected(button);
            }
        }

        /// <summary>
        /// Puts the selected button's RelatedControl on the pane and lays it out.
        /// </summary>
        private void ShowRelatedControl(NavigateBarButton button)
        {
            Control related = button.RelatedControl;
            if (related != null)
            {
                if (!Controls.Contains(related))
                {
                    Controls.Add(related);
                }
                related.Dock = DockStyle.None;
                related.Visible = !m_IsCollapsed;
            }
            PerformLayout();
        }

        /// <summary>
        /// Called by a button when its RelatedControl changes.
        /// </summary>
        internal void OnRelatedControlChanged(NavigateBarButton button, Control old)
        {
            if (old != null && old != button.RelatedControl && Controls.Contains(old))
            {
                Controls.Remove(old);
            }
            if (button == m_SelectedButton)
            {
                ShowRelatedControl(button);
            }
        }

        /// <summary>
        /// Called by the collection when a button joins.
        /// </summary>
        internal void OnButtonAdded(NavigateBarButton button)
        {
            button.m_NavigateBar = this;
            if (!Controls.Contains(button))
            {
                Controls.Add(button);
            }
            PerformLayout();
        }

        /// <summary>
        /// Called by the collection when a button leaves; a selected button is unselected.
        /// </summary>
        internal void OnButtonRemoved(NavigateBarButton button)
        {
            if (button == m_SelectedButton)
            {
                SelectButton(null, false);
                button.IsSelected = false;
            }
            if (button.RelatedControl != null && Controls.Contains(button.RelatedControl))
            {
                Controls.Remove(button.RelatedControl);
            }
            if (Controls.Contains(button))
            {
                Controls.Remove(button);
            }
            button.m_NavigateBar = null;
            PerformLayout();
        }

        /// <summary>
        /// Whether the button was laid out full width.
        /// </summary>
        internal bool IsButtonDisplayed(NavigateBarButton button)
        {
            return m_Displayed.Contains(button);
        }

        #endregion

        #region Collapse

        /// <summary>
        /// Collapses the pane to CollapsibleWidth or expands it to its former width.
        /// </summary>
        public void SetCollapsed(bool collapsed)
        {
            if (collapsed == m_IsCollapsed) return;
            if (collapsed)
            {
                m_ExpandedWidth = Width;
                m_IsCollapsed = true;
                Width = m_CollapsibleWidth;
            }
            else
            {
                m_IsCollapsed = false;
                Width = m_ExpandedWidth > m_CollapsibleWidth ? m_ExpandedWidth : Width;
            }
            if (m_SelectedButton != null && m_SelectedButton.RelatedControl != null)
            {
                m_SelectedButton.RelatedControl.Visible = !m_IsCollapsed;
            }
            PerformLayout();
            InvalidateAll();
            if (OnNavigateBarCollapseModeChanged != null)
            {
                OnNavigateBarCollapseModeChanged(m_IsCollapsed);
            }
        }

        /// <summary>The collapse arrow's area in the header.</summary>
        private Rectangle CollapseGlyphRectangle
        {
            get { return new Rectangle(Width - 22, (HEADERHEIGHT - 16) / 2, 16, 16); }
        }

        #endregion

        #region Layout

        /// <summary>
        /// Places the header space, the RelatedControl, the full-width buttons and the overflow
        /// strip. Buttons that do not fit, or lie beyond DisplayedButtonCount, are hidden and
        /// shown as icons in the overflow strip.
        /// </summary>
        internal void ArrangeChildren()
        {
            int buttonHeight = m_NavigateBarButtonHeight;
            int overflowTop = Height - m_OverFlowPanelHeight;
            int room = Math.Max(0, overflowTop - HEADERHEIGHT);
            int wanted = Math.Min(Math.Min(m_DisplayedButtonCount, m_NavigateBarDisplayedButtonCount), m_NavigateBarButtons.Count);
            int shown = Math.Max(0, Math.Min(wanted, room / buttonHeight));

            m_Displayed.Clear();
            m_Overflow.Clear();
            int top = overflowTop - shown * buttonHeight;
            int index = 0;
            foreach (NavigateBarButton button in m_NavigateBarButtons)
            {
                if (index < shown)
                {
                    m_Displayed.Add(button);
                    button.Bounds = new Rectangle(0, top + index * buttonHeight, Width, buttonHeight);
                    if (!button.Visible) button.Visible = true;
                }
                else
                {
                    m_Overflow.Add(button);
                    if (button.Visible) button.Visible = false;
                }
                index++;
            }

            if (m_SelectedButton != null && m_SelectedButton.RelatedControl != null)
            {
                m_SelectedButton.RelatedControl.Bounds = new Rectangle(1, HEADERHEIGHT, Math.Max(0, Width - 2), Math.Max(0, top - HEADERHEIGHT));
            }
            Invalidate();
        }

        /// <summary>
        /// Layout engine that hands the pane's layout to ArrangeChildren.
        /// </summary>
        private class NavigateBarLayoutEngine : LayoutEngine
        {
            public override bool Layout(object container, LayoutEventArgs layoutEventArgs)
            {
                ((NavigateBar)container).ArrangeChildren();
                return false;
            }
        }

        #endregion

        #region Mouse and painting

        /// <summary>
        /// A click on the collapse arrow toggles the pane; a click on an overflow icon selects
        /// that button.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            if (m_IsShowCollapsibleScreen && CollapseGlyphRectangle.Contains(e.Location))
            {
                SetCollapsed(!m_IsCollapsed);
                return;
            }
            NavigateBarButton button = OverflowButtonAt(e.Location);
            if (button != null)
            {
                SelectButton(button, true);
            }
        }

        /// <summary>
        /// The overflow button whose icon is under the point, or null. Icons are placed from the
        /// right edge leftwards in button order.
        /// </summary>
        private NavigateBarButton OverflowButtonAt(Point point)
        {
            int overflowTop = Height - m_OverFlowPanelHeight;
            if (point.Y < overflowTop) return null;
            for (int i = 0; i < m_Overflow.Count; i++)
            {
                Rectangle rect = OverflowIconRectangle(i);
                if (rect.Contains(point)) return m_Overflow[i];
            }
            return null;
        }

        /// <summary>Area of the i-th overflow icon.</summary>
        private Rectangle OverflowIconRectangle(int i)
        {
            int overflowTop = Height - m_OverFlowPanelHeight;
            return new Rectangle(Width - (m_Overflow.Count - i) * OVERFLOWICONWIDTH - 4, overflowTop, OVERFLOWICONWIDTH, m_OverFlowPanelHeight);
        }

        /// <summary>
        /// Paints the header with the selected caption and the collapse arrow, the overflow strip
        /// with its icons, and the border.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Width <= 0 || Height <= 0) return;
            Graphics g = e.Graphics;
            NavigateBarColorTable table = CurrentColorTable;
            Rectangle header = new Rectangle(0, 0, Width, HEADERHEIGHT);
            using (LinearGradientBrush brush = new LinearGradientBrush(header, table.ButtonNormalBegin, table.ButtonNormalEnd, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, header);
            }
            if (m_SelectedButton != null)
            {
                string caption = m_SelectedButton.CaptionDescription.Length > 0 ? m_SelectedButton.CaptionDescription : m_SelectedButton.Caption;
                using (Font font = new Font(Font, FontStyle.Bold))
                using (SolidBrush textBrush = new SolidBrush(table.Text))
                {
                    if (!m_IsCollapsed)
                    {
                        TextRenderer.DrawText(g, caption, font, new Rectangle(6, 0, Width - 34, HEADERHEIGHT), table.Text,
                            TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                    }
                    else if (m_SelectedButton.IsShowCollapseScreenCaption)
                    {
                        // Collapsed, the caption runs top to bottom in the strip above the buttons.
                        using (StringFormat format = new StringFormat(StringFormatFlags.DirectionVertical))
                        {
                            g.DrawString(m_SelectedButton.Caption, font, textBrush, new RectangleF(4, HEADERHEIGHT + 6, Width - 8, Height - HEADERHEIGHT - 12), format);
                        }
                    }
                }
            }
            if (m_IsShowCollapsibleScreen)
            {
                Rectangle glyph = CollapseGlyphRectangle;
                int cx = glyph.X + glyph.Width / 2, cy = glyph.Y + glyph.Height / 2;
                // Points left to collapse, right to expand.
                Point[] arrow = m_IsCollapsed
                    ? new Point[] { new Point(cx - 3, cy - 5), new Point(cx + 3, cy), new Point(cx - 3, cy + 5) }
                    : new Point[] { new Point(cx + 3, cy - 5), new Point(cx - 3, cy), new Point(cx + 3, cy + 5) };
                using (SolidBrush brush = new SolidBrush(table.Text))
                {
                    g.FillPolygon(brush, arrow);
                }
            }

            if (m_OverFlowPanelHeight > 0)
            {
                Rectangle overflow = new Rectangle(0, Height - m_OverFlowPanelHeight, Width, m_OverFlowPanelHeight);
                using (LinearGradientBrush brush = new LinearGradientBrush(overflow, table.ButtonNormalBegin, table.ButtonNormalEnd, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(brush, overflow);
                }
                for (int i = 0; i < m_Overflow.Count; i++)
                {
                    Rectangle rect = OverflowIconRectangle(i);
                    if (m_Overflow[i].IsSelected)
                    {
                        using (LinearGradientBrush brush = new LinearGradientBrush(rect, table.ButtonSelectedBegin, table.ButtonSelectedEnd, LinearGradientMode.Vertical))
                        {
                            g.FillRectangle(brush, rect);
                        }
                    }
                    Image image = m_Overflow[i].CurrentImage;
                    if (image != null)
                    {
                        int size = Math.Min(16, rect.Height - 4);
                        g.DrawImage(image, new Rectangle(rect.X + (rect.Width - size) / 2, rect.Y + (rect.Height - size) / 2, size, size));
                    }
                }
            }
            using (Pen pen = new Pen(table.Border))
            {
                g.DrawLine(pen, 0, HEADERHEIGHT - 1, Width, HEADERHEIGHT - 1);
                g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }

        /// <summary>Repaints the pane and its buttons.</summary>
        private void InvalidateAll()
        {
            Invalidate();
            foreach (NavigateBarButton button in m_NavigateBarButtons)
            {
                button.Invalidate();
            }
        }

        #endregion
    }
}
