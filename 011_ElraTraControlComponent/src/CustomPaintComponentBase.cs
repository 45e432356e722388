/*
 * Defines the abstract base for lightweight components that are drawn onto a CustomPaintControl
 * rather than being real window controls. Components form a tree through childrenList and
 * parentComponent. Each one stores a Location relative to its parent, and the Abs* properties add
 * up ancestor offsets to get coordinates in the hosting control's client area, which hit tests and
 * drawing use. Events arrive through WndProc, which picks an On* handler. The click, double-click,
 * mouse-down and mouse-up handlers pass the event to the first child containing the point, either
 * before or instead of raising their own event. TopParentControl finds the hosting canvas by
 * walking up the parents and caches it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using System.Collections;

namespace ElraTra.Control.Component
{
    /// <summary>
    /// 所以自定义绘图控件的基类
    /// </summary>
    public abstract class CustomPaintComponentBase : IDisposable, IDispatch
    {
        #region events
        /// <summary>
        /// 发生Click时间
        /// </summary>
        public event EventHandler Click;

        /// <summary>
        /// 发生DoubleClick时间
        /// </summary>
        public event EventHandler DoubleClick;

        /// <summary>
        /// MouseDown时间
        /// </summary>
        public event MouseEventHandler MouseDown;

        /// <summary>
        /// MouseUp时间
        /// </summary>
        public event MouseEventHandler MouseUp;

        /// <summary>
        /// MouseMove时间
        /// </summary>
        public event MouseEventHandler MouseMove;

        /// <summary>
        /// ContextMenu时间
        /// </summary>
        public event MouseEventHandler ContextMenu;

        /// <summary>
        /// MouseEnter时间
        /// </summary>
        public event EventHandler MouseEnter;

        /// <summary>
        /// MouseLeave时间
        /// </summary>
        public event EventHandler MouseLeave;


        /// <summary>
        /// KeyDown时间
        /// </summary>
        public event KeyEventHandler KeyDown;

        #endregion

        #region 成员变量
        /// <summary>
        /// Child components in hit-test order: the first child whose rectangle contains a point
        /// receives mouse events, so earlier entries win over later overlapping ones.
        /// </summary>
        protected IList<CustomPaintComponentBase> childrenList;
        /// <summary>
        /// Parent in the tree. It is null for a top-level component, whose Location is then read
        /// directly as client coordinates of the hosting control.
        /// </summary>
        protected CustomPaintComponentBase parentComponent;
        protected PointF location;
        protected SizeF size;
        protected Color backgroundColor;
        /// <summary>
        /// Focus and selection flags are exposed read-only by the properties below, so only
        /// subclasses can change them through these fields.
        /// </summary>
        protected bool focused;
        protected bool selected;
        protected bool hidden;
        /// <summary>
        /// Cached hosting canvas: set directly for top-level components, and filled lazily by the
        /// TopParentControl getter for nested ones.
        /// </summary>
        protected CustomPaintControl parentTopPanel;
        protected bool canFoused;
        protected bool isMouseIn;        
        protected object tag; //给各个控件绑定上对应的数据

        
        #endregion


        #region ctor

        public CustomPaintComponentBase()
        {
            childrenList = new List<CustomPaintComponentBase>();         
            // This default fill is used by Erase until a CustomPaintControl overwrites it with its
            // own BackColor when the component is added there.
            backgroundColor = Color.White;
        }

        #endregion

        #region 实现 IDisposable接口
        /// <summary>
        /// Unlinks from parent and canvas, then disposes and removes every child through ClearAll,
        /// which recurses down the whole subtree.
        /// </summary>
        public virtual void Dispose()
        {
            parentComponent = null;
            parentTopPanel = null;
            ClearAll();
        }
        #endregion

        #region 方法


        /// <summary>
        /// 消息分发函数
        /// </summary>
        public virtual bool WndProc(EventArgs e, EventID nEventID)
        {
            bool result = false;
            // Returns the chosen handler's handled flag; ids not listed fall through and report
            // false. MouseDown, MouseMove and MouseUp require e to be a MouseEventArgs and KeyDown
            // a KeyEventArgs, otherwise the cast throws InvalidCastException.
            switch (nEventID)
            {
                // OnClick and OnDoubleClick take plain EventArgs but cast to MouseEventArgs
                // internally, so callers must still pass mouse arguments.
                case EventID.Click:
                    result =  OnClick(e);
                    break;
                case EventID.DoubleClick:
                    result =  OnDoubleClick(e);
                    break;
                case EventID.MouseDown:
                    result =  OnMouseDown((MouseEventArgs)e);
                    break;
                case EventID.MouseMove:
                    result =  OnMouseMove((MouseEventArgs)e);
                    break;
                case EventID.MouseUp:
                    result =  OnMouseUp((MouseEventArgs)e);
                    break;
                case EventID.MouseEnter:
                    result =  OnMouseEnter(e);
                    break;
                case EventID.MouseLeave:
                    result =  OnMouseLeave(e);
                    break;
                case EventID.KeyDown:
                    result =  OnKeyDown((KeyEventArgs)e);
                    break;
            }
            return result;
        }

        /// <summary>
        /// 绘图函数
        /// </summary>
        public virtual bool OnDraw(Graphics g)
        {
            //只有自己可见才进行绘制
            if (!hidden)
                Erase(g);
            //绘图放到其他地方去完成
            return true;
        }

        /// <summary>
        /// 绘图函数2  用于绘图产生数据需要插入到其他组件的情况
        /// </summary>
        public virtual void Arrange()
        {
            // Recurses depth-first so every descendant gets Arrange; an override that does not
            // call this base method does not reach its children.
            foreach (CustomPaintComponentBase c in childrenList)
                c.Arrange();
        }

        /// <summary>
        /// 需要进行的绘图操作
        /// </summary>
        protected virtual void Erase(Graphics g)
        {
            // Fills the component's absolute rectangle, in hosting-control coordinates, with
            // backgroundColor; the brush is disposed right after the fill.
            using (Brush b = new SolidBrush(backgroundColor))
            {
                g.FillRectangle(b, AbsClientRect);
            }
        }

        public virtual bool InPaintArea(RectangleF rect)
        {

            // OnPaint uses this to skip components outside the clip rectangle; rectangles that
            // only share an edge do not count as intersecting.
            if (rect.IntersectsWith(AbsClientRect))
                return true;
            else
                return false;
        }

        /// <summary>
        /// 获取GDI上面的上下文环境 ， 然后刷新自己  没有进行全局刷新
        /// </summary>
        public virtual void Refresh()
        {
            // Hidden components neither draw nor reach CreateGraphics.
            if (hidden) //隐藏的无法刷新
                return;         
            // Draws immediately on a fresh Graphics from the canvas, outside the control's double
            // buffer and normal paint cycle; only this component's OnDraw runs, so nothing else in
            // the area is repainted.
            using (Graphics g = TopParentControl.CreateGraphics())
            {                
                OnDraw(g);
            }
        }

        /// <summary>
        /// 刷新自己 （自绘消息是先更新窗口为无效，然后在处理消息消息一并处理绘图消息）
        /// </summary>
        public virtual bool Invalidate()
        {
            // Only schedules a repaint: the canvas later runs OnPaint, which redraws every
            // top-level component intersecting the invalid area. Returns false when the component
            // is hidden or has no canvas yet.
            if (!hidden)
            {
                CustomPaintControl c = TopParentControl;
                if(c == null)
                    return false;
                c.Invalidate(SafeConvertToRc(AbsClientRect));
                return true;
            }
            return false;
        }
        /// <summary>
        /// 由于.Net的Rectangle转化成RectangleF会损失精度，  因此此函数进行安全的转化
        /// </summary>
        public static Rectangle SafeConvertToRc(RectangleF rectf)
        {
            // The casts truncate toward zero, and each size gets one extra pixel before
            // truncation. For example, (10.7, 5.2, 20.5, 3.0) becomes (10, 5, 21, 4).
            int x = (int)rectf.X;
            int y = (int)rectf.Y;
            int width = (int)(rectf.Width + 1);
            int height = (int)(rectf.Height + 1);
            return new Rectangle(x, y, width, height);
        }

        /// <summary>
        /// 根据绝对位置（屏幕位置）判断一个点是否在区域里面
        /// </summary>
        public virtual bool PtInArea(Point pt)
        {
            // The point is in hosting-control client coordinates, matching AbsClientRect; Contains
            // excludes the right and bottom edges.
            return AbsClientRect.Contains(pt);
        }

        /// <summary>
        /// 查找某种类型的控件
        /// </summary>
        public virtual ArrayList FindComponents(Type type)
        {
            ArrayList retsult = new ArrayList();
            foreach (CustomPaintComponentBase c in childrenList)
            {
                // Matches by simple type name only, so subclasses do not match but a same-named
                // type from another namespace does. The search covers the whole subtree and lists
                // matches depth-first, each parent before its descendants.
                if (c.GetType().Name == type.Name)
                    retsult.Add(c);
                retsult.AddRange(c.FindComponents(type));
            }
            return retsult;
        }
        /// <summary>
        /// 查找某种类型的控件
        /// </summary>
        public virtual ArrayList FindComponents(Type type,RectangleF rect)
        {
            ArrayList retsult = new ArrayList();
            foreach (CustomPaintComponentBase c in childrenList)
            {
                // Unlike the overload above, IsInstanceOfType also accepts subclasses, and a
                // component counts only when its whole absolute rectangle lies inside rect.
                // Descendants are searched even when their parent does not match.
                if (type.IsInstanceOfType(c) && rect.Contains(c.AbsClientRect))
                    retsult.Add(c);
                retsult.AddRange(c.FindComponents(type, rect));
            }
            return retsult;
        }

        #region 子组件的增加修改删除函数
        /// <summary>
        /// 根据绝对坐标决定点击是否在区域里面
        /// </summary>
        public virtual bool IsIn(PointF absPoint)
        {
            // Same test as PtInArea, but for a PointF; the On* handlers use it on e.Location to
            // choose which child receives an event.
            return AbsClientRect.Contains(absPoint);
        }

        /// <summary>
        /// 增加子组件
        /// </summary>
        public virtual void AddChild(CustomPaintComponentBase child)
        {
            // List.Contains uses Equals, which is reference equality unless overridden; a repeated
            // child throws a plain Exception before any link is changed.
            if (childrenList.Contains(child))
                throw new Exception("加入了重复的控件");
            childrenList.Add(child); child.parentComponent = this;
            // Copies this component's canvas, which is null if this component is not attached yet;
            // in that case the child's TopParentControl getter resolves it later through the
            // parent chain.
            child.parentTopPanel = TopParentControl;
        }

        /// <summary>
        /// 增加子组件
        /// </summary>
        public virtual void InsertChild(CustomPaintComponentBase child,int insertIndex)
        {
            if (childrenList.Contains(child))
                throw new Exception("加入了重复的控件");
            // insertIndex must lie between 0 and the child count, otherwise List.Insert throws
            // ArgumentOutOfRangeException before the parent links are set.
            childrenList.Insert(insertIndex, child); 
            child.parentComponent = this;
            child.parentTopPanel = TopParentControl;
        }

        /// <summary>
        /// 移除子组件
        /// </summary>
        public virtual void RemoveChild(CustomPaintComponentBase child)
        {
            // Only a child actually in the list is unlinked. With both parent and canvas cleared,
            // it reports null for TopParentControl until it is added again.
            if (childrenList.Remove(child))
            {
                child.parentComponent = null;
                child.TopParentControl = null;

            }
        }

        /// <summary>
        /// 处理清空当前控件中的所有控件
        /// </summary>
        public virtual void ClearAll()
        {
            // Each child's Dispose runs its own ClearAll, so the whole subtree is disposed before
            // the list is emptied.
            foreach (CustomPaintComponentBase c in childrenList)
                c.Dispose();
            
            childrenList.Clear();

        }
        #endregion

        #region 信息处理函数

        /// <summary>
        /// 鼠标左键单击
        /// </summary>
        /// <returns>标志着是否已经处理过了这次消息,  返回true表示已经处理过了， 不需其他人在处理这次消息</returns>
        public virtual bool OnClick(EventArgs e)
        {
            bool result = false;
            #region 下传信息
            // Only the first child in list order whose rectangle holds the click receives it, and
            // that child's return value becomes this method's result.
            foreach (CustomPaintComponentBase c in childrenList)
            {
                if (c.IsIn(((MouseEventArgs)e).Location)) //先判断控件是否在我的控件范围里面
                {
                    result = c.OnClick(e);
                    break;
                }
            }
            #endregion
            // This component's Click event fires even when a child handled the click, so a click
            // on a nested component raises Click on it and on every ancestor along the routing
            // path.
            if (Click != null)
                Click(this, e);
            return result;
        }


        /// <summary>
        /// 发生画图事件， 此处应该是画图函数 画在自己的区域内
        /// </summary>
        public virtual void OnPaint(PaintEventArgs e)
        {
            //可以在需要画图的区域才在画图
            if (InPaintArea(e.ClipRectangle)) 
            {
                // Draws only this component itself; this base method does not paint the children.
                OnDraw(e.Graphics);
            }
        }

        /// <summary>
        /// 鼠标左双击
        /// </summary>
        /// <returns>标志着是否已经处理过了这次消息,  返回true表示已经处理过了， 不需其他人在处理这次消息</returns>
        public virtual bool OnDoubleClick(EventArgs e)
        {
            #region 下传信息
            foreach (CustomPaintComponentBase c in childrenList)
                if (c.IsIn(((MouseEventArgs)e).Location))
                {
                    // A child under the point takes the double-click, and this component's
                    // DoubleClick event is then not raised, unlike in OnClick.
                    return c.OnDoubleClick(e);
                }
            #endregion

            if (DoubleClick != null)
                DoubleClick(this, e);


            return false;
          
        }

        /// <summary>
        /// 鼠标左键按下
        /// </summary>
        /// <returns>标志着是否已经处理过了这次消息,  返回true表示已经处理过了， 不需其他人在处理这次消息</returns>
        public virtual bool OnMouseDown(MouseEventArgs e)
        {

            #region 下传信息
            foreach (CustomPaintComponentBase c in childrenList)
                if (c.IsIn(e.Location))
                {
                    // A hit child fully takes over, so this component's MouseDown event and
                    // context-menu handling run only when no child contains the point.
                    return c.OnMouseDown(e);
                }
            #endregion
            if (MouseDown != null)
            {

                MouseDown(this, e);
            }
            // A right-button press also goes to OnContextMenu, whose result becomes the return
            // value; with the base OnContextMenu that result is false.
            if (e.Button == MouseButtons.Right)
                return OnContextMenu(e);
                return false;
        }
        /// <summary>
        /// 鼠标左键弹起
        /// </summary>
        /// <returns>标志着是否已经处理过了这次消息,  返回true表示已经处理过了， 不需其他人在处理这次消息</returns>
        public virtual bool OnMouseUp(MouseEventArgs e)
        {
            #region 下传信息
            foreach (CustomPaintComponentBase c in childrenList)
                if (c.IsIn(e.Location))
                {
                    return c.OnMouseUp(e);
                }
            #endregion
            if (MouseUp != null)
                MouseUp(this, e);
            return false;
        }

        /// <summary>
        /// 鼠标移动
        /// </summary>
        /// <returns>标志着是否已经处理过了这次消息,  返回true表示已经处理过了， 不需其他人在处理这次消息</returns>
        public virtual bool OnMouseMove(MouseEventArgs e)
        {
            // Not forwarded to children: the canvas calls WndProc only on the top-level component
            // found by its own hit test.
            if (MouseMove != null)
                MouseMove(this, e);
            return false;
        }

        /// <summary>
        /// 鼠标右键按下
        /// </summary>
        /// <returns>标志着是否已经处理过了这次消息,  返回true表示已经处理过了， 不需其他人在处理这次消息</returns>
        public virtual bool OnContextMenu(MouseEventArgs e)
        {
            if (ContextMenu != null)
                ContextMenu(this, e);
                return false;
        }

        /// <summary>
        /// 鼠标进入
        /// </summary>
        /// <returns>标志着是否已经处理过了这次消息,  返回true表示已经处理过了， 不需其他人在处理这次消息</returns>
        public virtual bool OnMouseEnter(EventArgs e)
        {
            if (MouseEnter != null)
                MouseEnter(this, e);
            return false;
        }

        /// <summary>
        /// 鼠标离开
        /// </summary>
        /// <returns>标志着是否已经处理过了这次消息,  返回true表示已经处理过了， 不需其他人在处理这次消息</returns>
        public virtual bool OnMouseLeave(EventArgs e)
        {
            // The canvas calls this on every top-level child whenever the mouse moves over no
            // child or leaves the control, so MouseLeave can fire repeatedly in a row.
            if (MouseLeave != null)
                MouseLeave(this, e);
            return false;
            
        }


        /// <summary>
        /// 按键按下
        /// </summary>
        /// <returns>标志着是否已经处理过了这次消息,  返回true表示已经处理过了， 不需其他人在处理这次消息</returns>
        public virtual bool OnKeyDown(KeyEventArgs e)
        {
            // Key events reach a component only as the canvas's focus component, never by hit
            // testing.
            if(KeyDown != null)
                KeyDown(this,e);
            return false;
        }

        #endregion
        #endregion


        
        #region Properties
        /// <summary>
        /// 用来消息分发时使用，还有控件的遍历使用
        /// </summary>
        public ICollection<CustomPaintComponentBase> ToDispatchColection
        {
            get
            {
                // Returns the live child list, so changes made through it bypass AddChild's
                // duplicate check and parent linking.
                return childrenList;
            }
        }

        /// <summary>
        /// 该组件绘制的画布，
        /// </summary>
        public virtual CustomPaintControl TopParentControl
        {
            get
            {
                //是最父的组件
                if (parentTopPanel != null)
                    return parentTopPanel;
                //先不考虑跨panel,  直接寻找最终的父组件
                CustomPaintComponentBase tmp = parentComponent;
                // Walks up to the nearest ancestor with a cached canvas and stores that canvas in
                // this component, so later calls return in one step. The cached value is not
                // checked again; it changes only through the setter, RemoveChild or Dispose.
                while (tmp != null && tmp.parentTopPanel == null)
                    tmp = tmp.parentComponent;
                if (tmp != null)
                {
                    parentTopPanel = tmp.parentTopPanel;
                    return parentTopPanel;
                }
                else
                    return null;
            }
            set
            {
                // CustomPaintControl sets this for its top-level components, and RemoveChild sets
                // it to null.
                parentTopPanel = value;
            }
        }
        /// <summary>
        /// 判断自己是否聚焦
        /// </summary>
        public bool Focused
        {
            get
            {
                return focused;
            }
        }
        /// <summary>
        /// 判断自己是否被选中
        /// </summary>
        public virtual bool Selected
        {
            get
            {
                return selected;
            }
        }
        /// <summary>
        /// 绝对坐标系y起始
        /// </summary>
        public virtual float AbsTop
        {
            get
            {
                // Each Abs coordinate adds the parent's absolute left or top to this component's
                // own edge, recursing up to the root, whose offset is 0. With a parent at (10, 20)
                // and a child at (5, 5) sized 30 by 10, the child's AbsLeft, AbsTop, AbsRight and
                // AbsBottom are 15, 25, 45 and 35.
                float parentTop = 0f;
                if (parentComponent != null)
                    parentTop = parentComponent.AbsTop;
                return Top + parentTop;
            }
        }

        /// <summary>
        /// 绝对坐标系y终止
        /// </summary>
        public virtual float AbsBottom
        {
            get
            {
                // Bottom already includes this component's height, so only the parent's absolute
                // top is added.
                float parentTop = 0f;
                if (parentComponent != null)
                    parentTop = parentComponent.AbsTop;
                return Bottom + parentTop;
            }
        }

        /// <summary>
        /// 绝对坐标系x终止
        /// </summary>
        public virtual float AbsRight
        {
            get
            {
                float parentLeft = 0f;
                if (parentComponent != null)
                    parentLeft = parentComponent.AbsLeft;
                return Right + parentLeft;
            }
        }

        /// <summary>
        /// 绝对坐标系x起始
        /// </summary>
        public virtual float AbsLeft
        {
            get
            {
                float parentLeft = 0f;
                if (parentComponent != null)
                    parentLeft = parentComponent.AbsLeft;
                return Left + parentLeft;
            } 
        }
        /// <summary>
        /// 是否显示
        /// </summary>
        public virtual bool Hidden
        {
            set { hidden = value; }
            get { return hidden; }          
        }

        public float Width
        {
            get { return Size.Width; }
        }

        public float Height
        {
            get { return Size.Height; }
        }

        public float Left
        {
            get { return Location.X; }
        }
        public float Top
        {
            get { return location.Y; }
        }
        public float Right
        {
            get { return location.X + size.Width; }
        }
        public float Bottom
        {
            get { return location.Y + size.Height; }
        }


        /// <summary>
        /// 相对于父区域的坐标 范围
        /// </summary>
        public virtual PointF Location
        {
            get { return location; }
            set { location = value; }
        }
        /// <summary>
        /// 自己的宽高
        /// </summary>
        public virtual SizeF Size
        {
            get { return size; }
            set { size = value; }
        }
        public virtual RectangleF ClientRect
        {
            get
            {
                // Local rectangle with its origin at 0,0, unlike AbsClientRect, which is placed in
                // hosting-control coordinates.
                return new RectangleF(0, 0, size.Width, size.Height);
            }
        }

        public RectangleF AbsClientRect
        {
            get
            {
                // Used for hit tests, erasing and invalidation. It depends on the Locations along
                // the whole parent chain, so moving a parent moves every descendant.
                return new RectangleF(AbsLeft, AbsTop, size.Width, size.Height);
            }
        }
        /// <summary>
        /// 鼠标是否进入过自己的区域
        /// </summary>
        public bool IsMouseIn
        {
            // Only stored here; this class neither sets nor reads the flag itself.
            get { return isMouseIn; }
            set { isMouseIn = value; }
        }

        
        /// <summary>
        /// 领外专门设置的一个Tag用于扩展
        /// </summary>
        public object Tag
        {
            set { tag = value; }
            get { return tag; }
        }

        public virtual Color BackgroundColor
        {
            get { return backgroundColor; }
            // Setting the color does not repaint; a later Invalidate or Refresh shows it.
            set { backgroundColor = value; }
        }

      
        #endregion
    }
}
