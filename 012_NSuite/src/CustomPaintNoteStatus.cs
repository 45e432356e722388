namespace NSuite
{
    /// <summary>
    /// 记事条目展开或收起
    /// </summary>
    public enum CustomPaintNoteStatus
    {
        Shrink,
        Expand,
    }
}
