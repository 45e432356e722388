namespace NSuite.RemindManager
{
    /// <summary>
    /// 任务提醒的委托
    /// </summary>
    public delegate void TaskAlertHandler();
}
