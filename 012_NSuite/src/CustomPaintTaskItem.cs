using System;
using System.Drawing;
using System.Windows.Forms;
using ElraTra.Control.Component;

namespace NSuite
{
    /// <summary>
    /// One row of a painted task or people list: a check box followed by a single line of text.
    /// Clicking the box toggles it and raises CheckBoxClicked; clicking the text raises TextClick.
    /// A ticked row can be drawn struck through, the text can turn blue under the mouse, and a
    /// light line can close the row at the bottom.
    /// </summary>
    public class CustomPaintTaskItem : CustomPaintComponentBase, IDispatch
    {
        #region 变量

        /// <summary>
        /// Row height used when none is given, and the row pitch of SelectPeoplePanelControl.
        /// </summary>
        public const float DefaultTaskItemHeight = 24f;

        /// <summary>
        /// Gap between the check box and the text, and the left inset of the check box.
        /// </summary>
        private const float ItemMargin = 4f;

        private static readonly Color HoverTextColor = Color.FromArgb(0, 102, 204);
        private static readonly Color BottomLineColor = Color.FromArgb(225, 225, 225);

        private CustomPaintCheckBox m_CheckBox;
        private TextSingleLineCustomItem m_TextItem;
        private MouseMoveEventDispatcher m_Dispatcher;
        private Font m_NormalFont;
        private Font m_CheckedFont;
        private Color m_TextColor = Color.Black;
        private bool m_IsCheckedChangeFont = true;
        private bool m_IsTextColorChangeWhenMouseHover = true;
        private bool m_IsDrawBottomLine;

        #endregion

        #region 事件

        /// <summary>
        /// Raised after the check box was clicked and has toggled.
        /// </summary>
        public event EventHandler CheckBoxClicked;

        /// <summary>
        /// Raised when the text of the row is clicked.
        /// </summary>
        public event EventHandler TextClick;

        #endregion

        #region 构造函数

        /// <summary>
        /// A row of the default height.
        /// </summary>
        public CustomPaintTaskItem()
            : this(DefaultTaskItemHeight)
        {
        }

        /// <summary>
        /// A row of the given height.
        /// </summary>
        /// <param name="height">Row height in pixels.</param>
        public CustomPaintTaskItem(float height)
        {
            size = new SizeF(200, height);

            m_CheckBox = new CustomPaintCheckBox();
            m_CheckBox.ClickToChangeCheckStatus += new EventHandler(CheckBox_ClickToChangeCheckStatus);
            base.AddChild(m_CheckBox);

            m_TextItem = new TextSingleLineCustomItem();
            m_TextItem.IsAutoWidth = false;
            m_NormalFont = m_TextItem.TextFont;
            m_CheckedFont = new Font(m_NormalFont, FontStyle.Strikeout);
            m_TextItem.Click += new EventHandler(TextItem_Click);
            base.AddChild(m_TextItem);

            m_Dispatcher = new MouseMoveEventDispatcher(this);
            Arrange();
        }

        #endregion

        #region 属性

        /// <summary>
        /// Whether the check box is ticked.
        /// </summary>
        public bool IsChecked
        {
            get { return m_CheckBox.IsChecked; }
            set
            {
                m_CheckBox.IsChecked = value;
                UpdateTextStyle();
            }
        }

        /// <summary>
        /// Whether a ticked row draws its text struck through (on by default).
        /// </summary>
        public bool IsCheckedChangeFont
        {
            get { return m_IsCheckedChangeFont; }
            set
            {
                m_IsCheckedChangeFont = value;
                UpdateTextStyle();
            }
        }

        /// <summary>
        /// Whether the text turns blue while the mouse is over the row (on by default).
        /// </summary>
        public bool IsTextColorChangeWhenMouseHover
        {
            get { return m_IsTextColorChangeWhenMouseHover; }
            set { m_IsTextColorChangeWhenMouseHover = value; }
        }

