using System.Collections.Generic;

namespace ElraTra.Control.Component
{
    /// <summary>
    /// 事件类型枚举
    /// </summary>
    public enum EventID : int
    {
        /// <summary>
        /// Values count up from Click = 0 in the order listed, so adding an entry in the middle
        /// changes the number of every entry after it.
        /// </summary>
        Click = 0,         //单击事件,
        DoubleClick,       //双击事件
        MouseDown,         //鼠标键按下事件
        MouseUp ,          //鼠标键弹起事件
        MouseMove  ,       //鼠标移动事件
        MouseEnter ,       //鼠标进入事件
        MouseLeave ,       //鼠标离开事件
        KeyDown ,          //键盘按键按下事件
    }

    /// <summary>
    /// 有children的对象
    /// </summary>
    public interface IDispatch
    {
        /// <summary>
        /// Children in hit-test order; MouseMoveEventDispatcher sends the move to the first match
        /// only.
        /// </summary>
        ICollection<CustomPaintComponentBase> ToDispatchColection
        {
            get;
        }

        bool IsMouseIn
        {
            get;
            set;
        }
    }
}
