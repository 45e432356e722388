using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElraTra.Control.Component;

namespace NSuite
{
    /// <summary>
    /// A painted vertical list of task rows (CustomPaintTaskItem), laid out one under the other
    /// with a small gap, like CustomPaintNoteList for notes. Its height follows its rows and
    /// SizeChanged tells the host when it changed.
    /// </summary>
    public class CustomPaintList : CustomPaintComponentBase, IDispatch
    {
        #region 变量

        /// <summary>
        /// Gap above the first row and under every row.
        /// </summary>
        protected const float ItemDistance = 2;

        private MouseMoveEventDispatcher m_Dispatcher;

        #endregion

        #region 事件

        private EventHandler sizeChangedHandler;

        /// <summary>
        /// Raised when the height of the list changed because rows were added or removed.
        /// </summary>
        public event EventHandler SizeChanged
        {
            add { sizeChangedHandler += value; }
            remove { sizeChangedHandler -= value; }
        }

        #endregion

        #region 构造函数

        public CustomPaintList()
        {
            m_Dispatcher = new MouseMoveEventDispatcher(this);
        }

        #endregion

        #region 方法

        /// <summary>
        /// Appends the rows in order, lays them out and reports the new height.
        /// </summary>
        /// <param name="itemList">The rows to append.</param>
        public void AddItemBat(List<CustomPaintTaskItem> itemList)
        {
            int startIndex = this.childrenList.Count;
            foreach (CustomPaintTaskItem item in itemList)
            {
                base.AddChild(item);
                item.BackgroundColor = this.backgroundColor;
            }
            ArrangeItem(startIndex);
            this.OnSizeChanged();
        }

        public override void ClearAll()
        {
            base.ClearAll();
            this.OnSizeChanged();
            this.Invalidate();
        }

        public override void Arrange()
        {
            ArrangeItem(0);
        }

        /// <summary>
        /// Sizes rows from startIndex on to the list's width and stacks them below the rows before
        /// them.
        /// </summary>
        protected void ArrangeItem(int startIndex)
        {
            float y = ItemDistance;
            for (int i = 0; i < childrenList.Count; ++i)
            {
                CustomPaintComponentBase item = childrenList[i];
                if (i >= startIndex)
                {
                    item.Size = new SizeF(Width, item.Height);
                    item.Location = new PointF(0, y);
                    item.Arrange();
                }
                y += item.Height + ItemDistance;
            }
            this.Invalidate();
        }

        /// <summary>
        /// The background of the list and of every row in it.
        /// </summary>
        public override Color BackgroundColor
        {
            get { return base.BackgroundColor; }
            set
            {
                base.BackgroundColor = value;
                foreach (CustomPaintComponentBase child in childrenList)
                    child.BackgroundColor = value;
            }
        }

        public override void OnPaint(PaintEventArgs e)
        {
            if (!InPaintArea(e.ClipRectangle))
                return;

            base.OnDraw(e.Graphics);
            foreach (CustomPaintComponentBase child in childrenList)
                child.OnPaint(e);
        }

        public override bool OnMouseMove(MouseEventArgs e)
        {
            m_Dispatcher.OnMouseMoveDispatch(e);
            return base.OnMouseMove(e);
        }

        public override bool OnMouseLeave(EventArgs e)
        {
            m_Dispatcher.OnMouseLeaveDispatch(e);
            return base.OnMouseLeave(e);
        }

        /// <summary>
        /// Sets the height to the gap plus every row and its gap, plus 2, and raises SizeChanged.
        /// </summary>
        protected void OnSizeChanged()
        {
            float n_height = ItemDistance;
            foreach (CustomPaintComponentBase child in childrenList)
            {
                n_height += child.Height + ItemDistance;
            }

            this.size = new SizeF(size.Width, n_height + 2);

            if (this.sizeChangedHandler != null)
                this.sizeChangedHandler(this, EventArgs.Empty);
        }

        #endregion
    }
}
