namespace NSuite
{
    /// <summary>
    /// NoteType 记事本和简单任务分类
    /// </summary>
    public enum NoteType
    {
        /// <summary>
        /// Values 0 to 3 line up with the first four FilterType members.
        /// </summary>
        Common,
        Person, //联系人
        BoundHistory, //呼入
        SmsHistory, //短信
    }
}
