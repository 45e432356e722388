namespace NSuite.PopUp
{
    public class PopupFormBase : TemplateForm.Template_Style_Dialog_OneStateForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PopupFormBase()
        {
            InitializeComponent();

        }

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
        protected System.Windows.Forms.Label labelTitle;
        protected TemplateForm.BorderPanel borderPanelBg;
        protected TemplateForm.FillPanel fillPanelBg;


        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelTitle = new System.Windows.Forms.Label();
            this.fillPanelBg = new TemplateForm.FillPanel();
            this.borderPanelBg = new TemplateForm.BorderPanel();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).BeginInit();
            this.titlePanel.SuspendLayout();
            this.fillPanelBg.SuspendLayout();
            this.SuspendLayout();
            // 
            // CloseControlButton
            // 
            this.CloseControlButton.Location = new System.Drawing.Point(678, 5);
            // 
            // titlePanel
            // 
            this.titlePanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.titlePanel.BackColor = System.Drawing.Color.Transparent;
            this.titlePanel.ColorBottomBegin = System.Drawing.Color.Transparent;
            this.titlePanel.ColorBottomBorder = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(166)))), ((int)(((byte)(230)))));
            this.titlePanel.ColorBottomEnd = System.Drawing.Color.Transparent;
            this.titlePanel.ColorTopBegin = System.Drawing.Color.FromArgb(((int)(((byte)(167)))), ((int)(((byte)(208)))), ((int)(((byte)(242)))));
            this.titlePanel.ColorTopBorder = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(166)))), ((int)(((byte)(230)))));
            this.titlePanel.ColorTopEnd = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(166)))), ((int)(((byte)(230)))));
            this.titlePanel.Controls.Add(this.labelTitle);
            this.titlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.titlePanel.Location = new System.Drawing.Point(1, 2);
            this.titlePanel.Margin = new System.Windows.Forms.Padding(1, 3, 1, 0);
            this.titlePanel.PaintRatio = 1F;
            this.titlePanel.Size = new System.Drawing.Size(702, 29);
            this.titlePanel.Controls.SetChildIndex(this.labelTitle, 0);
            this.titlePanel.Controls.SetChildIndex(this.CloseControlButton, 0);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.labelTitle.ForeColor = System.Drawing.Color.Black;
            this.labelTitle.Location = new System.Drawing.Point(14, 8);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(57, 12);
            this.labelTitle.TabIndex = 14;
            this.labelTitle.Text = "弹出窗口";
            // 
            // fillPanelBg
            // 
            this.fillPanelBg.BackColor = System.Drawing.Color.White;
            this.fillPanelBg.Controls.Add(this.borderPanelBg);
            this.fillPanelBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillPanelBg.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(102)))), ((int)(((byte)(139)))));
            this.fillPanelBg.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(166)))), ((int)(((byte)(230)))));
            this.fillPanelBg.Location = new System.Drawing.Point(1, 31);
            this.fillPanelBg.Name = "fillPanelBg";
            this.fillPanelBg.Padding = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.fillPanelBg.Size = new System.Drawing.Size(702, 485);
            this.fillPanelBg.TabIndex = 2;
            // 
            // borderPanelBg
            // 
            this.borderPanelBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderPanelBg.InBoardBorderColor = System.Drawing.Color.White;
            this.borderPanelBg.InBoardWidth = 1F;
            this.borderPanelBg.Location = new System.Drawing.Point(5, 0);
            this.borderPanelBg.Name = "borderPanelBg";
            this.borderPanelBg.OutBoardBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(152)))), ((int)(((byte)(167)))));
            this.borderPanelBg.OutBoardWidth = 1F;
            this.borderPanelBg.Padding = new System.Windows.Forms.Padding(1);
            this.borderPanelBg.Radius = 4;
            this.borderPanelBg.Size = new System.Drawing.Size(692, 480);
            this.borderPanelBg.TabIndex = 0;
            // 
            // PopupFormBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(704, 518);
            this.ColorBorder = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(109)))), ((int)(((byte)(117)))));
            this.Controls.Add(this.fillPanelBg);
            this.Name = "PopupFormBase";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Radius = 1;
            this.Controls.SetChildIndex(this.titlePanel, 0);
            this.Controls.SetChildIndex(this.fillPanelBg, 0);
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).EndInit();
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.fillPanelBg.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
