using System;

namespace NSuite
{
    /// <summary>
    /// 记事条目事件 (NoteItemFormEventHander) 的参数
    /// </summary>
    public class NoteItemEventArgs : EventArgs
    {
    }
}
