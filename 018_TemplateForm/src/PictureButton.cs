using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TemplateForm
{
    /// <summary>
    /// A picture box used as a button: it shows MouseLeaveImage at rest, MouseEnterImage under the
    /// mouse, MouseDownImage while pressed and ImageForDisable while disabled. A state whose image
    /// is null keeps the picture shown before.
    /// </summary>
    public class PictureButton : PictureBox
    {
        #region 字段
        private Image m_MouseEnterImage = null;
        private Image m_MouseLeaveImage = null;
        private Image m_MouseDownImage = null;
        private Image m_ImageForDisable = null;
        private bool m_MouseInside = false;
        #endregion

        #region 构造函数
        public PictureButton()
        {
        }

        public PictureButton(IContainer container)
        {
            if (container != null)
                container.Add(this);
        }
        #endregion

        #region 属性
        /// <summary>
        /// 鼠标进入时的图片
        /// </summary>
        public Image MouseEnterImage
        {
            get { return m_MouseEnterImage; }
            set
            {
                m_MouseEnterImage = value;
                if (this.Enabled && m_MouseInside)
                    ShowImage(value);
            }
        }

        /// <summary>
        /// 鼠标离开(正常状态)时的图片
        /// </summary>
        public Image MouseLeaveImage
        {
            get { return m_MouseLeaveImage; }
            set
            {
                m_MouseLeaveImage = value;
                if (this.Enabled && !m_MouseInside)
                    ShowImage(value);
            }
        }

        /// <summary>
        /// 鼠标按下时的图片
        /// </summary>
        public Image MouseDownImage
        {
            get { return m_MouseDownImage; }
            set { m_MouseDownImage = value; }
        }

        /// <summary>
        /// 禁用时的图片
        /// </summary>
        public Image ImageForDisable
        {
            get { return m_ImageForDisable; }
            set
            {
                m_ImageForDisable = value;
                if (!this.Enabled)
                    ShowImage(value);
            }
        }
        #endregion

        #region 状态处理
        private void ShowImage(Image image)
        {
            if (image != null)
                this.Image = image;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            m_MouseInside = true;
            ShowImage(m_MouseEnterImage);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_MouseInside = false;
            ShowImage(m_MouseLeaveImage);
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                ShowImage(m_MouseDownImage);
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Back to the hover picture when released over the button, else to the resting one.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                m_MouseInside = this.ClientRectangle.Contains(e.Location);
                ShowImage(m_MouseInside ? m_MouseEnterImage : m_MouseLeaveImage);
            }
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            if (this.Enabled)
            {
                m_MouseInside = false;
                ShowImage(m_MouseLeaveImage);
            }
            else
            {
                ShowImage(m_ImageForDisable);
            }
            base.OnEnabledChanged(e);
        }
        #endregion
    }
}
