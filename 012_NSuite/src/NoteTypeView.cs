/*
 * Draws and hit-tests one collapsible group row in a custom-painted list, bound to an INode whose
 * name becomes the row caption. The constructor lays out fixed sub-rectangles for the expand
 * arrow, image and caption inside the row bound, and every later call reuses that layout. Mouse
 * hit tests report which part was hit and can flip the node's IsExpand, which the ImageState
 * getter reads on the next paint to pick the arrow image. The host calls one Draw method per
 * state; DrawNormal, DrawHover and DrawDisabled rebuild the shared background brush, while both
 * selection methods fill with whichever brush the previous call left behind.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ValriVel;

namespace NSuite
{
    /// <summary>
    /// 列表View类一：类型view
    /// </summary>
    public class NoteTypeView : IDisposable, IViewNote
    {
        #region 利用外观参数变量
        /// <summary>
        /// 左边类型与外部空白区
        /// </summary>
        private int m_LeftMargin = ListModelNote.Default.LeftMarginType;
        public int LeftMargin
        {
            get
            {
                return m_LeftMargin;
            }
            set
            {
                // Negative values and repeats are ignored. Only the constructor reads this margin
                // when placing the arrow, so setting it on a built view does not move anything.
                if (value >= 0 && value != m_LeftMargin)
                {
                    m_LeftMargin = value;
                }
            }
        }
        /// <summary>
        /// 顶部类型与外边空白区
        /// </summary>
        private int m_TopMargin = ListModelNote.Default.TopMargin;
        public int TopMargin
        {
            get
            {
                return m_TopMargin;
            }
            set
            {
                // Same rule as LeftMargin: negatives are dropped, and only the constructor reads
                // the value when placing the image and caption.
                if (value >= 0 && value != m_TopMargin)
                {
                    m_TopMargin = value;
                }
            }
        }
        /// <summary>
        /// 左边箭头符号与类型图片之间的水平间距
        /// </summary>
        private int m_VDivideMargin = ListModelNote.Default.VDivideMargin;
        public int VDivideMargin
        {
            get
            {
                return m_VDivideMargin;
            }
            set
            {
                // Same rule as LeftMargin: negatives are dropped, and only the constructor reads
                // the value when it offsets the image and caption from the sign area.
                if (value >= 0 && value != m_VDivideMargin)
                {
                    m_VDivideMargin = value;
                }
            }
        }
        /// <summary>
        /// 矩形外观
        /// </summary>
        private Rectangle m_RectangleBound = new Rectangle(new Point(0, 0), ListModelNote.Default.SizeBoundDefault);
        /// <summary>
        /// Read-only from outside; the constructor sets it to the rectangle it is given, and every
        /// hit test, fill and selection outline uses it.
        /// </summary>
        public Rectangle RectangleBound
        {
            get
            {
                return m_RectangleBound;
            }
        }
        /// <summary>
        /// 箭头符号区(展开或折叠)
        /// </summary>
        Rectangle m_RectangleSign = new Rectangle(new Point(0, 0), ListModelNote.Default.SizeSign);
        /// <summary>
        /// 箭头符号图标区
        /// </summary>
        Rectangle m_RectangleInnerSign = new Rectangle(new Point(0, 0), ListModelNote.Default.SizeInnerSign);
        /// <summary>
        /// 类型图片特征区
        /// </summary>
        Rectangle m_RectangleTypeImage = new Rectangle(new Point(0, 0), ListModelNote.Default.SizeImageType);
        /// <summary>
        /// 类型名称区
        /// </summary>
        Rectangle m_RectangleTypeName = new Rectangle(new Point(0, 0), ListModelNote.Default.SizeTypeName);
        /// <summary>
        /// 类型背景画刷
        /// </summary>
        Brush m_BrushBackGroup = null;
        /// <summary>
        /// 绘制底部分界线画笔
        /// </summary>
        Pen m_PenBorder = null;
        /// <summary>
        /// 绘图源光标标志参数
        /// </summary>
        TextFormatFlags m_BaseTextFormatFlags = TextFormatFlags.VerticalCenter | TextFormatFlags.PreserveGraphicsTranslateTransform | TextFormatFlags.NoPadding;
        /// <summary>
        /// 类型名称字体
        /// </summary>
        public Font FontTypeName
        {
            get
            {
                return this.m_FontTypeName;
            }
            // Takes effect on the next DrawContent call, which passes this font to TextRenderer;
            // Dispose later releases whatever font is held here.
            set
            {
                if (value != this.m_FontTypeName)
                    this.m_FontTypeName = value;
            }
        }
        private Font m_FontTypeName = ListModelNote.Default.FontTypeName;
        /// <summary>
        /// 类型名称分类
        /// </summary>
        public string TypeName
        {
            get
            {
                return m_TypeName;
            }
            // The constructor copies node.Name here once, so a later rename of the node shows only
            // if this is set again.
            set
            {
                if (value != m_TypeName)
                    m_TypeName = value;
            }
        }
        private string m_TypeName = "";
        /// <summary>
        /// 背景色
        /// </summary>
        public Color ColorBackGroup
        {
            get
            {
                return m_ColorBackGroup;
            }
            // Read when DrawNormal or DrawDisabled rebuilds the background brush, so a new color
            // appears on the next such draw.
            set
            {
                if (value != m_ColorBackGroup)
                    m_ColorBackGroup = value;
            }
        }
        private Color m_ColorBackGroup = ListModelNote.Default.ColorBackGroup;
        /// <summary>
        /// 类型名称颜色
        /// </summary>
        public Color ColorTypeName
        {
            get
            {
                return m_ColorTypeName;
            }
            set
            {
                if (value != m_ColorTypeName)
                    m_ColorTypeName = value;
            }
        }
        private Color m_ColorTypeName = ListModelNote.Default.ColorTypeName;
        /// <summary>
        /// 底部分隔边框色
        /// </summary>
        public Color ColorBottomBorder
        {
            get
            {
                return m_ColorBottomBorder;
            }
            // The border pen is built from this color once in the constructor, so setting it
            // afterwards does not change the drawn bottom line.
            set
            {
                if (value != m_ColorBottomBorder)
                    m_ColorBottomBorder = value;
            }
        }
        private Color m_ColorBottomBorder = ListModelNote.Default.ColorBottomBorderType;


        #region==========选择点亮参数===

        /// <summary>
        /// 正常色
        /// </summary>
        public Color ColorNormal
        {
            get
            {
                return m_ColorNormal;
            }
            set
            {
                if (value != m_ColorNormal)
                    m_ColorNormal = value;
            }
        }
        private Color m_ColorNormal = ListModelNote.Default.ColorNormal;

        /// <summary>
        /// 鼠标悬浮在对象上直接显示的背景色
        /// </summary>
        public Color ColorHover
        {
            get
            {
                return m_ColorHover;
            }
            // DrawHover builds its background brush from this value on every call.
            set
            {
                if (value != m_ColorHover)
                    m_ColorHover = value;
            }
        }
        private Color m_ColorHover = ListModelNote.Default.ColorHover;

        /// <summary>
        /// 选择色起始色或过渡色1
        /// </summary>
        public Color ColorSelectedBegin
        {
            get
            {
                return m_ColorSelectedBegin;
            }
            set
            {
                if (value != m_ColorSelectedBegin)
                    m_ColorSelectedBegin = value;
            }
        }
        private Color m_ColorSelectedBegin = ListModelNote.Default.ColorSelectedBegin;

        /// <summary>
        /// 选择色终止色或过渡色2
        /// </summary>
        public Color ColorSelectedEnd
        {
            get
            {
                return m_ColorSelectedEnd;
            }
            set
            {
                if (value != m_ColorSelectedEnd)
                    m_ColorSelectedEnd = value;
            }
        }
        private Color m_ColorSelectedEnd = ListModelNote.Default.ColorSelectedEnd;

        /// <summary>
        /// 选择色最外层边缘色
        /// </summary>
        public Color ColorOutsideBorder
        {
            get
            {
                return m_ColorOutsideBorder;
            }
            set
            {
                if (value != m_ColorOutsideBorder)
                    m_ColorOutsideBorder = value;
            }
        }
        private Color m_ColorOutsideBorder = ListModelNote.Default.ColorOutsideBorder;

        /// <summary>
        /// 选择色底层边缘色
        /// </summary>
        public Color ColorInsideBorder
        {
            get
            {
                return m_ColorInsideBorder;
            }
            set
            {
                if (value != m_ColorInsideBorder)
                    m_ColorInsideBorder = value;
            }
        }
        private Color m_ColorInsideBorder = ListModelNote.Default.ColorInsideBorder;

        /// <summary>
        /// 选择并悬浮色
        /// </summary>
        public Color ColorSelectedAndHover
        {
            get
            {
                return m_ColorSelectedAndHover;
            }
            set
            {
                if (value != m_ColorSelectedAndHover)
                    m_ColorSelectedAndHover = value;
            }
        }
        private Color m_ColorSelectedAndHover = ListModelNote.Default.ColorSelectedAndHover;
        /// <summary>
        /// 禁止色
        /// </summary>
        public Color ColorDisable
        {
            get
            {
                return m_ColorDisable;
            }
            // DrawContent paints the caption in this color when DrawDisabled asks for the disabled
            // look.
            set
            {
                if (value != m_ColorDisable)
                    m_ColorDisable = value;
            }
        }
        private Color m_ColorDisable = ListModelNote.Default.ColorDisable;
        #endregion
        /// <summary>
        /// 折叠展开图像
        /// </summary>
        public Image ImageState
        {
            // Returns null with no node. Otherwise compares the node's IsExpand with the state the
            // cached image was picked for and swaps only on a change, disposing the old image
            // first. The starting pair is TreeOrList_Collapse with a cached true, so an expanded
            // node shows TreeOrList_Collapse without a swap; when the node collapses, the getter
            // loads TreeOrList_Expand and caches false.
            get
            {
                if (m_Node == null)
                {
                    return null;
                }
                else
                {
                    bool isExpand = m_Node.IsExpand;
                    if (isExpand != m_ImageStateIsExpand)
                    {
                        m_ImageState.Dispose();
                        if (isExpand)
                        {
                            m_ImageState = NSuite.Properties.Resources.TreeOrList_Collapse;
                        }
                        else
                        {
                            m_ImageState = NSuite.Properties.Resources.TreeOrList_Expand;
                        }
                        m_ImageStateIsExpand = isExpand;
                    }
                    return m_ImageState;
                }
            }
        }
        private Image m_ImageState = NSuite.Properties.Resources.TreeOrList_Collapse;
        /// <summary>
        /// The expansion state m_ImageState was chosen for; starting at true matches the initial
        /// Collapse image above.
        /// </summary>
        private bool m_ImageStateIsExpand = true;
        /// <summary>
        /// 高亮线起始点
        /// </summary>
        private Point m_PointStart = new Point(0, 0);
        public Point PointStart
        {
            get
            {
                return m_PointStart;
            }
        }
        /// <summary>
        /// 高亮线终止点
        /// </summary>
        private Point m_PointEnd = new Point(0, 0);
        public Point PointEnd
        {
            get
            {
                return m_PointEnd;
            }
        }
        /// <summary>
        /// 获得高度,为绘图位置索引提供指标
        /// </summary>
        public int Height
        {
            get
            {
                return m_RectangleBound.Height;
            }
        }
        /////////////////////////////////////////////////////////
        /// <summary>
        /// 类型容器引用
        /// </summary>
        private INode m_Node = null;
        public INode Node
        {
            get
            {
                return m_Node;
            }
            // Replaces the node used by hit tests and drawing; TypeName and the layout keep the
            // values taken from the node passed to the constructor.
            set
            {
                m_Node = value;
            }
        }
        #endregion


        /// <summary>
        /// Private so every view is built with a node and a bound, which layout, hit tests and
        /// drawing all need.
        /// </summary>
        private NoteTypeView()
        {
        }
        public NoteTypeView(INode node, Rectangle rct)
        {
            // Brush and pen start from the default background and border colors; the draw methods
            // later replace the brush.
            m_BrushBackGroup = new SolidBrush(ColorBackGroup);
            m_PenBorder = new Pen(ColorBottomBorder);

            m_Node = node;
            // node must not be null here, since its Name is read at once.
            m_TypeName = node.Name;

            //设置区域
            m_RectangleBound = rct;
            int xo = 0, yo = 0;

            xo = m_RectangleBound.Left + LeftMargin;
            // The inner arrow icon sits LeftMargin from the row's left edge and is centred
            // vertically; integer division rounds down, so a 30-pixel row with a 9-pixel icon
            // gives an offset of (30 - 9) / 2 = 10.
            yo = m_RectangleBound.Top + (m_RectangleBound.Height - m_RectangleInnerSign.Height) / 2;
            m_RectangleInnerSign.Location = new Point(xo, yo);
            // The clickable sign area is placed one pixel up and left of the icon; its size comes
            // from SizeSign, not from the icon.
            m_RectangleSign.Location = new Point(xo - 1, yo - 1);

            // Image and caption both start VDivideMargin right of the sign area and TopMargin
            // below the row top; the image rectangle sits one pixel up and left of the caption
            // origin.
            xo = m_RectangleSign.Right + VDivideMargin;
            yo = m_RectangleBound.Top + TopMargin;

            m_RectangleTypeImage.Location = new Point(xo - 1, yo - 1);
            
            xo = m_RectangleSign.Right + VDivideMargin;
            yo = m_RectangleBound.Top + TopMargin;

            m_RectangleTypeName.Location = new Point(xo, yo);
            //取高亮边线顶点
            m_PointStart = new Point(m_RectangleBound.Left,
                m_RectangleBound.Bottom - 1);
            // Rectangle.Bottom is Top + Height, one past the last pixel row, so both end points
            // use Bottom - 1 to keep the highlight line inside the row; a row at Top 100 with
            // Height 30 gives y = 129.
            m_PointEnd = new Point(m_RectangleBound.Right,
                m_RectangleBound.Bottom - 1);
        }
        /// <summary>
        /// 鼠标移动探测
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public bool MouseMoveDetect(MouseEventArgs e)
        {
            bool rst = false;
            // True whenever the pointer is anywhere inside the row bound; the sign area is not
            // treated separately here.
            rst = m_RectangleBound.Contains(e.Location);

            return rst;
        }

        /// <summary>
        /// 鼠标单击探测
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public ClickType MouseClickDetect(MouseEventArgs e)
        {
            // Sign hits outrank plain bound hits: a click inside the sign area returns SignClick
            // and flips the node's IsExpand, a click elsewhere in the row returns BoundClick
            // without changing it, and outside the row the result is NoneClick. m_Node must be set
            // before a sign click.
            bool bnd = false, ind = false;
            ClickType clkt = ClickType.NoneClick;
            bnd = m_RectangleBound.Contains(e.Location);
            if (bnd)
            {
                clkt = ClickType.BoundClick;

                ind = m_RectangleSign.Contains(e.Location);
                if (ind)
                {
                    clkt = ClickType.SignClick;

                    //容器类型扩展与折叠
                    m_Node.IsExpand = !m_Node.IsExpand;
                }
            }
            return clkt;
        }
        /// <summary>
        /// 鼠标双击探测
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public ClickType MouseDoubleClickDetect(MouseEventArgs e)
        {
            bool bnd = false, ind = false;
            ClickType clkt = ClickType.NoneClick;
            bnd = m_RectangleBound.Contains(e.Location);
            // Unlike a single click, a double click anywhere in the row flips IsExpand; the sign
            // test afterwards only decides between SignDoubleClick and BoundDoubleClick.
            if (bnd)
            {
                clkt = ClickType.BoundDoubleClick;

                //容器类型扩展与折叠
                m_Node.IsExpand = !m_Node.IsExpand;


                ind = m_RectangleSign.Contains(e.Location);
                if (ind)
                {
                    clkt = ClickType.SignDoubleClick;
                }
            }
            return clkt;
        }

        #region=====视图描绘系列=======

        /// <summary>
        /// 常态下绘制
        /// </summary>
        /// <param name="gr"></param>
        public void DrawNormal(Graphics gr)
        {
            try
            {

                // The old brush is disposed and replaced so the fill follows the current
                // ColorBackGroup; DrawSelected later reuses whichever brush this leaves.
                m_BrushBackGroup.Dispose();
                m_BrushBackGroup = new SolidBrush(ColorBackGroup);
                gr.FillRectangle(m_BrushBackGroup, m_RectangleBound);
                DrawContent(gr, true, true);
            }
            catch (Exception ex)
            {
                // Painting errors are written to the console and swallowed, so the exception does
                // not reach the caller's paint code.
                Console.WriteLine("DrawNormal Exception {0}", ex.Message);
            }
        }

        /// <summary>
        /// 鼠标悬浮上绘图
        /// </summary>
        /// <param name="gr"></param>
        public void DrawHover(Graphics gr)
        {

            try
            {

                m_BrushBackGroup.Dispose();
                // Same as DrawNormal but the rebuilt brush uses ColorHover, so a DrawSelected
                // right after a hover fills with the hover color.
                m_BrushBackGroup = new SolidBrush(ColorHover);

                gr.FillRectangle(m_BrushBackGroup, m_RectangleBound);
                DrawContent(gr, true, true);
            }
            catch (Exception ex)
            {
                Console.WriteLine("DrawHover Exception {0}", ex.Message);
            }
        }
        /// <summary>
        /// 选择色绘图
        /// </summary>
        /// <param name="gr"></param>
        public void DrawSelected(Graphics gr)
        {
            try
            {
                //绘制选择色与边界外观
                gr.FillRectangle(m_BrushBackGroup, m_RectangleBound);
                // Fills with the current brush, then draws the rounded gradient selection from the
                // ListModelNote.Default colors, corner diameter and angle.
                DrawSelectBound(gr, m_RectangleBound, ListModelNote.Default.ArcDia, ListModelNote.Default.ColorOutsideBorder, ListModelNote.Default.ColorInsideBorder, ListModelNote.Default.ColorSelectedBegin, ListModelNote.Default.ColorSelectedEnd, ListModelNote.Default.Angle);
                // No bottom line is drawn over the selection; the caption keeps the enabled color.
                DrawContent(gr, false, true);
            }
            catch (Exception ex)
            {
                Console.WriteLine("DrawSelected Exception {0}", ex.Message);
            }
        }
        /// <summary>
        /// 悬浮时选择色绘图
        /// </summary>
        /// <param name="gr"></param>
        public void DrawSelectedAndHover(Graphics gr)
        {
            try
            {

                //绘制选择色与边界外观
                gr.FillRectangle(m_BrushBackGroup, m_RectangleBound);
                // Begin and end colors are passed in swapped order, so the gradient runs the
                // opposite way from DrawSelected.
                DrawSelectBound(gr, m_RectangleBound, ListModelNote.Default.ArcDia, ListModelNote.Default.ColorOutsideBorder, ListModelNote.Default.ColorInsideBorder, ListModelNote.Default.ColorSelectedEnd, ListModelNote.Default.ColorSelectedBegin, ListModelNote.Default.Angle);
                DrawContent(gr, false, true);
            }
            catch (Exception ex)
            {
                Console.WriteLine("DrawSelectedAndHover Exception {0}", ex.Message);
            }
        }
        /// <summary>
        /// 禁止色下的绘图
        /// </summary>
        /// <param name="gr"></param>
        public void DrawDisabled(Graphics gr)
        {
            try
            {
                m_BrushBackGroup.Dispose();
                m_BrushBackGroup = new SolidBrush(ColorBackGroup);
                gr.FillRectangle(m_BrushBackGroup, m_RectangleBound);
                // Background as in DrawNormal; the false flag makes DrawContent use ColorDisable
                // for the caption.
                DrawContent(gr, true, false);
            }
            catch (Exception ex)
            {
                Console.WriteLine("DrawDisabled Exception {0}", ex.Message);
            }
        }


        /// <summary>
        /// 单一色选择外观
        /// </summary>
        /// <param name="gr"></param>
        /// <param name="rct"></param>
        /// <param name="colorBorderOutside"></param>
        /// <param name="colorBorderInside"></param>
        /// <param name="colorContent"></param>
        private void DrawSelectBound(Graphics gr, Rectangle rct, int arcdia, Color colorBorderOutside, Color colorBorderInside, Color colorContent)
        {
            //绘制选择指示边框
            Rectangle rWHole = rct,
                rOutBound = new Rectangle(rct.X + 1, rct.Y + 1, rct.Width - 2, rct.Height - 2),
                rInBound = new Rectangle(rct.X + 2, rct.Y + 2, rct.Width - 3, rct.Height - 3);
            // Three nested shapes: the outer border on the full bound with diameter arcdia, the
            // inner border one pixel in with arcdia - 3, and the fill two pixels in with arcdia -
            // 8, so corners tighten as the shapes move inward.
            System.Drawing.Drawing2D.GraphicsPath gpRect = GetGraphicsPathFromRectangle(rInBound, arcdia - 8);
            SolidBrush sb = new SolidBrush(colorContent);
            gr.FillPath(sb,gpRect);
            // Borders are drawn after the fill so they stay visible on top of it.
            gr.DrawPath(new Pen(colorBorderOutside, 1f), GetGraphicsPathFromRectangle(rWHole, arcdia));
            gr.DrawPath(new Pen(colorBorderInside, 1f), GetGraphicsPathFromRectangle(rOutBound, arcdia - 3));
            sb.Dispose();
            gpRect.Dispose();
        }
        /// <summary>
        /// 两度选择
        /// </summary>
        /// <param name="gr"></param>
        /// <param name="rct"></param>
        /// <param name="colorBorderOutside"></param>
        /// <param name="colorBorderInside"></param>
        /// <param name="colorContentBagin"></param>
        /// <param name="colorContentEnd"></param>
        /// <param name="fAngle"></param>
        private void DrawSelectBound(Graphics gr, Rectangle rct, int arcdia, Color colorBorderOutside, Color colorBorderInside, Color colorContentBagin, Color colorContentEnd, float fAngle)
        {


            //绘制选择指示边框
            Rectangle rWHole = new Rectangle(rct.X, rct.Y + 1, rct.Width, rct.Height - 2),
                rOutBound = new Rectangle(rct.X + 1, rct.Y + 2, rct.Width - 2, rct.Height - 4),
                rInBound = new Rectangle(rct.X + 2, rct.Y + 2, rct.Width - 3, rct.Height - 3);
            ///////////////////////////////////////////////

            System.Drawing.Drawing2D.GraphicsPath gpRect = GetGraphicsPathFromRectangle(rInBound, arcdia - 8);

            //背景指示
            System.Drawing.Drawing2D.LinearGradientBrush lgbRct =
                new System.Drawing.Drawing2D.LinearGradientBrush(rInBound, colorContentBagin, colorContentEnd, fAngle, true);
            // Here the outer outline is inset one pixel from the bound's top and bottom and the
            // inner outline two pixels from the top, while the fill keeps the single-color
            // offsets; with isAngleScaleable true the gradient angle follows the aspect of
            // rInBound. The fill is painted first and both outlines over it.
            gr.FillPath(lgbRct, gpRect);
            // The using blocks release pens and outline paths once both are drawn; the gradient
            // brush and fill path are released just after.
            using (Pen penOut = new Pen(colorBorderOutside, 1f))
            using (Pen penIn = new Pen(colorBorderInside, 1f))
            using (System.Drawing.Drawing2D.GraphicsPath gpOut = GetGraphicsPathFromRectangle(rWHole, arcdia))
            using (System.Drawing.Drawing2D.GraphicsPath gpIn = GetGraphicsPathFromRectangle(rOutBound, arcdia - 3))
            {
                gr.DrawPath(penOut, gpOut);
                gr.DrawPath(penIn, gpIn);
            }
            lgbRct.Dispose();
            gpRect.Dispose();

        }
        /// <summary>
        /// 取削去棱角的矩形路径
        /// </summary>
        public System.Drawing.Drawing2D.GraphicsPath GetGraphicsPathFromRectangle(Rectangle rct, int arcdia)
        {
            // Builds the outline clockwise from the top-left: corner arc, top edge, top-right arc,
            // right edge, bottom-right arc, bottom edge, bottom-left arc. Each arc box is arcdia
            // square, so an arc ends half a diameter from the corner while the next line starts a
            // full diameter in; GraphicsPath joins consecutive segments of a figure, so the
            // outline stays unbroken. The caller owns and disposes the returned path.
            System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath();
            Rectangle arc = new Rectangle(rct.X, rct.Y, arcdia, arcdia);
            Point start = new Point(rct.X + arcdia, rct.Y);
            Point end = new Point(rct.X + rct.Width - arcdia, rct.Y);
            gp.AddArc(arc, 180, 90);
            gp.AddLine(start, end);
            // For rct (0, 0, 100, 30) and arcdia 6 the arc boxes sit at (0,0), (94,0), (94,24) and
            // (0,24), the top edge runs (6,0)-(94,0) and the right edge (100,6)-(100,24).
            arc.Location = end;
            gp.AddArc(arc, 270, 90);
            start = new Point(rct.X + rct.Width, rct.Y + arcdia);
            end = new Point(rct.X + rct.Width, rct.Y + rct.Height - arcdia);
            gp.AddLine(start, end);
            arc.Y = end.Y;
            gp.AddArc(arc, 0, 90);
            start = new Point(rct.X + rct.Width - arcdia, rct.Y + rct.Height);
            end = new Point(rct.X + arcdia, rct.Y + rct.Height);
            gp.AddLine(start, end);
            arc.X = rct.X;
            gp.AddArc(arc, 90, 90);
            gp.CloseFigure();//连接起点与终点!!!
            return gp;
        }
        /// <summary>
        /// 绘制内部信息
        /// </summary>
        /// <param name="gr"></param>
        /// <param name="IsDrawBottomBorder"></param>
        /// <param name="isEnabled"></param>
        private void DrawContent(Graphics gr, bool isDrawBottomBorder, bool isEnabled)
        {
            // Draw order is bottom line, then arrow, then caption, so the text lands on top.
            if (isDrawBottomBorder)
                gr.DrawLine(m_PenBorder, m_PointStart, m_PointEnd);

            // Node is read as a DayGroup; the arrow is drawn only when that group has at least one
            // child, so empty groups show no expand sign.
            if ((this.Node as DayGroup).ChildsCount>0)
            {
                gr.DrawImage(ImageState, m_RectangleInnerSign);
            }
            if (isEnabled)
            {
                // The flags centre the caption vertically in its rectangle, add no padding and
                // keep any TranslateTransform set on gr, so the text moves with the rest of the
                // drawing when the host offsets the Graphics.
                TextRenderer.DrawText(gr, m_TypeName, FontTypeName, m_RectangleTypeName, ColorTypeName, m_BaseTextFormatFlags);
            }
            else
            {
                TextRenderer.DrawText(gr, m_TypeName, FontTypeName, m_RectangleTypeName, ColorDisable, m_BaseTextFormatFlags);
            }
           
        }
        #endregion

        public void Dispose()
        {
            // Releases the brush, pen, font and arrow image this view holds; drawing afterwards
            // would use disposed objects.
            m_BrushBackGroup.Dispose();
            m_PenBorder.Dispose();
            m_FontTypeName.Dispose();
            m_ImageState.Dispose();
        }

        private ViewTypeNote m_ViewType = ViewTypeNote.NoteTypeView;
        /// <summary>
        /// 视图类型，以供鉴别类型
        /// </summary>
        public ViewTypeNote ViewType
        {
            get
            {
                return m_ViewType;
            }
            set
            {
                m_ViewType = value;
            }
        }
    }
}
