/*
 * Extends the custom paint canvas with a drawn border and with its own vertical and horizontal
 * scroll bars, added as child WinForms controls. UpdateScrollBar decides from virtualSize which
 * bars to show and where to place them. TranslateVisibleItemLocation then shifts the top-level
 * components that fall inside the scroll window by rewriting their Location. The unshifted
 * locations are kept in two parallel lists and restored at the start of each translation, so
 * shifts never pile up. A change of the vertical bar, whether from dragging or from the mouse
 * wheel, retranslates and repaints.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;


namespace ElraTra.Control.Component
{
    /// <summary>
    /// 窗体加滚动条
    /// </summary>
    public class ScrollPanelForCustomPaintComponent : CustomPaintControl
    {

        /// <summary>
        /// Border thickness in pixels: the draw height and the bar bounds subtract it on both
        /// sides, and a value of 0 skips drawing the border.
        /// </summary>
        protected int bordLineWidth = 1;
        protected Color bordLineColor = Color.Red;

        /// <summary>
        /// Full content size that the bars scroll over; its height drives the vertical bar's range.
        /// </summary>
        protected Size virtualSize;
        protected VScrollBar vBar;        
        protected HScrollBar hBar;

        /// <summary>
        /// Parallel to saveLocation: the component at index i had the location at index i before it
        /// was shifted.
        /// </summary>
        protected List<CustomPaintComponentBase> lastTransformComponents;//负责保存Transform之前的组件位置
        protected List<PointF> saveLocation;//保存之前的组件位置

        /// <summary>
        /// System metrics are read once at construction, so later changes to the system setting are
        /// not picked up.
        /// </summary>
        private int vBarWidth = SystemInformation.VerticalScrollBarWidth;
        private int hBarHeight = SystemInformation.HorizontalScrollBarHeight;

        public ScrollPanelForCustomPaintComponent()
        {
            SetStyle(
                   ControlStyles.ContainerControl |
                   ControlStyles.UserPaint |
                   ControlStyles.ResizeRedraw |
                   ControlStyles.Selectable |
                   ControlStyles.UserMouse |
                   ControlStyles.AllPaintingInWmPaint |
                   ControlStyles.OptimizedDoubleBuffer, true); //启用自定义绘图


            lastTransformComponents = new List<CustomPaintComponentBase>(40);
            saveLocation = new List<PointF>(40);
            //自己画滚动条
            SuspendLayout();
            vBar = new VScrollBar();
            hBar = new HScrollBar();
            // A SmallChange of 1 makes each mouse-wheel step scroll by a single unit.
            vBar.SmallChange = 1;
            hBar.SmallChange = 1;
            UpdateScrollBar();
            // Only the vertical bar is hooked up; horizontal bar changes do not move any
            // component.
            vBar.ValueChanged += new EventHandler(vBar_ValueChanged);
            this.Controls.Add(vBar);
            this.Controls.Add(hBar);
            ResumeLayout(true);
            virtualSize = new Size(Width, Height);
        }

   
        /// <summary>
        /// 控制清楚控件树
        /// </summary>
        public override void ClearAll()
        {
            // The saved locations are dropped instead of restored because the base ClearAll has
            // just disposed the components they refer to.
            base.ClearAll();
            lastTransformComponents.Clear();
            saveLocation.Clear();
        }

        private void vBar_ValueChanged(object sender,EventArgs e)
        {
            // Retranslation happens before Invalidate so that the following paint already sees the
            // shifted positions.
            TranslateVisibleItemLocation();
            Invalidate();
        }


        protected int GetClientDrawHeight()
        {
            // For example, a control 200 pixels high with a 1-pixel border has 198 drawable
            // pixels.
            return this.Height - bordLineWidth * 2;
        }


        /// <summary>
        /// 自己重新计算画滚动条后
        /// </summary>
        protected void UpdateScrollBar()
        {

            int vSetHeight = this.Height;
            int vSetWidth = this.Width;

            int realHeight = virtualSize.Height;
            int realWidth = virtualSize.Width;
            int delX=0;
            int delY = 0;

            bool showVBar = false;
            bool showHBar = false;

            int drawHeight = GetClientDrawHeight();//真实绘制的最大高度


            // Take Width 300, Height 200, border 1, 17-pixel bars and a virtual size of 300 by
            // 500. The height 500 exceeds the draw height 198, so the vertical bar shows, and the
            // width 300 exceeds the remaining 281, so the horizontal bar shows too. The horizontal
            // bar is considered only when the content is too high.
            if (realHeight > drawHeight)
            {
                showVBar = true;
                showHBar = realWidth > (Width - vBarWidth - bordLineWidth*2);
                delX = realWidth - (Width - vBarWidth - bordLineWidth * 2) + 9;//9为为了美观
                if (!showHBar)
                    delY = realHeight - drawHeight + 9;
                else
                    delY = realHeight - (drawHeight - hBarHeight) + 9;               
            }
            int realvBarWidth = vBarWidth;
            int realhBarHeight = hBarHeight;
            // When exactly one bar shows, the hidden bar's thickness is set to 0 so the visible
            // bar runs into the corner; when both show, each leaves room for the other.
            if (showVBar != showHBar)
            {
                if (!showVBar)
                    realvBarWidth = 0;

                if (!showHBar)
                    realhBarHeight = 0;

            }
           

            // Bars sit inside the border along the right and bottom edges. With Width 300, Height
            // 200, border 1, a 17-pixel bar and no horizontal bar, vBar gets (282, 1, 17, 198).
            Rectangle vBarRc = new Rectangle(Width - bordLineWidth - vBarWidth, bordLineWidth, vBarWidth, Height - 2 * bordLineWidth -realhBarHeight);
            Rectangle hBarRc = new Rectangle(bordLineWidth, Height - hBarHeight - bordLineWidth, Width - 2 * bordLineWidth - realvBarWidth, hBarHeight);

            // When the control is narrower than a bar plus both borders, the vertical bar is
            // hidden whatever the content; the same holds for height and the horizontal bar.
            bool canHideVBar = (Width < (vBarWidth+ 2 * bordLineWidth));
            bool canHideHBar = (Height < (hBarHeight + 2 * bordLineWidth));

            vBar.Bounds = vBarRc;
            // The highest value reachable by dragging is Maximum - LargeChange + 1. For a content
            // height of 500 and a client height of 200, that is 500 - 1 - 200 + 1 = 300.
            vBar.LargeChange = ClientRectangle.Height;
            vBar.Maximum = virtualSize.Height-1;
            vBar.Minimum = 0;

            if (canHideVBar)
                showVBar = false;
            if (canHideHBar)
                showHBar = false;


            vBar.Visible = showVBar;
            hBar.Visible = showHBar;

            
            TranslateVisibleItemLocation();//转化控件位置   
          

        }

        /// <summary>
        /// 还原转化控件的位置
        /// </summary>
        protected void ResumeTransformedComponent()
        {
            // Restores by index, relying on both lists being filled together, then empties both so
            // the next translation starts from unshifted positions.
            for (int i = 0; i < lastTransformComponents.Count;i++)
            {
                lastTransformComponents[i].Location = saveLocation[i];
            }            
            lastTransformComponents.Clear();
            saveLocation.Clear();
        }



        /// <summary>
        /// 把孩子的相对位置转化成实际位置
        /// </summary>
        protected void TranslateVisibleItemLocation()
        {

           

            //先还原以前的位置

            ResumeTransformedComponent();

            // The scroll window runs from the bar value to the bar value plus Height, or from 0 to
            // Height when the vertical bar is hidden.
            int beginDrawNo = vBar.Value;
            int endDrawNo = vBar.Value + Height;
            if (!vBar.Visible)
            {
                beginDrawNo = 0;
                endDrawNo = Height;
            }

            //实际绘图的起始位置
            int beginVirtualLocation = VirtualLocation.Y;
            int tmpTop=0;
            //转化位置
            for (int i = 0; i < childList.Count; )
            {
                CustomPaintComponentBase tmpC = childList[i];                
                // With Height 200 and vBar.Value 50, the window is 50 to 250. A component at Top
                // 300 with height 40 gives tmpTop 100, overlaps the window, and is moved to Y 50.
                tmpTop = (int)(tmpC.Top - beginVirtualLocation);
                // A component counts as visible when any part of it overlaps the window, edges
                // included.
                if (tmpTop + tmpC.Height >= beginDrawNo && tmpTop <= endDrawNo)
                {
                    //可渲染的区域 保存以前的位置
                    lastTransformComponents.Add(tmpC);
                    saveLocation.Add(tmpC.Location);
                    // Only Y changes and X is kept. Nested children move along because their
                    // absolute coordinates add this Location.
                    tmpC.Location = new PointF(tmpC.Left, tmpTop - beginDrawNo);

                }                
                else
                {
                    // The loop stops at the first component wholly below the window, so the list
                    // is expected in ascending Top order; components after that point are left
                    // untranslated.
                    if(tmpTop > endDrawNo)
                        return;
                }
                ++i;
            }

        }
        

        #region Message

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            // Base handling runs first, and scrolling happens only while the vertical bar is
            // visible.
            base.OnMouseWheel(e);
            if (vBar.Visible)
            {
                // A positive Delta scrolls up by SmallChange, clamped at 0; otherwise it scrolls
                // down, clamped at Maximum - LargeChange + 1. Setting Value raises ValueChanged,
                // which retranslates the components.
                if ( int.Parse(e.Delta.ToString()) > 0)
                {
                    //上滚动
                   if( vBar.Value - vBar.SmallChange > 0)
                        vBar.Value -= vBar.SmallChange;
                   else
                       vBar.Value = 0;
                   Invalidate();
                }
                else
                {
                    //下滚动
                    if (vBar.Value + vBar.SmallChange < (vBar.Maximum - vBar.LargeChange + 1))
                        vBar.Value += vBar.SmallChange;
                    else
                        vBar.Value = vBar.Maximum - vBar.LargeChange + 1;
                    Invalidate();
                }
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // The base canvas paints the components first, and the border is drawn over them.
            base.OnPaint(pe);

            //划出外边框
            if (bordLineWidth > 0)
            {
                pe.Graphics.SmoothingMode = SmoothingMode.Default;
                // The path is offset by half the pen width so the pen stroke, which is centered on
                // the line, stays inside the control; with a 1-pixel border the corners lie at
                // 0.5.
                float deltaf = bordLineWidth / 2.0f;
                PointF[] pts = new PointF[5];
                pts[0] = new PointF(deltaf, deltaf);
                pts[1] = new PointF(Width - deltaf, deltaf);
                pts[2] = new PointF(Width - deltaf, Height - deltaf);
                pts[3] = new PointF(deltaf, Height - deltaf);
                pts[4] = new PointF(deltaf, 0);
                using (Pen pen = new Pen(bordLineColor, bordLineWidth))
                {
                    pe.Graphics.DrawLines(pen, pts);
                }
            }
        }
        #endregion

        /// <summary>
        /// 得到虚拟屏幕位置
        /// </summary>
        public Point VirtualLocation
        {
            // Y is the control's current height, which TranslateVisibleItemLocation subtracts from
            // every component's Top before comparing it with the scroll window.
            get { return new Point(0, this.Height); }
        }


    }
}
