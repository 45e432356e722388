using System.Windows.Forms;

namespace ElraTra.Common.UI
{
    /// <summary>
    /// DataGridViewExtend 扩展数据源模式下单元格取值与格式化的提供者。
    /// </summary>
    public interface IControllerForExtend
    {
        /// <summary>
        /// 提供单元格的值
        /// </summary>
        void OnCellValueNeeded(DataGridViewCellValueEventArgs e);

        /// <summary>
        /// 格式化单元格
        /// </summary>
        void OnCellFormatting(DataGridViewCellFormattingEventArgs e);
    }
}
