namespace NSuite
{
    partial class ControlForSetupHangupSMS
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelAgentTel;
        private System.Windows.Forms.ComboBox ComboBoxAgentTel;
        private System.Windows.Forms.Label lblErrorTip;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPagePolicy;
        private System.Windows.Forms.TabPage tabPageLimit;
        private System.Windows.Forms.TabPage tabPageBlacklist;
        private System.Windows.Forms.DataGridView dataGridViewPolicy;
        private System.Windows.Forms.Label LabelLimitContent;
        private System.Windows.Forms.ListBox ListBoxBlacklist;
        private System.Windows.Forms.TextBox TextBoxBlacklist;
        private RalreRio.ButtonEx ButtonExAddPolicy;
        private RalreRio.ButtonEx ButtonExEditPolicy;
        private RalreRio.ButtonEx ButtonExDeletePolicy;
        private RalreRio.ButtonEx ButtonExEditLimit;
        private RalreRio.ButtonEx ButtonExAddBlacklist;
        private RalreRio.ButtonEx ButtonExDeleteBlacklist;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAgentTel;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTimeBound;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSmsType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnSmsPolicy;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnContent;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelAgentTel = new System.Windows.Forms.Label();
            this.ComboBoxAgentTel = new System.Windows.Forms.ComboBox();
            this.lblErrorTip = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPagePolicy = new System.Windows.Forms.TabPage();
            this.tabPageLimit = new System.Windows.Forms.TabPage();
            this.tabPageBlacklist = new System.Windows.Forms.TabPage();
            this.dataGridViewPolicy = new System.Windows.Forms.DataGridView();
            this.LabelLimitContent = new System.Windows.Forms.Label();
            this.ListBoxBlacklist = new System.Windows.Forms.ListBox();
            this.TextBoxBlacklist = new System.Windows.Forms.TextBox();
            this.ButtonExAddPolicy = new RalreRio.ButtonEx();
            this.ButtonExEditPolicy = new RalreRio.ButtonEx();
            this.ButtonExDeletePolicy = new RalreRio.ButtonEx();
            this.ButtonExEditLimit = new RalreRio.ButtonEx();
            this.ButtonExAddBlacklist = new RalreRio.ButtonEx();
            this.ButtonExDeleteBlacklist = new RalreRio.ButtonEx();
            this.ColumnAgentTel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTimeBound = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSmsType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnSmsPolicy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnContent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl.SuspendLayout();
            this.tabPagePolicy.SuspendLayout();
            this.tabPageLimit.SuspendLayout();
            this.tabPageBlacklist.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPolicy)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelAgentTel
            // 
            this.LabelAgentTel.AutoSize = true;
            this.LabelAgentTel.BackColor = System.Drawing.Color.Transparent;
            this.LabelAgentTel.Location = new System.Drawing.Point(14, 12);
            this.LabelAgentTel.Name = "LabelAgentTel";
            this.LabelAgentTel.Text = "电话号码：";
            // 
            // ComboBoxAgentTel
            // 
            this.ComboBoxAgentTel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxAgentTel.Location = new System.Drawing.Point(80, 8);
            this.ComboBoxAgentTel.Name = "ComboBoxAgentTel";
            this.ComboBoxAgentTel.Size = new System.Drawing.Size(160, 20);
            this.ComboBoxAgentTel.TabIndex = 0;
            this.ComboBoxAgentTel.SelectedIndexChanged += new System.EventHandler(this.ComboBoxAgentTel_SelectedIndexChanged);
            // 
            // lblErrorTip
            // 
            this.lblErrorTip.AutoSize = true;
            this.lblErrorTip.BackColor = System.Drawing.Color.Transparent;
            this.lblErrorTip.ForeColor = System.Drawing.Color.Red;
            this.lblErrorTip.Location = new System.Drawing.Point(260, 12);
            this.lblErrorTip.Name = "lblErrorTip";
            this.lblErrorTip.Visible = false;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tabPagePolicy);
            this.tabControl.Controls.Add(this.tabPageLimit);
            this.tabControl.Controls.Add(this.tabPageBlacklist);
            this.tabControl.Location = new System.Drawing.Point(10, 36);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(729, 298);
            this.tabControl.TabIndex = 1;
            // 
            // tabPagePolicy
            // 
            this.tabPagePolicy.Controls.Add(this.dataGridViewPolicy);
            this.tabPagePolicy.Location = new System.Drawing.Point(4, 22);
            this.tabPagePolicy.Name = "tabPagePolicy";
            this.tabPagePolicy.Size = new System.Drawing.Size(721, 272);
            this.tabPagePolicy.TabIndex = 0;
            this.tabPagePolicy.Text = "挂机短信策略";
            this.tabPagePolicy.UseVisualStyleBackColor = true;
            // 
            // tabPageLimit
            // 
            this.tabPageLimit.Controls.Add(this.LabelLimitContent);
            this.tabPageLimit.Location = new System.Drawing.Point(4, 22);
            this.tabPageLimit.Name = "tabPageLimit";
            this.tabPageLimit.Size = new System.Drawing.Size(721, 272);
            this.tabPageLimit.TabIndex = 1;
            this.tabPageLimit.Text = "发送限制";
            this.tabPageLimit.UseVisualStyleBackColor = true;
            // 
            // tabPageBlacklist
            // 
            this.tabPageBlacklist.Controls.Add(this.TextBoxBlacklist);
            this.tabPageBlacklist.Controls.Add(this.ListBoxBlacklist);
            this.tabPageBlacklist.Location = new System.Drawing.Point(4, 22);
            this.tabPageBlacklist.Name = "tabPageBlacklist";
            this.tabPageBlacklist.Size = new System.Drawing.Size(721, 272);
            this.tabPageBlacklist.TabIndex = 2;
            this.tabPageBlacklist.Text = "例外名单";
            this.tabPageBlacklist.UseVisualStyleBackColor = true;
            this.tabPagePolicy.Controls.Add(this.ButtonExAddPolicy);
            this.tabPagePolicy.Controls.Add(this.ButtonExEditPolicy);
            this.tabPagePolicy.Controls.Add(this.ButtonExDeletePolicy);
            this.tabPageLimit.Controls.Add(this.ButtonExEditLimit);
            this.tabPageBlacklist.Controls.Add(this.ButtonExAddBlacklist);
            this.tabPageBlacklist.Controls.Add(this.ButtonExDeleteBlacklist);
            // 
            // dataGridViewPolicy
            // 
            this.dataGridViewPolicy.AllowUserToAddRows = false;
            this.dataGridViewPolicy.AllowUserToDeleteRows = false;
            this.dataGridViewPolicy.AllowUserToResizeRows = false;
            this.dataGridViewPolicy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewPolicy.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            this.dataGridViewPolicy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewPolicy.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnAgentTel,
            this.ColumnTimeBound,
            this.ColumnSmsType,
            this.ColumnSmsPolicy,
            this.ColumnContent});
            this.dataGridViewPolicy.Location = new System.Drawing.Point(6, 8);
            this.dataGridViewPolicy.MultiSelect = false;
            this.dataGridViewPolicy.Name = "dataGridViewPolicy";
            this.dataGridViewPolicy.ReadOnly = true;
            this.dataGridViewPolicy.RowHeadersVisible = false;
            this.dataGridViewPolicy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewPolicy.Size = new System.Drawing.Size(636, 258);
            this.dataGridViewPolicy.TabIndex = 0;
            // 
            // LabelLimitContent
            // 
            this.LabelLimitContent.Location = new System.Drawing.Point(30, 20);
            this.LabelLimitContent.Name = "LabelLimitContent";
            this.LabelLimitContent.Size = new System.Drawing.Size(400, 60);
            // 
            // ListBoxBlacklist
            // 
            this.ListBoxBlacklist.IntegralHeight = false;
            this.ListBoxBlacklist.Location = new System.Drawing.Point(6, 38);
            this.ListBoxBlacklist.Name = "ListBoxBlacklist";
            this.ListBoxBlacklist.Size = new System.Drawing.Size(216, 228);
            this.ListBoxBlacklist.TabIndex = 1;
            // 
            // TextBoxBlacklist
            // 
            this.TextBoxBlacklist.Location = new System.Drawing.Point(6, 10);
            this.TextBoxBlacklist.MaxLength = 20;
            this.TextBoxBlacklist.Name = "TextBoxBlacklist";
            this.TextBoxBlacklist.Size = new System.Drawing.Size(216, 21);
            this.TextBoxBlacklist.TabIndex = 0;
            // 
            // ButtonExAddPolicy
            // 
            this.ButtonExAddPolicy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExAddPolicy.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.ButtonExAddPolicy.Location = new System.Drawing.Point(650, 8);
            this.ButtonExAddPolicy.Name = "ButtonExAddPolicy";
            this.ButtonExAddPolicy.Size = new System.Drawing.Size(62, 24);
            this.ButtonExAddPolicy.TabIndex = 1;
            this.ButtonExAddPolicy.Text = "新 增";
            this.ButtonExAddPolicy.UseVisualStyleBackColor = false;
            this.ButtonExAddPolicy.Click += new System.EventHandler(this.ButtonExAddPolicy_Click);
            // 
            // ButtonExEditPolicy
            // 
            this.ButtonExEditPolicy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExEditPolicy.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.ButtonExEditPolicy.Location = new System.Drawing.Point(650, 38);
            this.ButtonExEditPolicy.Name = "ButtonExEditPolicy";
            this.ButtonExEditPolicy.Size = new System.Drawing.Size(62, 24);
            this.ButtonExEditPolicy.TabIndex = 2;
            this.ButtonExEditPolicy.Text = "修 改";
            this.ButtonExEditPolicy.UseVisualStyleBackColor = false;
            this.ButtonExEditPolicy.Click += new System.EventHandler(this.ButtonExEditPolicy_Click);
            // 
            // ButtonExDeletePolicy
            // 
            this.ButtonExDeletePolicy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExDeletePolicy.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.ButtonExDeletePolicy.Location = new System.Drawing.Point(650, 68);
            this.ButtonExDeletePolicy.Name = "ButtonExDeletePolicy";
            this.ButtonExDeletePolicy.Size = new System.Drawing.Size(62, 24);
            this.ButtonExDeletePolicy.TabIndex = 3;
            this.ButtonExDeletePolicy.Text = "删 除";
            this.ButtonExDeletePolicy.UseVisualStyleBackColor = false;
            this.ButtonExDeletePolicy.Click += new System.EventHandler(this.ButtonExDeletePolicy_Click);
            // 
            // ButtonExEditLimit
            // 
            this.ButtonExEditLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonExEditLimit.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.ButtonExEditLimit.Location = new System.Drawing.Point(30, 90);
            this.ButtonExEditLimit.Name = "ButtonExEditLimit";
            this.ButtonExEditLimit.Size = new System.Drawing.Size(62, 24);
            this.ButtonExEditLimit.TabIndex = 1;
            this.ButtonExEditLimit.Text = "修 改";
            this.ButtonExEditLimit.UseVisualStyleBackColor = false;
            this.ButtonExEditLimit.Click += new System.EventHandler(this.ButtonExEditLimit_Click);
            // 
            // ButtonExAddBlacklist
            // 
            this.ButtonExAddBlacklist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonExAddBlacklist.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.ButtonExAddBlacklist.Location = new System.Drawing.Point(230, 8);
            this.ButtonExAddBlacklist.Name = "ButtonExAddBlacklist";
            this.ButtonExAddBlacklist.Size = new System.Drawing.Size(62, 24);
            this.ButtonExAddBlacklist.TabIndex = 2;
            this.ButtonExAddBlacklist.Text = "添 加";
            this.ButtonExAddBlacklist.UseVisualStyleBackColor = false;
            this.ButtonExAddBlacklist.Click += new System.EventHandler(this.ButtonExAddBlacklist_Click);
            // 
            // ButtonExDeleteBlacklist
            // 
            this.ButtonExDeleteBlacklist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonExDeleteBlacklist.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.ButtonExDeleteBlacklist.Location = new System.Drawing.Point(230, 38);
            this.ButtonExDeleteBlacklist.Name = "ButtonExDeleteBlacklist";
            this.ButtonExDeleteBlacklist.Size = new System.Drawing.Size(62, 24);
            this.ButtonExDeleteBlacklist.TabIndex = 3;
            this.ButtonExDeleteBlacklist.Text = "删 除";
            this.ButtonExDeleteBlacklist.UseVisualStyleBackColor = false;
            this.ButtonExDeleteBlacklist.Click += new System.EventHandler(this.ButtonExDeleteBlacklist_Click);
            // 
            // ColumnAgentTel
            // 
            this.ColumnAgentTel.DataPropertyName = "AgentTel";
            this.ColumnAgentTel.HeaderText = "电话号码";
            this.ColumnAgentTel.Name = "ColumnAgentTel";
            this.ColumnAgentTel.ReadOnly = true;
            this.ColumnAgentTel.Width = 100;
            // 
            // ColumnTimeBound
            // 
            this.ColumnTimeBound.DataPropertyName = "TimeBound";
            this.ColumnTimeBound.HeaderText = "时间段";
            this.ColumnTimeBound.Name = "ColumnTimeBound";
            this.ColumnTimeBound.ReadOnly = true;
            this.ColumnTimeBound.Width = 100;
            // 
            // ColumnSmsType
            // 
            this.ColumnSmsType.DataPropertyName = "SmsTypeText";
            this.ColumnSmsType.HeaderText = "通话类型";
            this.ColumnSmsType.Name = "ColumnSmsType";
            this.ColumnSmsType.ReadOnly = true;
            this.ColumnSmsType.Width = 80;
            // 
            // ColumnSmsPolicy
            // 
            this.ColumnSmsPolicy.DataPropertyName = "SmsPolicyText";
            this.ColumnSmsPolicy.HeaderText = "发送策略";
            this.ColumnSmsPolicy.Name = "ColumnSmsPolicy";
            this.ColumnSmsPolicy.ReadOnly = true;
            this.ColumnSmsPolicy.Width = 150;
            // 
            // ColumnContent
            // 
            this.ColumnContent.DataPropertyName = "Content";
            this.ColumnContent.HeaderText = "短信内容";
            this.ColumnContent.Name = "ColumnContent";
            this.ColumnContent.ReadOnly = true;
            this.ColumnContent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // ControlForSetupHangupSMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.LabelAgentTel);
            this.Controls.Add(this.ComboBoxAgentTel);
            this.Controls.Add(this.lblErrorTip);
            this.Controls.Add(this.tabControl);
            this.Name = "ControlForSetupHangupSMS";
            this.Size = new System.Drawing.Size(749, 342);
            this.tabControl.ResumeLayout(false);
            this.tabPagePolicy.ResumeLayout(false);
            this.tabPageLimit.ResumeLayout(false);
            this.tabPageBlacklist.ResumeLayout(false);
            this.tabPageBlacklist.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewPolicy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
