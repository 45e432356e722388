namespace NSuite.ContactEdit.Control
{
    partial class WorkInformation
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label LabelCompany;
        private System.Windows.Forms.TextBox TextBoxCompany;
        private System.Windows.Forms.Label LabelDepartment;
        private System.Windows.Forms.TextBox TextBoxDepartment;
        private System.Windows.Forms.Label LabelDuty;
        private System.Windows.Forms.TextBox TextBoxDuty;
        private System.Windows.Forms.Label LabelCompanyAddress;
        private System.Windows.Forms.TextBox TextBoxCompanyAddress;
        private System.Windows.Forms.Label LabelCompanyEmail;
        private System.Windows.Forms.TextBox TextBoxCompanyEmail;
        private System.Windows.Forms.Label LabelPersonalSite;
        private System.Windows.Forms.TextBox TextBoxPersonalSite;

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
            this.LabelCompany = new System.Windows.Forms.Label();
            this.TextBoxCompany = new System.Windows.Forms.TextBox();
            this.LabelDepartment = new System.Windows.Forms.Label();
            this.TextBoxDepartment = new System.Windows.Forms.TextBox();
            this.LabelDuty = new System.Windows.Forms.Label();
            this.TextBoxDuty = new System.Windows.Forms.TextBox();
            this.LabelCompanyAddress = new System.Windows.Forms.Label();
            this.TextBoxCompanyAddress = new System.Windows.Forms.TextBox();
            this.LabelCompanyEmail = new System.Windows.Forms.Label();
            this.TextBoxCompanyEmail = new System.Windows.Forms.TextBox();
            this.LabelPersonalSite = new System.Windows.Forms.Label();
            this.TextBoxPersonalSite = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelCompany
            // 
            this.LabelCompany.AutoSize = true;
            this.LabelCompany.BackColor = System.Drawing.Color.Transparent;
            this.LabelCompany.Location = new System.Drawing.Point(30, 24);
            this.LabelCompany.Name = "LabelCompany";
            this.LabelCompany.Text = "公司名称：";
            // 
            // TextBoxCompany
            // 
            this.TextBoxCompany.Location = new System.Drawing.Point(110, 20);
            this.TextBoxCompany.Name = "TextBoxCompany";
            this.TextBoxCompany.Size = new System.Drawing.Size(390, 21);
            this.TextBoxCompany.TabIndex = 0;
            // 
            // LabelDepartment
            // 
            this.LabelDepartment.AutoSize = true;
            this.LabelDepartment.BackColor = System.Drawing.Color.Transparent;
            this.LabelDepartment.Location = new System.Drawing.Point(30, 54);
            this.LabelDepartment.Name = "LabelDepartment";
            this.LabelDepartment.Text = "部　　门：";
            // 
            // TextBoxDepartment
            // 
            this.TextBoxDepartment.Location = new System.Drawing.Point(110, 50);
            this.TextBoxDepartment.Name = "TextBoxDepartment";
            this.TextBoxDepartment.Size = new System.Drawing.Size(150, 21);
            this.TextBoxDepartment.TabIndex = 1;
            // 
            // LabelDuty
            // 
            this.LabelDuty.AutoSize = true;
            this.LabelDuty.BackColor = System.Drawing.Color.Transparent;
            this.LabelDuty.Location = new System.Drawing.Point(270, 54);
            this.LabelDuty.Name = "LabelDuty";
            this.LabelDuty.Text = "职　　务：";
            // 
            // TextBoxDuty
            // 
            this.TextBoxDuty.Location = new System.Drawing.Point(350, 50);
            this.TextBoxDuty.Name = "TextBoxDuty";
            this.TextBoxDuty.Size = new System.Drawing.Size(150, 21);
            this.TextBoxDuty.TabIndex = 2;
            // 
            // LabelCompanyAddress
            // 
            this.LabelCompanyAddress.AutoSize = true;
            this.LabelCompanyAddress.BackColor = System.Drawing.Color.Transparent;
            this.LabelCompanyAddress.Location = new System.Drawing.Point(30, 84);
            this.LabelCompanyAddress.Name = "LabelCompanyAddress";
            this.LabelCompanyAddress.Text = "公司地址：";
            // 
            // TextBoxCompanyAddress
            // 
            this.TextBoxCompanyAddress.Location = new System.Drawing.Point(110, 80);
            this.TextBoxCompanyAddress.Name = "TextBoxCompanyAddress";
            this.TextBoxCompanyAddress.Size = new System.Drawing.Size(390, 21);
            this.TextBoxCompanyAddress.TabIndex = 3;
            // 
            // LabelCompanyEmail
            // 
            this.LabelCompanyEmail.AutoSize = true;
            this.LabelCompanyEmail.BackColor = System.Drawing.Color.Transparent;
            this.LabelCompanyEmail.Location = new System.Drawing.Point(30, 114);
            this.LabelCompanyEmail.Name = "LabelCompanyEmail";
            this.LabelCompanyEmail.Text = "工作邮箱：";
            // 
            // TextBoxCompanyEmail
            // 
            this.TextBoxCompanyEmail.Location = new System.Drawing.Point(110, 110);
            this.TextBoxCompanyEmail.Name = "TextBoxCompanyEmail";
            this.TextBoxCompanyEmail.Size = new System.Drawing.Size(390, 21);
            this.TextBoxCompanyEmail.TabIndex = 4;
            // 
            // LabelPersonalSite
            // 
            this.LabelPersonalSite.AutoSize = true;
            this.LabelPersonalSite.BackColor = System.Drawing.Color.Transparent;
            this.LabelPersonalSite.Location = new System.Drawing.Point(30, 144);
            this.LabelPersonalSite.Name = "LabelPersonalSite";
            this.LabelPersonalSite.Text = "个人主页：";
            // 
            // TextBoxPersonalSite
            // 
            this.TextBoxPersonalSite.Location = new System.Drawing.Point(110, 140);
            this.TextBoxPersonalSite.Name = "TextBoxPersonalSite";
            this.TextBoxPersonalSite.Size = new System.Drawing.Size(390, 21);
            this.TextBoxPersonalSite.TabIndex = 5;
            this.TextBoxCompany.TextChanged += new System.EventHandler(this.Field_Changed);
            this.TextBoxDepartment.TextChanged += new System.EventHandler(this.Field_Changed);
            this.TextBoxDuty.TextChanged += new System.EventHandler(this.Field_Changed);
            this.TextBoxCompanyAddress.TextChanged += new System.EventHandler(this.Field_Changed);
            this.TextBoxCompanyEmail.TextChanged += new System.EventHandler(this.Field_Changed);
            this.TextBoxPersonalSite.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // WorkInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.LabelCompany);
            this.Controls.Add(this.TextBoxCompany);
            this.Controls.Add(this.LabelDepartment);
            this.Controls.Add(this.TextBoxDepartment);
            this.Controls.Add(this.LabelDuty);
            this.Controls.Add(this.TextBoxDuty);
            this.Controls.Add(this.LabelCompanyAddress);
            this.Controls.Add(this.TextBoxCompanyAddress);
            this.Controls.Add(this.LabelCompanyEmail);
            this.Controls.Add(this.TextBoxCompanyEmail);
            this.Controls.Add(this.LabelPersonalSite);
            this.Controls.Add(this.TextBoxPersonalSite);
            this.Name = "WorkInformation";
            this.Size = new System.Drawing.Size(525, 445);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
