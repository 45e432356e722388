namespace NSuite.Dialer
{
    partial class DialerControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.textBoxNumber = new System.Windows.Forms.TextBox();
            this.labelLinkman = new System.Windows.Forms.Label();
            this.tableLayoutPanelKeys = new System.Windows.Forms.TableLayoutPanel();
            this.buttonBack = new System.Windows.Forms.Button();
            this.buttonCall = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxNumber
            // 
            this.textBoxNumber.Font = new System.Drawing.Font("Arial", 16F);
            this.textBoxNumber.Location = new System.Drawing.Point(8, 6);
            this.textBoxNumber.MaxLength = 20;
            this.textBoxNumber.Name = "textBoxNumber";
            this.textBoxNumber.Size = new System.Drawing.Size(243, 32);
            this.textBoxNumber.TabIndex = 0;
            this.textBoxNumber.TextChanged += new System.EventHandler(this.textBoxNumber_TextChanged);
            this.textBoxNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNumber_KeyPress);
            // 
            // labelLinkman
            // 
            this.labelLinkman.AutoEllipsis = true;
            this.labelLinkman.Location = new System.Drawing.Point(8, 42);
            this.labelLinkman.Name = "labelLinkman";
            this.labelLinkman.Size = new System.Drawing.Size(243, 16);
            this.labelLinkman.TabIndex = 1;
            // 
            // tableLayoutPanelKeys
            // 
            this.tableLayoutPanelKeys.ColumnCount = 3;
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tableLayoutPanelKeys.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.34F));
            this.tableLayoutPanelKeys.Location = new System.Drawing.Point(5, 60);
            this.tableLayoutPanelKeys.Name = "tableLayoutPanelKeys";
            this.tableLayoutPanelKeys.RowCount = 4;
            this.tableLayoutPanelKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelKeys.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelKeys.Size = new System.Drawing.Size(249, 192);
            this.tableLayoutPanelKeys.TabIndex = 2;
            // 
            // buttonBack
            // 
            this.buttonBack.Location = new System.Drawing.Point(8, 258);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(80, 34);
            this.buttonBack.TabIndex = 3;
            this.buttonBack.Text = "删除";
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            // 
            // buttonCall
            // 
            this.buttonCall.Location = new System.Drawing.Point(96, 258);
            this.buttonCall.Name = "buttonCall";
            this.buttonCall.Size = new System.Drawing.Size(155, 34);
            this.buttonCall.TabIndex = 4;
            this.buttonCall.Text = "呼叫";
            this.buttonCall.UseVisualStyleBackColor = true;
            this.buttonCall.Click += new System.EventHandler(this.buttonCall_Click);
            // 
            // DialerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.buttonCall);
            this.Controls.Add(this.buttonBack);
            this.Controls.Add(this.tableLayoutPanelKeys);
            this.Controls.Add(this.labelLinkman);
            this.Controls.Add(this.textBoxNumber);
            this.Name = "DialerControl";
            this.Size = new System.Drawing.Size(259, 298);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxNumber;
        private System.Windows.Forms.Label labelLinkman;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelKeys;
        private System.Windows.Forms.Button buttonBack;
        private System.Windows.Forms.Button buttonCall;
    }
}
