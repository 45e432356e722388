namespace NSuite
{
    /// <summary>
    /// ListModel 驱动的控件种类
    /// </summary>
    public enum ControlType
    {
        None,
    }
}
