/*
 * Routes mouse move and leave events from a container implementing IDispatch to its child
 * components, keeping track of the one child that currently has the pointer. OnMouseMoveDispatch
 * marks the container as hovered and passes the move to the first child, in collection order,
 * whose IsIn accepts the point. When that child changes, it sends a leave to the old child and an
 * enter to the new one. OnMouseLeaveDispatch clears the container flag and sends a leave to the
 * tracked child.
 */
using System;
using System.Windows.Forms;

namespace ElraTra.Control.Component
{
	/// <summary>
	/// 一堆带输入的组件如何处理MouseMove事件【公用代码】
	/// </summary>
	public class MouseMoveEventDispatcher
	{
        /// <summary>
        /// 上次被鼠标所在的对象
        /// </summary>
        CustomPaintComponentBase lastMouseIn_Component;

        private IDispatch dispatchObj;

        public MouseMoveEventDispatcher(IDispatch dispatchObj)
        {
            this.dispatchObj = dispatchObj;
        }

        /// <summary>
        /// 分发MouseMove事件
        /// </summary>
        public bool OnMouseMoveDispatch(MouseEventArgs e)
        {
            dispatchObj.IsMouseIn = true;
            bool isMouseInAnyComponent = false;
            // When children overlap, the first one enumerated gets the event and later ones get
            // nothing.
            foreach (CustomPaintComponentBase componentToMove in dispatchObj.ToDispatchColection)
            {
                if (componentToMove.IsIn(e.Location))
                {
                    isMouseInAnyComponent = true;
                    // Enter fires only on the transition, keyed on the child's own IsMouseIn flag,
                    // so repeated moves inside one child only forward OnMouseMove.
                    if (!componentToMove.IsMouseIn)
                    {
                        SendLastMouseInComponentLeave();
                        componentToMove.IsMouseIn = true;
                        componentToMove.OnMouseEnter(EventArgs.Empty);
                        lastMouseIn_Component = componentToMove;
                    }
                    componentToMove.OnMouseMove(e);
                    break;
                }
            }
            if (!isMouseInAnyComponent)
            {
                SendLastMouseInComponentLeave();
            }
            return true;
        }

        private void SendLastMouseInComponentLeave()
        {
            if (lastMouseIn_Component != null)
            {
                lastMouseIn_Component.IsMouseIn = false;
                // A tracked child that is no longer in the collection has its flag cleared but
                // receives no OnMouseLeave.
                if (dispatchObj.ToDispatchColection.Contains(lastMouseIn_Component))
                    lastMouseIn_Component.OnMouseLeave(EventArgs.Empty);
                lastMouseIn_Component = null;
            }
        }

        /// <summary>
        /// 分发MouseLeave事件
        /// </summary>
        public bool OnMouseLeaveDispatch(EventArgs e)
        {
            dispatchObj.IsMouseIn = false;
            SendLastMouseInComponentLeave();
            return true;
        }
	}
}
