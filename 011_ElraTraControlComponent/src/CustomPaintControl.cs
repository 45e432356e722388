/*
 * Provides the WinForms control that hosts top-level CustomPaintComponentBase objects and turns
 * its window messages into calls on them. Painting hands the same paint arguments to each
 * top-level component in list order, so later components draw over earlier ones. Mouse messages go
 * to the first top-level component whose absolute rectangle holds the pointer, and key messages go
 * to the focus component. For move, click, double-click and key messages, the control's own base
 * handling runs only when no component reports the message as handled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Drawing;
using System.ComponentModel;

namespace ElraTra.Control.Component
{
    /// <summary>
    /// 自定义绘图画布 
    /// </summary>
    public class CustomPaintControl : System.Windows.Forms.Control
    {
        private System.ComponentModel.IContainer components = null;


        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        public CustomPaintControl() {
            InitializeComponent();
            Init();
        }


        #region 成员变量


        /// <summary>
        /// Top-level components in hit-test and paint order; each one's TopParentControl points
        /// back to this control.
        /// </summary>
        protected IList<CustomPaintComponentBase> childList;
        protected CustomPaintComponentBase focusComponent;//处于focus状态的组件

        #endregion

        #region Properties

        public CustomPaintComponentBase FocusedCompopent
        {
            // Only code in the same assembly can change the focus target that receives key events.
            internal set { focusComponent = value; }
            get { return focusComponent; }
        }
        #endregion 

        private void Init()
        {
            childList = new List<CustomPaintComponentBase>(10);
            // UserPaint together with AllPaintingInWmPaint and OptimizedDoubleBuffer makes all
            // drawing happen in OnPaint into a back buffer, and ResizeRedraw repaints the whole
            // control after every resize.
            SetStyle(
                ControlStyles.ContainerControl |
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.Selectable |
                ControlStyles.UserMouse |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true); //启用自定义绘图
            MaximumSize = new Size(int.MaxValue, int.MaxValue);
        }


        #region 方法

        /// <summary>
        /// 控件增加子控件
        /// </summary>
        public virtual void AddComponent(CustomPaintComponentBase c)
        {
            // BackColor is copied once, so later BackColor changes are not pushed to existing
            // components; duplicates are not checked here, unlike in AddChild.
            c.BackgroundColor = BackColor;//继承背景色
            childList.Add(c);
            c.TopParentControl = this;
            // Invalidates the whole control so the new component appears on the next paint.
            Invalidate();
        }

        /// <summary>
        /// 插入控件
        /// </summary>
        public virtual void InsertComponent(CustomPaintComponentBase c,int insertIndex)
        {
            c.BackgroundColor = BackColor;//继承背景色
            childList.Insert(insertIndex, c);
            c.TopParentControl = this;
            Invalidate();
        }

        /// <summary>
        /// 控件移除子控件
        /// </summary>
        public virtual void RemoveComponet(CustomPaintComponentBase c)
        {
            // Removal does not invalidate, so the removed component stays visible until that area
            // is repainted.
            if (childList.Remove(c))
                c.TopParentControl = null;
        }


        /// <summary>
        /// 控制 清除控件树
        /// </summary>
        public virtual void ClearAll()
        {
            // Disposing each child also clears its own subtree. focusComponent is reset so it no
            // longer points to a disposed component.
            foreach (CustomPaintComponentBase c in childList)
                c.Dispose();
            childList.Clear();
            focusComponent = null;
        }




        #endregion


        #region Message
        /// <summary>
        /// 消息分发
        /// </summary>
        /// <param name="result">bool值，代表事件是否被处理</param>
        protected virtual bool DispatchMsg(EventArgs e, EventID nEventID, out bool result)
        {
            // Returns whether some component received the message; result then carries that
            // component's handled flag, and it is false when no component was found.
            CustomPaintComponentBase tmpComponent = null;
            // Mouse messages are matched by position: the first top-level component in list order
            // containing the point wins, even over later overlapping ones, and routing to nested
            // children continues inside that component's handlers.
            if (e is MouseEventArgs)
            {
                foreach (CustomPaintComponentBase c in childList)
                {
                    if (c.IsIn(((MouseEventArgs)e).Location))
                    {
                        tmpComponent = c;
                        break;
                    }
                }
            }
            else
            {
                // Non-mouse messages, such as key presses, go to the focus component if one is
                // set.
                if (focusComponent != null)
                    tmpComponent = focusComponent;
            }

            if (tmpComponent != null)
            {
                result = tmpComponent.WndProc(e, nEventID);
                return true;
            }
            result = false;
            return false;
        }
         
        protected override void OnPaint(PaintEventArgs pe)
        {
            // Every top-level component gets the same PaintEventArgs and decides through
            // InPaintArea whether to draw; base.OnPaint is not called, so this override does not
            // raise the Paint event.
            foreach (CustomPaintComponentBase c in childList)
                c.OnPaint(pe);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // When the pointer is over no component, every top-level component gets OnMouseLeave,
            // on each move.
            bool result = false;
            //消息分发给子组件
            if (!DispatchMsg(e, EventID.MouseMove, out result)) //如果没有子组件接收这个消息
            {
                //先触发子组件的mouse_leave事件
                foreach (CustomPaintComponentBase c in childList)
                    c.OnMouseLeave(e);
            }
            // With the base component handlers, result stays false, so the control's own MouseMove
            // event is raised as well.
            if (!result)
                base.OnMouseMove(e);
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving the control sends OnMouseLeave to all top-level components before the
            // control's own MouseLeave runs.
            foreach (CustomPaintComponentBase c in childList)
                c.OnMouseLeave(e);
            base.OnMouseLeave(e);
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // The WinForms MouseClick is routed as EventID.Click, so components receive the
            // MouseEventArgs that their OnClick casts to.
            bool result = false;
            //消息分发给子组件
            DispatchMsg(e, EventID.Click, out result);
            if (!result)//如果这个Click消息子组件忽略， 则要执行自己的OnClick
                base.OnMouseClick(e);

        }
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            bool result = false;
            //消息分发给子组件
            DispatchMsg(e, EventID.DoubleClick, out result);
            if (!result)//如果这个DoubleClick消息子组件忽略， 则要执行自己的OnMouseDoubleClick
                base.OnMouseDoubleClick(e);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            bool result = false;
            //消息分发给子组件
            DispatchMsg(e, EventID.KeyDown, out result);
            if (!result)//如果这个KeyDown消息子组件忽略， 则要执行自己的OnKeyDown
                base.OnKeyDown(e);
        }
 
        #endregion

   
        

    }

  
}
