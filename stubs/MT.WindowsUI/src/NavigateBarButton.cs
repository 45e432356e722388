// Stand-in for MT.WindowsUI.NavigationPane (see NavigateBarColorTable.cs).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MT.WindowsUI.NavigationPane
{
    /// <summary>
    /// One module button of a NavigateBar. Clicking it selects it: the bar then shows its
    /// RelatedControl and raises the selection events.
    /// </summary>
    public class NavigateBarButton : Control
    {
        /// <summary>
        /// Handler of OnNavigateBarButtonSelected.
        /// </summary>
        public delegate void OnNavigateBarButtonSelectedEventHandler(NavigateBarButtonEventArgs e);

        /// <summary>
        /// Raised each time this button is selected.
        /// </summary>
        public event OnNavigateBarButtonSelectedEventHandler OnNavigateBarButtonSelected;

        #region Fields

        private string m_Caption = string.Empty;
        private string m_CaptionDescription = string.Empty;
        private string m_Key = string.Empty;
        private Image m_Image;
        private Image m_MouseOverImage;
        private Image m_SelectedImage;
        private bool m_IsSelected;
        private bool m_IsMouseOver;
        private bool m_IsShowCollapseScreenCaption;
        private Control m_RelatedControl;
        private ToolTip m_ToolTip;
        private string m_ToolTipText = string.Empty;
        internal NavigateBar m_NavigateBar;

        #endregion

        /// <summary>
        /// Builds an unselected button.
        /// </summary>
        public NavigateBarButton()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint
                | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        #region Properties

        /// <summary>Text on the button.</summary>
        public string Caption
        {
            get { return m_Caption; }
            set { m_Caption = value ?? string.Empty; Invalidate(); if (m_NavigateBar != null) m_NavigateBar.Invalidate(); }
        }

        /// <summary>Text in the bar's header while this button is selected.</summary>
        public string CaptionDescription
        {
            get { return m_CaptionDescription; }
            set { m_CaptionDescription = value ?? string.Empty; if (m_NavigateBar != null) m_NavigateBar.Invalidate(); }
        }

        /// <summary>Key by which NavigateBarButtons.FindByKey finds the button.</summary>
        public string Key
        {
            get { return m_Key; }
            set { m_Key = value ?? string.Empty; }
        }

        /// <summary>Icon in the normal state.</summary>
        public Image Image
        {
            get { return m_Image; }
            set { m_Image = value; Invalidate(); }
        }

        /// <summary>Icon under the mouse.</summary>
        public Image MouseOverImage
        {
            get { return m_MouseOverImage; }
            set { m_MouseOverImage = value; Invalidate(); }
        }

        /// <summary>Icon while selected.</summary>
        public Image SelectedImage
        {
            get { return m_SelectedImage; }
            set { m_SelectedImage = value; Invalidate(); }
        }

        /// <summary>Whether this is the bar's selected button; the bar keeps it up to date.</summary>
        [DefaultValue(false)]
        public bool IsSelected
        {
            get { return m_IsSelected; }
            set { m_IsSelected = value; Invalidate(); }
        }

        /// <summary>Whether the caption stays in the header when the bar is collapsed.</summary>
        [DefaultValue(false)]
        public bool IsShowCollapseScreenCaption
        {
            get { return m_IsShowCollapseScreenCaption; }
            set { m_IsShowCollapseScreenCaption = value; }
        }

        /// <summary>
        /// Whether the button is shown as a full-width button; false when it sits in the overflow
        /// strip or is not on a bar.
        /// </summary>
        [Browsable(false)]
        public bool IsDisplayed
        {
            get { return m_NavigateBar != null && m_NavigateBar.IsButtonDisplayed(this); }
        }

        /// <summary>The control the bar shows above its buttons while this button is selected.</summary>
        [Browsable(false)]
        public Control RelatedControl
        {
            get { return m_RelatedControl; }
            set
            {
                Control old = m_RelatedControl;
                m_RelatedControl = value;
                if (m_NavigateBar != null)
                {
                    m_NavigateBar.OnRelatedControlChanged(this, old);
                }
            }
        }

        /// <summary>Tool tip text of the button.</summary>
        public string ToolTipText
        {
            get { return m_ToolTipText; }
            set
            {
                m_ToolTipText = value ?? string.Empty;
                if (m_ToolTip == null)
                {
                    m_ToolTip = new ToolTip();
                }
                m_ToolTip.SetToolTip(this, m_ToolTipText);
            }
        }

        #endregion

        #region Selection

        /// <summary>
        /// Selects the button as a click does.
        /// </summary>
        public void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }

        /// <summary>
        /// A click selects the button.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (m_NavigateBar != null)
            {
                m_NavigateBar.SelectButton(this, true);
            }
            else
            {
                IsSelected = true;
                RaiseSelected();
            }
        }

        /// <summary>
        /// Raises OnNavigateBarButtonSelected.
        /// </summary>
        internal void RaiseSelected()
        {
            if (OnNavigateBarButtonSelected != null)
            {
                OnNavigateBarButtonSelected(new NavigateBarButtonEventArgs(this));
            }
        }

        #endregion

        #region Painting

        /// <summary>Tracks the mouse for the hover look.</summary>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            m_IsMouseOver = true;
            Invalidate();
        }

        /// <summary>Tracks the mouse for the hover look.</summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            m_IsMouseOver = false;
            Invalidate();
        }

        /// <summary>
        /// The image that fits the state: selected, then mouse-over, then normal.
        /// </summary>
        internal Image CurrentImage
        {
            get
            {
                if (m_IsSelected && m_SelectedImage != null) return m_SelectedImage;
                if (m_IsMouseOver && m_MouseOverImage != null) return m_MouseOverImage;
                return m_Image;
            }
        }

        /// <summary>
        /// Draws the gradient of the state, the icon and, unless the bar is collapsed, the caption.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            NavigateBarColorTable table = m_NavigateBar != null ? m_NavigateBar.CurrentColorTable : NavigateBarColorTable.SystemColor;
            Color begin = m_IsSelected ? table.ButtonSelectedBegin : (m_IsMouseOver ? table.ButtonMouseOverBegin : table.ButtonNormalBegin);
            Color end = m_IsSelected ? table.ButtonSelectedEnd : (m_IsMouseOver ? table.ButtonMouseOverEnd : table.ButtonNormalEnd);
            Rectangle rect = ClientRectangle;
            if (rect.Width <= 0 || rect.Height <= 0) return;
            Graphics g = e.Graphics;
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, begin, end, LinearGradientMode.Vertical))
            {
                g.FillRectangle(brush, rect);
            }
            using (Pen pen = new Pen(table.Border))
            {
                g.DrawLine(pen, 0, 0, rect.Width, 0);
            }

            bool collapsed = m_NavigateBar != null && m_NavigateBar.IsCollapsed;
            int iconSize = Math.Min(24, rect.Height - 8);
            Image image = CurrentImage;
            int textLeft = 8;
            if (image != null && iconSize > 0)
            {
                int x = collapsed ? (rect.Width - iconSize) / 2 : 8;
                g.DrawImage(image, new Rectangle(x, (rect.Height - iconSize) / 2, iconSize, iconSize));
                textLeft = x + iconSize + 6;
            }
            if (!collapsed)
            {
                using (Font font = new Font(Font, FontStyle.Bold))
                {
                    TextRenderer.DrawText(g, m_Caption, font, new Rectangle(textLeft, 0, rect.Width - textLeft - 4, rect.Height),
                        table.Text, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
                }
            }
        }

        #endregion
    }
}
