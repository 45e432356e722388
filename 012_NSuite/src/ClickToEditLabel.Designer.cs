using System.Windows.Forms;
namespace NSuite
{
    partial class ClickToEditLabel
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.backBorderPanel = new TemplateForm.FillBorderPanel();
            this.SuspendLayout();
            // 
            // backBorderPanel
            // 
            this.backBorderPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.backBorderPanel.BackColor = System.Drawing.Color.Transparent;
            this.backBorderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.backBorderPanel.InBoardBorderColor = System.Drawing.Color.White;
            this.backBorderPanel.InBoardWidth = 1F;
            this.backBorderPanel.LinearGradientEndColor = System.Drawing.Color.Transparent;
            this.backBorderPanel.LinearGradientStartColor = System.Drawing.Color.Transparent;
            this.backBorderPanel.Location = new System.Drawing.Point(0, 0);
            this.backBorderPanel.Name = "backBorderPanel";
            this.backBorderPanel.OutBoardBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(232)))), ((int)(((byte)(240)))));
            this.backBorderPanel.OutBoardWidth = 1F;
            this.backBorderPanel.Radius = 5;
            this.backBorderPanel.Size = new System.Drawing.Size(194, 84);
            this.backBorderPanel.TabIndex = 0;
            // 
            // ClickToEditLabel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.backBorderPanel);
            this.Name = "ClickToEditLabel";
            this.Size = new System.Drawing.Size(194, 84);
            this.ResumeLayout(false);

        }

        #endregion

        private TemplateForm.FillBorderPanel backBorderPanel;
    }
}
