/*
 * Lays out a list of contacts as checkable name items in a three-column grid inside a scrolling
 * custom-painted panel, and returns the checked contacts. Loading rebuilds the items, positions
 * them, recomputes the virtual height and then updates the scroll bar, in that order. Mouse moves
 * are handed to a dispatcher that works over the child items exposed through IDispatch.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ElraTra.Control.Component;
using System.Collections;
using System.Collections.Generic;

namespace NSuite
{
    /// <summary>
    /// 项编辑用的面板。类似于任务面板中的面板，按顺序在面板里排布任务项。
    /// 关于面板大小拉伸的特性，参考未拉伸的面板，使用了自绘的滚动条。
    /// </summary>
    public class SelectPeoplePanelControl : ScrollPanelForCustomPaintComponent,IDispatch
    {
        #region 变量
        /// <summary>
        /// Vertical gap added below each grid row when computing positions and the virtual height.
        /// </summary>
        protected const float ItemDistance = 4;       //面板中项的间距
        protected const int oneLineCount = 3;//每行显示的个数
        protected const int TopMargin = 2;            //距离面板顶部的距离
        #endregion


        #region 根据PhoneBook.PeopleList设置面板中的项
        /// <summary>
        /// 根据表PhoneBook.PeopleList中的人员对象构造每一个项
        /// </summary>
        public void LoadPeopelList(IList<CLinkMan> peopleList)
        {
            ClearAll();
            if (null == peopleList)
                return;
            foreach (CLinkMan p in peopleList)
            {
                // Each item stores its contact in Tag, which is what GetSelectList reads back.
                CustomPaintTaskItem cp = new CustomPaintTaskItem(24f);
                cp.Text = p.Name;
                cp.BackgroundColor = BackColor;
                cp.IsCheckedChangeFont = false;
                cp.IsTextColorChangeWhenMouseHover = false;
                cp.IsDrawBottomLine = true;
                cp.Tag = p;
                cp.TopParentControl = this;
                childList.Add(cp);
            }
            // Arrange must run before the size and scroll bar updates so the items are positioned
            // for the new list.
            Arrange();
            OnVirtualSizeChanged();
            UpdateScrollBar();
        }

        protected void OnVirtualSizeChanged()
        {
            // The row count is (count − 1) / 3 + 1, so 7 items need 3 rows. With no items, C#
            // integer division truncates −1 / 3 to 0, and the height still allows one row.
            float height = (((childList.Count-1) / oneLineCount) + 1) * ( CustomPaintTaskItem.DefaultTaskItemHeight + ItemDistance)+TopMargin;
            // The width leaves room for the border and the vertical scroll bar; subscribers to
            // VirtualSizeChanged are notified afterwards.
            virtualSize = new Size(Size.Width-bordLineWidth- SystemInformation.VerticalScrollBarWidth-1,(int)height+1);
            if (null != hf)
                hf(this, EventArgs.Empty);
        }

        public void SelectAll()
        {
            foreach (CustomPaintTaskItem item in childList)
            {
                item.IsChecked = true;
            }
            Invalidate();
        }

        public void DeSelectAll()
        {
            foreach (CustomPaintTaskItem item in childList)
            {
                item.IsChecked = false;
            }
            Invalidate();
        }

        /// <summary>
        /// Returns the checked contacts in display order; the initial capacity of 30 does not limit
        /// the count.
        /// </summary>
        public IList<CLinkMan> GetSelectList()
        {
            IList<CLinkMan> linkManList = new List<CLinkMan>(30);
            foreach (CustomPaintTaskItem item in childList)
            {
                if (item.IsChecked)
                    linkManList.Add((CLinkMan)item.Tag);
            }
            return linkManList;
        }

        protected void Arrange()
        {
            ResumeTransformedComponent();
            //当滚动条距离左侧依有一定距离时
            int leftDistance =10;
            // Splits the width left after the border, the scroll bar and the 10-pixel left margin
            // into three equal columns.
            int widthOneLine = (Size.Width - bordLineWidth - SystemInformation.VerticalScrollBarWidth-1-leftDistance)/ oneLineCount;
            List<int> lineLeftLocation = new List<int>(3);
            for (int i = 0; i < oneLineCount; i++)
            {
                lineLeftLocation.Add(leftDistance+i*widthOneLine);
            }
            // Adding the virtual scroll offset moves every item with the scroll position.
            int offset = VirtualLocation.Y;
            for (int i = 0; i < childList.Count; i++)
            {
                CustomPaintTaskItem item = childList[i] as CustomPaintTaskItem;
                item.Size = new SizeF(widthOneLine, item.Height);
                // Item i goes to column i % 3 and row i / 3, so item 4 is in column 1 of row 1,
                // shifted 2 pixels right of the column start.
                item.Location = new Point(lineLeftLocation[i % oneLineCount] + 2, (int)((i / oneLineCount) * (CustomPaintTaskItem.DefaultTaskItemHeight + ItemDistance)) + TopMargin + offset);
                item.Arrange();
            }
        }
        #endregion

        #region IDispatch 成员



        public System.Collections.Generic.ICollection<CustomPaintComponentBase> ToDispatchColection
        {
            get { return childList; }
        }
        #endregion

        #region 鼠标处理
        private MouseMoveEventDispatcher dispatcher;
        private bool isMouseIn = false;

        public bool IsMouseIn
        {
            get { return isMouseIn; }
            set { isMouseIn = value; }
        }

        /// <summary>
        /// Move and leave events go only to the dispatcher, not to the base handlers.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            dispatcher.OnMouseMoveDispatch(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            dispatcher.OnMouseLeaveDispatch(e);
        }

        #endregion

        #region 事件
        // 属性 VirtualSizeChanged
        event EventHandler hf;
        /// <summary>
        /// Adding and removing handlers is synchronised on the instance.
        /// </summary>
        public event EventHandler VirtualSizeChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { hf += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { hf -= value; }
        }
        #endregion
        #region 构造函数
        public SelectPeoplePanelControl()
            : base()
        {
            dispatcher = new MouseMoveEventDispatcher(this);
            Dock = DockStyle.Fill;
            bordLineWidth = 0;
            // Each scroll-bar step moves the panel 10 pixels.
            vBar.SmallChange = 10;
            BackColor = Color.White;
        }
        #endregion

    }
}
