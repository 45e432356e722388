namespace NSuite.ContactEdit.Control.PhoneInformation
{
    partial class PhoneInfo
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label LabelOtherPhone;
        private System.Windows.Forms.TextBox TextBoxOtherPhone;
        private System.Windows.Forms.Label LabelBusinessFax;
        private System.Windows.Forms.TextBox TextBoxBusinessFax;
        private System.Windows.Forms.Label LabelOtherFax;
        private System.Windows.Forms.TextBox TextBoxOtherFax;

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
            this.components = new System.ComponentModel.Container();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.LabelOtherPhone = new System.Windows.Forms.Label();
            this.TextBoxOtherPhone = new System.Windows.Forms.TextBox();
            this.LabelBusinessFax = new System.Windows.Forms.Label();
            this.TextBoxBusinessFax = new System.Windows.Forms.TextBox();
            this.LabelOtherFax = new System.Windows.Forms.Label();
            this.TextBoxOtherFax = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelOtherPhone
            // 
            this.LabelOtherPhone.AutoSize = true;
            this.LabelOtherPhone.BackColor = System.Drawing.Color.Transparent;
            this.LabelOtherPhone.Location = new System.Drawing.Point(30, 24);
            this.LabelOtherPhone.Name = "LabelOtherPhone";
            this.LabelOtherPhone.Text = "其他电话：";
            // 
            // TextBoxOtherPhone
            // 
            this.TextBoxOtherPhone.Location = new System.Drawing.Point(110, 20);
            this.TextBoxOtherPhone.Name = "TextBoxOtherPhone";
            this.TextBoxOtherPhone.Size = new System.Drawing.Size(150, 21);
            this.TextBoxOtherPhone.TabIndex = 0;
            // 
            // LabelBusinessFax
            // 
            this.LabelBusinessFax.AutoSize = true;
            this.LabelBusinessFax.BackColor = System.Drawing.Color.Transparent;
            this.LabelBusinessFax.Location = new System.Drawing.Point(30, 54);
            this.LabelBusinessFax.Name = "LabelBusinessFax";
            this.LabelBusinessFax.Text = "商务传真：";
            // 
            // TextBoxBusinessFax
            // 
            this.TextBoxBusinessFax.Location = new System.Drawing.Point(110, 50);
            this.TextBoxBusinessFax.Name = "TextBoxBusinessFax";
            this.TextBoxBusinessFax.Size = new System.Drawing.Size(150, 21);
            this.TextBoxBusinessFax.TabIndex = 1;
            // 
            // LabelOtherFax
            // 
            this.LabelOtherFax.AutoSize = true;
            this.LabelOtherFax.BackColor = System.Drawing.Color.Transparent;
            this.LabelOtherFax.Location = new System.Drawing.Point(30, 84);
            this.LabelOtherFax.Name = "LabelOtherFax";
            this.LabelOtherFax.Text = "其他传真：";
            // 
            // TextBoxOtherFax
            // 
            this.TextBoxOtherFax.Location = new System.Drawing.Point(110, 80);
            this.TextBoxOtherFax.Name = "TextBoxOtherFax";
            this.TextBoxOtherFax.Size = new System.Drawing.Size(150, 21);
            this.TextBoxOtherFax.TabIndex = 2;
            this.TextBoxOtherPhone.TextChanged += new System.EventHandler(this.Field_Changed);
            this.TextBoxBusinessFax.TextChanged += new System.EventHandler(this.Field_Changed);
            this.TextBoxOtherFax.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // PhoneInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.LabelOtherPhone);
            this.Controls.Add(this.TextBoxOtherPhone);
            this.Controls.Add(this.LabelBusinessFax);
            this.Controls.Add(this.TextBoxBusinessFax);
            this.Controls.Add(this.LabelOtherFax);
            this.Controls.Add(this.TextBoxOtherFax);
            this.Name = "PhoneInfo";
            this.Size = new System.Drawing.Size(525, 445);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
