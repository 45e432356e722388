namespace NSuite
{
    public partial class ViewForDialog
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 对话框的客户区面板（标题、内容与按钮面板的容器）
        /// </summary>
        protected ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForClient;

        /// <summary>
        /// 标题面板
        /// </summary>
        protected ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForTop;

        /// <summary>
        /// 内容面板的底衬
        /// </summary>
        protected ElraTra.Common.UI.PanelWithFillStyle PanelMainBg;

        /// <summary>
        /// 内容面板
        /// </summary>
        protected ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForFill;

        /// <summary>
        /// 按钮面板
        /// </summary>
        protected ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForBottom;

        /// <summary>
        /// 标题
        /// </summary>
        protected System.Windows.Forms.Label LabelText;

        /// <summary>
        /// 确定按钮
        /// </summary>
        protected RalreRio.ButtonEx ButtonExForConfirm;

        /// <summary>
        /// 取消按钮
        /// </summary>
        protected RalreRio.ButtonEx ButtonExForCancel;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.PanelWithFillStyleForClient = new ElraTra.Common.UI.PanelWithFillStyle();
            this.PanelMainBg = new ElraTra.Common.UI.PanelWithFillStyle();
            this.PanelWithFillStyleForFill = new ElraTra.Common.UI.PanelWithFillStyle();
            this.PanelWithFillStyleForTop = new ElraTra.Common.UI.PanelWithFillStyle();
            this.LabelText = new System.Windows.Forms.Label();
            this.PanelWithFillStyleForBottom = new ElraTra.Common.UI.PanelWithFillStyle();
            this.ButtonExForConfirm = new RalreRio.ButtonEx();
            this.ButtonExForCancel = new RalreRio.ButtonEx();
            this.PanelWithFillStyleForClient.SuspendLayout();
            this.PanelMainBg.SuspendLayout();
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelWithFillStyleForClient
            // 
            this.PanelWithFillStyleForClient.BackColor = System.Drawing.Color.White;
            this.PanelWithFillStyleForClient.Controls.Add(this.PanelMainBg);
            this.PanelWithFillStyleForClient.Controls.Add(this.PanelWithFillStyleForTop);
            this.PanelWithFillStyleForClient.Controls.Add(this.PanelWithFillStyleForBottom);
            this.PanelWithFillStyleForClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleForClient.Location = new System.Drawing.Point(1, 1);
            this.PanelWithFillStyleForClient.Name = "PanelWithFillStyleForClient";
            this.PanelWithFillStyleForClient.Size = new System.Drawing.Size(445, 184);
            this.PanelWithFillStyleForClient.TabIndex = 0;
            // 
            // PanelMainBg
            // 
            this.PanelMainBg.BackColor = System.Drawing.Color.White;
            this.PanelMainBg.Controls.Add(this.PanelWithFillStyleForFill);
            this.PanelMainBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMainBg.Location = new System.Drawing.Point(0, 34);
            this.PanelMainBg.Name = "PanelMainBg";
            this.PanelMainBg.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.PanelMainBg.Size = new System.Drawing.Size(445, 115);
            this.PanelMainBg.TabIndex = 1;
            // 
            // PanelWithFillStyleForFill
            // 
            this.PanelWithFillStyleForFill.BackColor = System.Drawing.Color.White;
            this.PanelWithFillStyleForFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleForFill.Location = new System.Drawing.Point(0, 1);
            this.PanelWithFillStyleForFill.Name = "PanelWithFillStyleForFill";
            this.PanelWithFillStyleForFill.Size = new System.Drawing.Size(445, 113);
            this.PanelWithFillStyleForFill.TabIndex = 0;
            // 
            // PanelWithFillStyleForTop
            // 
            this.PanelWithFillStyleForTop.Controls.Add(this.LabelText);
            this.PanelWithFillStyleForTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelWithFillStyleForTop.IsActiveExtProperty = true;
            this.PanelWithFillStyleForTop.IsDrawBorder = true;
            this.PanelWithFillStyleForTop.Location = new System.Drawing.Point(0, 0);
            this.PanelWithFillStyleForTop.Name = "PanelWithFillStyleForTop";
            this.PanelWithFillStyleForTop.Radius = 0;
            this.PanelWithFillStyleForTop.RoundStyle = ElraTra.Common.UI.RoundStyleEx.None;
            this.PanelWithFillStyleForTop.Size = new System.Drawing.Size(445, 34);
            this.PanelWithFillStyleForTop.TabIndex = 2;
            this.PanelWithFillStyleForTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseDown);
            this.PanelWithFillStyleForTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseMove);
            this.PanelWithFillStyleForTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseUp);
            // 
            // LabelText
            // 
            this.LabelText.AutoSize = true;
            this.LabelText.BackColor = System.Drawing.Color.Transparent;
            this.LabelText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelText.Location = new System.Drawing.Point(13, 12);
            this.LabelText.Name = "LabelText";
            this.LabelText.Size = new System.Drawing.Size(57, 12);
            this.LabelText.TabIndex = 0;
            this.LabelText.Text = "LabelText";
            this.LabelText.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseDown);
            this.LabelText.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseMove);
            this.LabelText.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Caption_MouseUp);
            // 
            // PanelWithFillStyleForBottom
            // 
            this.PanelWithFillStyleForBottom.Controls.Add(this.ButtonExForConfirm);
            this.PanelWithFillStyleForBottom.Controls.Add(this.ButtonExForCancel);
            this.PanelWithFillStyleForBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelWithFillStyleForBottom.IsActiveExtProperty = true;
            this.PanelWithFillStyleForBottom.IsDrawBorder = true;
            this.PanelWithFillStyleForBottom.Location = new System.Drawing.Point(0, 149);
            this.PanelWithFillStyleForBottom.Name = "PanelWithFillStyleForBottom";
            this.PanelWithFillStyleForBottom.Radius = 0;
            this.PanelWithFillStyleForBottom.RoundStyle = ElraTra.Common.UI.RoundStyleEx.None;
            this.PanelWithFillStyleForBottom.Size = new System.Drawing.Size(445, 35);
            this.PanelWithFillStyleForBottom.TabIndex = 3;
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExForConfirm.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ButtonExForConfirm.Location = new System.Drawing.Point(289, 5);
            this.ButtonExForConfirm.Name = "ButtonExForConfirm";
            this.ButtonExForConfirm.Size = new System.Drawing.Size(72, 25);
            this.ButtonExForConfirm.TabIndex = 0;
            this.ButtonExForConfirm.Text = "确 定";
            this.ButtonExForConfirm.UseVisualStyleBackColor = true;
            // 
            // ButtonExForCancel
            // 
            this.ButtonExForCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExForCancel.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.ButtonExForCancel.Location = new System.Drawing.Point(367, 5);
            this.ButtonExForCancel.Name = "ButtonExForCancel";
            this.ButtonExForCancel.Size = new System.Drawing.Size(72, 25);
            this.ButtonExForCancel.TabIndex = 1;
            this.ButtonExForCancel.Text = "取 消";
            this.ButtonExForCancel.UseVisualStyleBackColor = true;
            // 
            // ViewForDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(92)))), ((int)(((byte)(138)))), ((int)(((byte)(190)))));
            this.ClientSize = new System.Drawing.Size(447, 186);
            this.Controls.Add(this.PanelWithFillStyleForClient);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewForDialog";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.PanelWithFillStyleForClient.ResumeLayout(false);
            this.PanelMainBg.ResumeLayout(false);
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