        /// <summary>
        /// Whether a light line is drawn along the bottom of the row.
        /// </summary>
        public bool IsDrawBottomLine
        {
            get { return m_IsDrawBottomLine; }
            set { m_IsDrawBottomLine = value; }
        }

        /// <summary>
        /// The text shown after the check box.
        /// </summary>
        public string Text
        {
            get { return m_TextItem.Text; }
            set { m_TextItem.Text = value; }
        }

        /// <summary>
        /// The colour of the text when the mouse is not over it.
        /// </summary>
        public Color TextColor
        {
            get { return m_TextColor; }
            set
            {
                m_TextColor = value;
                m_TextItem.ForeColor = value;
            }
        }

        /// <summary>
        /// The row's background, passed on to the check box and the text.
        /// </summary>
        public override Color BackgroundColor
        {
            get { return base.BackgroundColor; }
            set
            {
                base.BackgroundColor = value;
                m_CheckBox.BackgroundColor = value;
                m_TextItem.BackgroundColor = value;
            }
        }

        #endregion

        #region CustomPaintComponentBase重载

        /// <summary>
        /// Places the check box at the left, centred vertically, and gives the text the rest of
        /// the row.
        /// </summary>
        public override void Arrange()
        {
            float boxTop = (Height - CustomPaintCheckBox.CheckBoxSize) / 2;
            m_CheckBox.Location = new PointF(ItemMargin, boxTop < 0 ? 0 : boxTop);
            float textLeft = m_CheckBox.Right + ItemMargin;
            float textWidth = Width - textLeft;
            m_TextItem.Location = new PointF(textLeft, 0);
            m_TextItem.Size = new SizeF(textWidth < 0 ? 0 : textWidth, Height);
        }

        public override bool OnDraw(Graphics g)
        {
            if (hidden)
                return true;
            base.OnDraw(g);
            if (m_IsDrawBottomLine)
            {
                using (Pen pen = new Pen(BottomLineColor))
                {
                    g.DrawLine(pen, AbsLeft, AbsBottom - 1, AbsRight, AbsBottom - 1);
                }
            }
            return true;
        }

        public override void OnPaint(PaintEventArgs e)
        {
            if (!InPaintArea(e.ClipRectangle))
                return;
            OnDraw(e.Graphics);
            foreach (CustomPaintComponentBase child in childrenList)
                child.OnPaint(e);
        }

        public override bool OnMouseEnter(EventArgs e)
        {
            if (m_IsTextColorChangeWhenMouseHover)
            {
                m_TextItem.ForeColor = HoverTextColor;
                Invalidate();
            }
            return base.OnMouseEnter(e);
        }

        public override bool OnMouseMove(MouseEventArgs e)
        {
            m_Dispatcher.OnMouseMoveDispatch(e);
            return base.OnMouseMove(e);
        }

        public override bool OnMouseLeave(EventArgs e)
        {
            m_Dispatcher.OnMouseLeaveDispatch(e);
            if (m_TextItem.ForeColor != m_TextColor)
            {
                m_TextItem.ForeColor = m_TextColor;
                Invalidate();
            }
            return base.OnMouseLeave(e);
        }

        public override void Dispose()
        {
            base.Dispose();
            m_CheckedFont.Dispose();
        }

        #endregion

        #region 私有方法

        private void UpdateTextStyle()
        {
            m_TextItem.TextFont = (m_IsCheckedChangeFont && m_CheckBox.IsChecked) ? m_CheckedFont : m_NormalFont;
            Invalidate();
        }

        private void CheckBox_ClickToChangeCheckStatus(object sender, EventArgs e)
        {
            UpdateTextStyle();
            if (CheckBoxClicked != null)
                CheckBoxClicked(this, e);
        }

        private void TextItem_Click(object sender, EventArgs e)
        {
            if (TextClick != null)
                TextClick(this, e);
        }

        #endregion
    }
}
