namespace NSuite
{
    partial class EditRecentBirthdayForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LabelPhoneNumber = new System.Windows.Forms.Label();
            this.TextBoxDayCount = new System.Windows.Forms.TextBox();
            this.lblErrorTip = new System.Windows.Forms.Label();
            this.timerForShowInfo = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Size = new System.Drawing.Size(83, 12);
            this.LabelText.Text = "最近生日设置";
            // 
            // ButtonExForCancel
            // 
            this.ButtonExForCancel.Click += new System.EventHandler(this.ButtonExForCancel_Click);
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.Click += new System.EventHandler(this.ButtonExForConfirm_Click);
            // 
            // PanelWithFillStyleForFill
            // 
            this.PanelWithFillStyleForFill.Controls.Add(this.panel1);
            this.PanelWithFillStyleForFill.Size = new System.Drawing.Size(445, 119);
            // 
            // PanelWithFillStyleForBottom
            // 
            this.PanelWithFillStyleForBottom.Controls.Add(this.lblErrorTip);
            this.PanelWithFillStyleForBottom.Location = new System.Drawing.Point(0, 151);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.ButtonExForConfirm, 0);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.ButtonExForCancel, 0);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.lblErrorTip, 0);
            // 
            // LabelPhoneNumber
            // 
            this.LabelPhoneNumber.AutoSize = true;
            this.LabelPhoneNumber.Location = new System.Drawing.Point(38, 37);
            this.LabelPhoneNumber.Name = "LabelPhoneNumber";
            this.LabelPhoneNumber.Size = new System.Drawing.Size(149, 12);
            this.LabelPhoneNumber.TabIndex = 0;
            this.LabelPhoneNumber.Text = "在最近生日分组中显示最近";
            // 
            // TextBoxDayCount
            // 
            this.TextBoxDayCount.Location = new System.Drawing.Point(192, 33);
            this.TextBoxDayCount.Name = "TextBoxDayCount";
            this.TextBoxDayCount.Size = new System.Drawing.Size(82, 21);
            this.TextBoxDayCount.TabIndex = 4;
            this.TextBoxDayCount.Visible = false;
            // 
            // lblErrorTip
            // 
            this.lblErrorTip.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lblErrorTip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblErrorTip.ForeColor = System.Drawing.Color.Black;
            this.lblErrorTip.Image = NSuite.Properties.Resources.Warning_16;
            this.lblErrorTip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblErrorTip.Location = new System.Drawing.Point(12, 6);
            this.lblErrorTip.Name = "lblErrorTip";
            this.lblErrorTip.Size = new System.Drawing.Size(257, 21);
            this.lblErrorTip.TabIndex = 433;
            this.lblErrorTip.Text = "显示添加号码过程中出现的信息";
            this.lblErrorTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErrorTip.Visible = false;
            // 
            // timerForShowInfo
            // 
            this.timerForShowInfo.Interval = 10;
            this.timerForShowInfo.Tick += new System.EventHandler(this.timerForShowInfo_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(277, 37);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 5;
            this.label1.Text = "过生日的联系人";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "三天内",
            "一周内",
            "两周内",
            "三周内",
            "一个月内"});
            this.comboBox1.Location = new System.Drawing.Point(192, 33);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(79, 20);
            this.comboBox1.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(242, 245, 250);
            this.panel1.Controls.Add(this.LabelPhoneNumber);
            this.panel1.Controls.Add(this.TextBoxDayCount);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.comboBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(445, 117);
            this.panel1.TabIndex = 7;
            // 
            // EditRecentBirthdayForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(447, 186);
            this.Name = "EditRecentBirthdayForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Deactivate += new System.EventHandler(this.EditRecentBirthdayForm_Deactivate);
            this.Load += new System.EventHandler(this.EditRecentBirthdayForm_Load);
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.PanelWithFillStyleForBottom.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label LabelPhoneNumber;
        private System.Windows.Forms.TextBox TextBoxDayCount;
        private System.Windows.Forms.Label lblErrorTip;
        private System.Windows.Forms.Timer timerForShowInfo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Panel panel1;
    }
}
