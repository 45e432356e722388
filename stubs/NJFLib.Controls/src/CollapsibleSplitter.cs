// Stand-in for the outside NJFLib.Controls library: CollapsibleSplitter, a Splitter with a grip in
// its middle that hides and shows the control beside it (ControlToHide).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace NJFLib.Controls
{
    /// <summary>
    /// How the grip is drawn. Mozilla: a lighter band with an arrow at each end and a row of dots.
    /// </summary>
    public enum VisualStyles
    {
        Mozilla
    }

    /// <summary>
    /// Splitter that collapses ControlToHide when its grip is clicked and brings it back on the next
    /// click. Outside the grip it drags like a Splitter while the control is shown.
    /// </summary>
    public class CollapsibleSplitter : Splitter
    {
        #region 字段
        private const int GripLength = 115;

        private Control m_ControlToHide;
        private bool m_UseAnimations;
        private int m_AnimationDelay = 20;
        private int m_AnimationStep = 20;
        private Border3DStyle m_BorderStyle3D = Border3DStyle.Flat;
        private bool m_ExpandParentForm;
        private VisualStyles m_VisualStyle = VisualStyles.Mozilla;
        private bool m_HotGrip;
        #endregion

        #region 属性
        [DefaultValue(null)]
        public Control ControlToHide
        {
            get { return m_ControlToHide; }
            set { m_ControlToHide = value; Invalidate(); }
        }

        [Browsable(false)]
        public bool IsCollapsed
        {
            get { return m_ControlToHide != null && !m_ControlToHide.Visible; }
        }

        /// <summary>
        /// When set, the form grows and shrinks by the size of ControlToHide as it is shown and
        /// hidden, so the rest of the form keeps its size.
        /// </summary>
        public bool ExpandParentForm
        {
            get { return m_ExpandParentForm; }
            set { m_ExpandParentForm = value; }
        }

        public Border3DStyle BorderStyle3D
        {
            get { return m_BorderStyle3D; }
            set { m_BorderStyle3D = value; Invalidate(); }
        }

        public VisualStyles VisualStyle
        {
            get { return m_VisualStyle; }
            set { m_VisualStyle = value; Invalidate(); }
        }

        /// <summary>
        /// Kept for the designer; this stand-in collapses at once, without animation.
        /// </summary>
        public bool UseAnimations
        {
            get { return m_UseAnimations; }
            set { m_UseAnimations = value; }
        }

        /// <summary>
        /// Kept for the designer (see UseAnimations).
        /// </summary>
        public int AnimationDelay
        {
            get { return m_AnimationDelay; }
            set { m_AnimationDelay = value; }
        }

        /// <summary>
        /// Kept for the designer (see UseAnimations).
        /// </summary>
        public int AnimationStep
        {
            get { return m_AnimationStep; }
            set { m_AnimationStep = value; }
        }

        private bool IsVertical
        {
            get { return Dock == DockStyle.Left || Dock == DockStyle.Right; }
        }

        private Rectangle GripBounds
        {
            get
            {
                if (IsVertical)
                    return new Rectangle(0, (Height - GripLength) / 2, Width, GripLength);
                return new Rectangle((Width - GripLength) / 2, 0, GripLength, Height);
            }
        }
        #endregion

        #region 方法
        /// <summary>
        /// Hides ControlToHide when it is shown, shows it when it is hidden.
        /// </summary>
        public void ToggleState()
        {
            if (m_ControlToHide == null)
                return;
            bool show = !m_ControlToHide.Visible;
            Form form = FindForm();
            if (m_ExpandParentForm && form != null)
            {
                int size = IsVertical ? m_ControlToHide.Width : m_ControlToHide.Height;
                if (IsVertical)
                    form.Width += show ? size : -size;
                else
                    form.Height += show ? size : -size;
            }
            m_ControlToHide.Visible = show;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (m_ControlToHide != null && e.Button == MouseButtons.Left && GripBounds.Contains(e.Location))
            {
                ToggleState();
                return;
            }
            if (!IsCollapsed)
                base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool hot = m_ControlToHide != null && GripBounds.Contains(e.Location);
            if (hot != m_HotGrip)
            {
                m_HotGrip = hot;
                Invalidate();
            }
            if (hot)
                Cursor = Cursors.Hand;
            else if (IsCollapsed)
                Cursor = Cursors.Default;
            else
                Cursor = IsVertical ? Cursors.VSplit : Cursors.HSplit;
            if (!IsCollapsed)
                base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            m_HotGrip = false;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            using (Brush back = new SolidBrush(BackColor))
                g.FillRectangle(back, ClientRectangle);
            ControlPaint.DrawBorder3D(g, ClientRectangle, m_BorderStyle3D);
            if (m_ControlToHide == null)
                return;

            Rectangle grip = GripBounds;
            using (Brush band = new SolidBrush(m_HotGrip ? ControlPaint.Light(BackColor, 0.6f) : ControlPaint.Light(BackColor, 0.3f)))
                g.FillRectangle(band, grip);
            ControlPaint.DrawBorder3D(g, grip, Border3DStyle.Etched);

            // The arrows point to where the control goes: toward its side while shown, away
            // from it while collapsed.
            bool towardControl = !IsCollapsed;
            bool towardEnd = (Dock == DockStyle.Right || Dock == DockStyle.Bottom) == towardControl;
            if (IsVertical)
            {
                int x = grip.X + grip.Width / 2;
                DrawArrow(g, new Point(x, grip.Top + 6), true, towardEnd);
                DrawArrow(g, new Point(x, grip.Bottom - 6), true, towardEnd);
                for (int y = grip.Top + 14; y < grip.Bottom - 12; y += 3)
                    g.FillRectangle(SystemBrushes.ControlDark, x - 1, y, 2, 2);
            }
            else
            {
                int y = grip.Y + grip.Height / 2;
                DrawArrow(g, new Point(grip.Left + 6, y), false, towardEnd);
                DrawArrow(g, new Point(grip.Right - 6, y), false, towardEnd);
                for (int x = grip.Left + 14; x < grip.Right - 12; x += 3)
                    g.FillRectangle(SystemBrushes.ControlDark, x, y - 1, 2, 2);
            }
        }

        /// <summary>
        /// Small triangle at center, pointing right/down (towardEnd) or left/up.
        /// </summary>
        private static void DrawArrow(Graphics g, Point center, bool horizontalPointing, bool towardEnd)
        {
            int d = towardEnd ? 2 : -2;
            Point[] points = horizontalPointing
                ? new Point[] { new Point(center.X - d, center.Y - 3), new Point(center.X - d, center.Y + 3), new Point(center.X + d, center.Y) }
                : new Point[] { new Point(center.X - 3, center.Y - d), new Point(center.X + 3, center.Y - d), new Point(center.X, center.Y + d) };
            g.FillPolygon(SystemBrushes.ControlDarkDark, points);
        }
        #endregion
    }
}
