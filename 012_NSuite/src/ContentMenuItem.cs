/*
 * Pairs a phone type, a display label and a phone number with the Button and TextBox they belong
 * to, so one item object carries both the data and the two WinForms controls tied to it. The
 * constructor sets all five values together, and any of them can be replaced later through its
 * property.
 */
using System.Windows.Forms;

namespace NSuite
{
    /// <summary>
    /// EcmCustomers 电话编辑菜单Item.
    /// </summary>
    public class ContentMenuItem
    {
        /// <summary>
        /// The MobilePhone default is overwritten by the only constructor, so it never survives
        /// into a created item.
        /// </summary>
        private PhoneEditType m_PhoneTypeItem = PhoneEditType.MobilePhone;
        private string m_Display;
        private string m_PhoneText;
        private Button m_button;
        private TextBox m_textbox;

        /// <summary>
        /// Phone 类型
        /// </summary>
        public PhoneEditType PhoneTypeItem
        {
            get { return m_PhoneTypeItem; }
            set { m_PhoneTypeItem = value; }
        }

        /// <summary>
        /// 显示的内容
        /// </summary>
        public string Display
        {
            get { return m_Display; }
            set { m_Display = value; }
        }

        /// <summary>
        /// 电话的号码
        /// </summary>
        public string PhoneText
        {
            get { return m_PhoneText; }
            set { m_PhoneText = value; }
        }

        /// <summary>
        /// 按钮
        /// </summary>
        public Button button
        {
            get { return m_button; }
            set { m_button = value; }
        }

        /// <summary>
        /// 文本框
        /// </summary>
        public TextBox textbox
        {
            get { return m_textbox; }
            set { m_textbox = value; }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="phoneType">电话类型</param>
        /// <param name="display">显示的文本</param>
        /// <param name="phoneNumber">电话号码</param>
        /// <param name="btn">按钮</param>
        /// <param name="txt">文本框</param>
        public ContentMenuItem(PhoneEditType phoneType, string display, string phoneNumber, Button btn, TextBox txt)
        {
            m_PhoneTypeItem = phoneType;
            m_Display = display;
            m_PhoneText = phoneNumber;
            m_button = btn;
            m_textbox = txt;
        }

        /// <summary>
        /// 重载ToString返回显示文本
        /// </summary>
        public override string ToString()
        {
            // List-style controls such as ComboBox and ListBox show an object item by its
            // ToString, so this makes them display the Display text rather than the type name; a
            // null Display gives null here.
            return m_Display;
        }
    }
}
