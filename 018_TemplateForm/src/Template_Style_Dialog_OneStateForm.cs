/*
 * Builds a fixed-size dialog that adds a single close button to the inherited title panel. The
 * button is anchored to the top right and takes its images for each mouse state from the form's
 * resources. Clicking it closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TemplateForm {
    /// <summary>
    /// 单操作按键窗体
    /// </summary>
    public class Template_Style_Dialog_OneStateForm : Template_Style_Dialog_BaseForm {
        /// <summary>
        /// Public, so callers and derived forms can reach the close button directly.
        /// </summary>
        public PictureButton CloseControlButton;
        public Template_Style_Dialog_OneStateForm() {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing) {
            // Releases the container that InitializeComponent created, before the base class
            // cleans up.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private IContainer components = null;
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Template_Style_Dialog_OneStateForm));
            this.CloseControlButton = new PictureButton(this.components);
            this.titlePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).BeginInit();
            this.SuspendLayout();

            this.titlePanel.Controls.Add(this.CloseControlButton);
            this.titlePanel.Radius = 1;
            this.titlePanel.Size = new System.Drawing.Size(457, 27);

            this.CloseControlButton.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.CloseControlButton.BackColor = System.Drawing.Color.Transparent;
            this.CloseControlButton.BackgroundImageLayout = ImageLayout.Stretch;
            this.CloseControlButton.Image = ((Image)(resources.GetObject("CloseControlButton.Image")));
            this.CloseControlButton.Location = new System.Drawing.Point(435, 3);
            this.CloseControlButton.MouseDownImage = ((Image)(resources.GetObject("CloseControlButton.MouseDownImage")));
            this.CloseControlButton.MouseEnterImage = ((Image)(resources.GetObject("CloseControlButton.MouseEnterImage")));
            this.CloseControlButton.MouseLeaveImage = ((Image)(resources.GetObject("CloseControlButton.MouseLeaveImage")));
            this.CloseControlButton.Name = "CloseControlButton";
            this.CloseControlButton.Size = new System.Drawing.Size(18, 18);
            this.CloseControlButton.SizeMode = PictureBoxSizeMode.AutoSize;
            this.CloseControlButton.TabIndex = 13;
            this.CloseControlButton.TabStop = false;
            this.CloseControlButton.Click += new System.EventHandler(this.CloseControlButton_Click);

            // 
            // Template_Style_Dialog_OneStateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(459, 239);
            this.Name = "Template_Style_Dialog_OneStateForm";
            this.Sizeable = false;
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// 关闭对话框
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">A <see cref="EventArgs"/> that contains the event data.</param>
        private void CloseControlButton_Click(object sender, EventArgs e) {
            // The button's only action; nothing is checked before the form closes.
            this.Close();
        }
    }
}
