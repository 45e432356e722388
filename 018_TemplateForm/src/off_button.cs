using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TemplateForm
{
    /// <summary>
    /// A flat tool-bar button whose background picture follows the mouse: img_back at rest,
    /// img_on under the mouse and img_click while pressed. img is the picture on the button face;
    /// folder and filename name where that picture came from.
    /// </summary>
    public class off_button : Button
    {
        #region 字段
        private Image m_img = null;
        private Image m_img_back = null;
        private Image m_img_on = null;
        private Image m_img_click = null;
        private string m_folder = null;
        private string m_filename = null;
        #endregion

        #region 属性
        /// <summary>
        /// 按钮上的图片
        /// </summary>
        public Image img
        {
            get { return m_img; }
            set { m_img = value; this.Image = value; }
        }

        /// <summary>
        /// 正常状态的背景图片
        /// </summary>
        public Image img_back
        {
            get { return m_img_back; }
            set { m_img_back = value; this.BackgroundImage = value; }
        }

        /// <summary>
        /// 鼠标经过时的背景图片
        /// </summary>
        public Image img_on
        {
            get { return m_img_on; }
            set { m_img_on = value; }
        }

        /// <summary>
        /// 鼠标按下时的背景图片
        /// </summary>
        public Image img_click
        {
            get { return m_img_click; }
            set { m_img_click = value; }
        }

        /// <summary>
        /// 图片所在的目录
        /// </summary>
        public string folder
        {
            get { return m_folder; }
            set { m_folder = value; }
        }

        /// <summary>
        /// 图片文件名
        /// </summary>
        public string filename
        {
            get { return m_filename; }
            set { m_filename = value; }
        }
        #endregion

        #region 状态处理
        protected override void OnMouseEnter(EventArgs e)
        {
            this.BackgroundImage = m_img_on;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.BackgroundImage = m_img_back;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                this.BackgroundImage = m_img_click;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                this.BackgroundImage = this.ClientRectangle.Contains(e.Location) ? m_img_on : m_img_back;
            base.OnMouseUp(e);
        }
        #endregion
    }
}
