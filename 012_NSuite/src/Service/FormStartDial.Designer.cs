namespace NSuite.Service
{
    partial class FormStartDial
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStartDial));
            this.cmbBoxCallingNumber = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.labelCalledNumber = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.btnMakeCall = new RalreRio.ButtonEx();
            this.borderPanelBg.SuspendLayout();
            this.fillPanelBg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).BeginInit();
            this.titlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(31, 12);
            this.labelTitle.Text = "外呼";
            // 
            // borderPanelBg
            // 
            this.borderPanelBg.Controls.Add(this.btnMakeCall);
            this.borderPanelBg.Controls.Add(this.lblError);
            this.borderPanelBg.Controls.Add(this.labelCalledNumber);
            this.borderPanelBg.Controls.Add(this.label2);
            this.borderPanelBg.Controls.Add(this.label1);
            this.borderPanelBg.Controls.Add(this.cmbBoxCallingNumber);
            this.borderPanelBg.Size = new System.Drawing.Size(285, 138);
            this.borderPanelBg.Controls.SetChildIndex(this.cmbBoxCallingNumber, 0);
            this.borderPanelBg.Controls.SetChildIndex(this.label1, 0);
            this.borderPanelBg.Controls.SetChildIndex(this.label2, 0);
            this.borderPanelBg.Controls.SetChildIndex(this.labelCalledNumber, 0);
            this.borderPanelBg.Controls.SetChildIndex(this.lblError, 0);
            this.borderPanelBg.Controls.SetChildIndex(this.btnMakeCall, 0);
            // 
            // fillPanelBg
            // 
            this.fillPanelBg.Size = new System.Drawing.Size(295, 143);
            // 
            // CloseControlButton
            // 
            this.CloseControlButton.Location = new System.Drawing.Point(273, 5);
            // 
            // titlePanel
            // 
            this.titlePanel.Size = new System.Drawing.Size(295, 29);
            this.titlePanel.Controls.SetChildIndex(this.labelTitle, 0);
            this.titlePanel.Controls.SetChildIndex(this.CloseControlButton, 0);
            // 
            // cmbBoxCallingNumber
            // 
            this.cmbBoxCallingNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBoxCallingNumber.FormattingEnabled = true;
            this.cmbBoxCallingNumber.ItemHeight = 12;
            this.cmbBoxCallingNumber.Location = new System.Drawing.Point(89, 35);
            this.cmbBoxCallingNumber.Name = "cmbBoxCallingNumber";
            this.cmbBoxCallingNumber.Size = new System.Drawing.Size(153, 20);
            this.cmbBoxCallingNumber.TabIndex = 0;
            this.cmbBoxCallingNumber.SelectedValueChanged += new System.EventHandler(this.cmbBoxCallingNumber_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "主叫号码";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 87);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "被叫号码";
            // 
            // labelCalledNumber
            // 
            this.labelCalledNumber.AutoSize = true;
            this.labelCalledNumber.Location = new System.Drawing.Point(89, 87);
            this.labelCalledNumber.Name = "labelCalledNumber";
            this.labelCalledNumber.Size = new System.Drawing.Size(77, 12);
            this.labelCalledNumber.TabIndex = 3;
            this.labelCalledNumber.Text = "calledNumber";
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Firebrick;
            this.lblError.Location = new System.Drawing.Point(27, 63);
            this.lblError.Name = "lblError";
            this.lblError.Size = new System.Drawing.Size(125, 12);
            this.lblError.TabIndex = 5;
            this.lblError.Text = "主叫号码不能为手机号";
            // 
            // btnMakeCall
            // 
            this.btnMakeCall.Location = new System.Drawing.Point(178, 81);
            this.btnMakeCall.Name = "btnMakeCall";
            this.btnMakeCall.Size = new System.Drawing.Size(64, 24);
            this.btnMakeCall.TabIndex = 6;
            this.btnMakeCall.Text = "外呼";
            this.btnMakeCall.UseVisualStyleBackColor = true;
            // 
            // FormStartDial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(299, 176);
            this.DBClkEffect = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormStartDial";
            this.Resizable = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "外呼";
            this.TopMost = true;
            this.borderPanelBg.ResumeLayout(false);
            this.borderPanelBg.PerformLayout();
            this.fillPanelBg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).EndInit();
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelCalledNumber;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbBoxCallingNumber;
        private System.Windows.Forms.Label lblError;
        private RalreRio.ButtonEx btnMakeCall;
    }
}
