/*
 * NoneClick means nothing was hit; each other value pairs a part with a single or double click.
 */
namespace NSuite
{
    /// <summary>
    /// 列表视图中鼠标点中的部位
    /// </summary>
    public enum ClickType
    {
        NoneClick,
        SignClick,
        SignDoubleClick,
        BoundClick,
        BoundDoubleClick,
    }
}
