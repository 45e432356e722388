namespace NSuite.ContactEdit.Control
{
    partial class BasicInformation
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Label LabelName;
        private System.Windows.Forms.TextBox TextBoxName;
        private System.Windows.Forms.Label LabelGender;
        private System.Windows.Forms.ComboBox ComboBoxGender;
        private System.Windows.Forms.Label LabelMobilePhone;
        private System.Windows.Forms.TextBox TextBoxMobilePhone;
        private System.Windows.Forms.Label LabelTelePhone;
        private System.Windows.Forms.TextBox TextBoxTelePhone;
        private System.Windows.Forms.Label LabelBirthday;
        private System.Windows.Forms.DateTimePicker DateTimePickerBirthday;
        private System.Windows.Forms.Label LabelIDNumber;
        private System.Windows.Forms.TextBox TextBoxIDNumber;
        private System.Windows.Forms.Label LabelMemberID;
        private System.Windows.Forms.TextBox TextBoxMemberID;
        private System.Windows.Forms.Label LabelMemberLevel;
        private System.Windows.Forms.ComboBox ComboBoxMemberLevel;
        private System.Windows.Forms.Label LabelIM;
        private System.Windows.Forms.TextBox TextBoxIM;
        private System.Windows.Forms.Label LabelPersionalEmail;
        private System.Windows.Forms.TextBox TextBoxPersionalEmail;
        private System.Windows.Forms.Label LabelHomeAddress;
        private System.Windows.Forms.TextBox TextBoxHomeAddress;
        private System.Windows.Forms.Label LabelNote;
        private System.Windows.Forms.TextBox TextBoxNote;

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
            this.LabelName = new System.Windows.Forms.Label();
            this.TextBoxName = new System.Windows.Forms.TextBox();
            this.LabelGender = new System.Windows.Forms.Label();
            this.ComboBoxGender = new System.Windows.Forms.ComboBox();
            this.LabelMobilePhone = new System.Windows.Forms.Label();
            this.TextBoxMobilePhone = new System.Windows.Forms.TextBox();
            this.LabelTelePhone = new System.Windows.Forms.Label();
            this.TextBoxTelePhone = new System.Windows.Forms.TextBox();
            this.LabelBirthday = new System.Windows.Forms.Label();
            this.DateTimePickerBirthday = new System.Windows.Forms.DateTimePicker();
            this.LabelIDNumber = new System.Windows.Forms.Label();
            this.TextBoxIDNumber = new System.Windows.Forms.TextBox();
            this.LabelMemberID = new System.Windows.Forms.Label();
            this.TextBoxMemberID = new System.Windows.Forms.TextBox();
            this.LabelMemberLevel = new System.Windows.Forms.Label();
            this.ComboBoxMemberLevel = new System.Windows.Forms.ComboBox();
            this.LabelIM = new System.Windows.Forms.Label();
            this.TextBoxIM = new System.Windows.Forms.TextBox();
            this.LabelPersionalEmail = new System.Windows.Forms.Label();
            this.TextBoxPersionalEmail = new System.Windows.Forms.TextBox();
            this.LabelHomeAddress = new System.Windows.Forms.Label();
            this.TextBoxHomeAddress = new System.Windows.Forms.TextBox();
            this.LabelNote = new System.Windows.Forms.Label();
            this.TextBoxNote = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelName
            // 
            this.LabelName.AutoSize = true;
            this.LabelName.BackColor = System.Drawing.Color.Transparent;
            this.LabelName.Location = new System.Drawing.Point(30, 24);
            this.LabelName.Name = "LabelName";
            this.LabelName.Text = "姓　　名：";
            // 
            // TextBoxName
            // 
            this.TextBoxName.Location = new System.Drawing.Point(110, 20);
            this.TextBoxName.Name = "TextBoxName";
            this.TextBoxName.Size = new System.Drawing.Size(150, 21);
            this.TextBoxName.TabIndex = 0;
            // 
            // LabelGender
            // 
            this.LabelGender.AutoSize = true;
            this.LabelGender.BackColor = System.Drawing.Color.Transparent;
            this.LabelGender.Location = new System.Drawing.Point(270, 24);
            this.LabelGender.Name = "LabelGender";
            this.LabelGender.Text = "性　　别：";
            // 
            // ComboBoxGender
            // 
            this.ComboBoxGender.Location = new System.Drawing.Point(350, 20);
            this.ComboBoxGender.Name = "ComboBoxGender";
            this.ComboBoxGender.Size = new System.Drawing.Size(150, 21);
            this.ComboBoxGender.TabIndex = 1;
            this.ComboBoxGender.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // LabelMobilePhone
            // 
            this.LabelMobilePhone.AutoSize = true;
            this.LabelMobilePhone.BackColor = System.Drawing.Color.Transparent;
            this.LabelMobilePhone.Location = new System.Drawing.Point(30, 54);
            this.LabelMobilePhone.Name = "LabelMobilePhone";
            this.LabelMobilePhone.Text = "手　　机：";
            // 
            // TextBoxMobilePhone
            // 
            this.TextBoxMobilePhone.Location = new System.Drawing.Point(110, 50);
            this.TextBoxMobilePhone.Name = "TextBoxMobilePhone";
            this.TextBoxMobilePhone.Size = new System.Drawing.Size(150, 21);
            this.TextBoxMobilePhone.TabIndex = 2;
            // 
            // LabelTelePhone
            // 
            this.LabelTelePhone.AutoSize = true;
            this.LabelTelePhone.BackColor = System.Drawing.Color.Transparent;
            this.LabelTelePhone.Location = new System.Drawing.Point(270, 54);
            this.LabelTelePhone.Name = "LabelTelePhone";
            this.LabelTelePhone.Text = "家庭电话：";
            // 
            // TextBoxTelePhone
            // 
            this.TextBoxTelePhone.Location = new System.Drawing.Point(350, 50);
            this.TextBoxTelePhone.Name = "TextBoxTelePhone";
            this.TextBoxTelePhone.Size = new System.Drawing.Size(150, 21);
            this.TextBoxTelePhone.TabIndex = 3;
            // 
            // LabelBirthday
            // 
            this.LabelBirthday.AutoSize = true;
            this.LabelBirthday.BackColor = System.Drawing.Color.Transparent;
            this.LabelBirthday.Location = new System.Drawing.Point(30, 84);
            this.LabelBirthday.Name = "LabelBirthday";
            this.LabelBirthday.Text = "生　　日：";
            // 
            // DateTimePickerBirthday
            // 
            this.DateTimePickerBirthday.Location = new System.Drawing.Point(110, 80);
            this.DateTimePickerBirthday.Name = "DateTimePickerBirthday";
            this.DateTimePickerBirthday.Size = new System.Drawing.Size(150, 21);
            this.DateTimePickerBirthday.TabIndex = 4;
            this.DateTimePickerBirthday.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.DateTimePickerBirthday.ShowCheckBox = true;
            this.DateTimePickerBirthday.Checked = false;
            // 
            // LabelIDNumber
            // 
            this.LabelIDNumber.AutoSize = true;
            this.LabelIDNumber.BackColor = System.Drawing.Color.Transparent;
            this.LabelIDNumber.Location = new System.Drawing.Point(270, 84);
            this.LabelIDNumber.Name = "LabelIDNumber";
            this.LabelIDNumber.Text = "身份证号：";
            // 
            // TextBoxIDNumber
            // 
            this.TextBoxIDNumber.Location = new System.Drawing.Point(350, 80);
            this.TextBoxIDNumber.Name = "TextBoxIDNumber";
            this.TextBoxIDNumber.Size = new System.Drawing.Size(150, 21);
            this.TextBoxIDNumber.TabIndex = 5;
            // 
            // LabelMemberID
            // 
            this.LabelMemberID.AutoSize = true;
            this.LabelMemberID.BackColor = System.Drawing.Color.Transparent;
            this.LabelMemberID.Location = new System.Drawing.Point(30, 114);
            this.LabelMemberID.Name = "LabelMemberID";
            this.LabelMemberID.Text = "会员编号：";
            // 
            // TextBoxMemberID
            // 
            this.TextBoxMemberID.Location = new System.Drawing.Point(110, 110);
            this.TextBoxMemberID.Name = "TextBoxMemberID";
            this.TextBoxMemberID.Size = new System.Drawing.Size(150, 21);
            this.TextBoxMemberID.TabIndex = 6;
            // 
            // LabelMemberLevel
            // 
            this.LabelMemberLevel.AutoSize = true;
            this.LabelMemberLevel.BackColor = System.Drawing.Color.Transparent;
            this.LabelMemberLevel.Location = new System.Drawing.Point(270, 114);
            this.LabelMemberLevel.Name = "LabelMemberLevel";
            this.LabelMemberLevel.Text = "会员等级：";
            // 
            // ComboBoxMemberLevel
            // 
            this.ComboBoxMemberLevel.Location = new System.Drawing.Point(350, 110);
            this.ComboBoxMemberLevel.Name = "ComboBoxMemberLevel";
            this.ComboBoxMemberLevel.Size = new System.Drawing.Size(150, 21);
            this.ComboBoxMemberLevel.TabIndex = 7;
            this.ComboBoxMemberLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // LabelIM
            // 
            this.LabelIM.AutoSize = true;
            this.LabelIM.BackColor = System.Drawing.Color.Transparent;
            this.LabelIM.Location = new System.Drawing.Point(30, 144);
            this.LabelIM.Name = "LabelIM";
            this.LabelIM.Text = "即时通讯：";
            // 
            // TextBoxIM
            // 
            this.TextBoxIM.Location = new System.Drawing.Point(110, 140);
            this.TextBoxIM.Name = "TextBoxIM";
            this.TextBoxIM.Size = new System.Drawing.Size(150, 21);
            this.TextBoxIM.TabIndex = 8;
            // 
            // LabelPersionalEmail
            // 
            this.LabelPersionalEmail.AutoSize = true;
            this.LabelPersionalEmail.BackColor = System.Drawing.Color.Transparent;
            this.LabelPersionalEmail.Location = new System.Drawing.Point(270, 144);
            this.LabelPersionalEmail.Name = "LabelPersionalEmail";
            this.LabelPersionalEmail.Text = "个人邮箱：";
            // 
            // TextBoxPersionalEmail
            // 
            this.TextBoxPersionalEmail.Location = new System.Drawing.Point(350, 140);
            this.TextBoxPersionalEmail.Name = "TextBoxPersionalEmail";
            this.TextBoxPersionalEmail.Size = new System.Drawing.Size(150, 21);
            this.TextBoxPersionalEmail.TabIndex = 9;
            // 
            // LabelHomeAddress
            // 
            this.LabelHomeAddress.AutoSize = true;
            this.LabelHomeAddress.BackColor = System.Drawing.Color.Transparent;
            this.LabelHomeAddress.Location = new System.Drawing.Point(30, 174);
            this.LabelHomeAddress.Name = "LabelHomeAddress";
            this.LabelHomeAddress.Text = "家庭地址：";
            // 
            // TextBoxHomeAddress
            // 
            this.TextBoxHomeAddress.Location = new System.Drawing.Point(110, 170);
            this.TextBoxHomeAddress.Name = "TextBoxHomeAddress";
            this.TextBoxHomeAddress.Size = new System.Drawing.Size(390, 21);
            this.TextBoxHomeAddress.TabIndex = 10;
            // 
            // LabelNote
            // 
            this.LabelNote.AutoSize = true;
            this.LabelNote.BackColor = System.Drawing.Color.Transparent;
            this.LabelNote.Location = new System.Drawing.Point(30, 204);
            this.LabelNote.Name = "LabelNote";
            this.LabelNote.Text = "备　　注：";
            // 
            // TextBoxNote
            // 
            this.TextBoxNote.Location = new System.Drawing.Point(110, 200);
            this.TextBoxNote.Name = "TextBoxNote";
            this.TextBoxNote.Size = new System.Drawing.Size(390, 80);
            this.TextBoxNote.TabIndex = 11;
            this.TextBoxNote.Multiline = true;
            this.TextBoxNote.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TextBoxName.TextChanged += new System.EventHandler(this.TextBoxName_TextChanged);
            this.ComboBoxGender.SelectedIndexChanged += new System.EventHandler(this.Field_Changed);
            this.TextBoxMobilePhone.TextChanged += new System.EventHandler(this.Field_Changed);
            this.TextBoxTelePhone.TextChanged += new System.EventHandler(this.Field_Changed);
            this.DateTimePickerBirthday.ValueChanged += new System.EventHandler(this.Field_Changed);
            this.TextBoxIDNumber.TextChanged += new System.EventHandler(this.Field_Changed);
            this.TextBoxMemberID.TextChanged += new System.EventHandler(this.Field_Changed);
            this.ComboBoxMemberLevel.SelectedIndexChanged += new System.EventHandler(this.Field_Changed);
            this.TextBoxIM.TextChanged += new System.EventHandler(this.Field_Changed);
            this.TextBoxPersionalEmail.TextChanged += new System.EventHandler(this.Field_Changed);
            this.TextBoxHomeAddress.TextChanged += new System.EventHandler(this.Field_Changed);
            this.TextBoxNote.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // BasicInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.LabelName);
            this.Controls.Add(this.TextBoxName);
            this.Controls.Add(this.LabelGender);
            this.Controls.Add(this.ComboBoxGender);
            this.Controls.Add(this.LabelMobilePhone);
            this.Controls.Add(this.TextBoxMobilePhone);
            this.Controls.Add(this.LabelTelePhone);
            this.Controls.Add(this.TextBoxTelePhone);
            this.Controls.Add(this.LabelBirthday);
            this.Controls.Add(this.DateTimePickerBirthday);
            this.Controls.Add(this.LabelIDNumber);
            this.Controls.Add(this.TextBoxIDNumber);
            this.Controls.Add(this.LabelMemberID);
            this.Controls.Add(this.TextBoxMemberID);
            this.Controls.Add(this.LabelMemberLevel);
            this.Controls.Add(this.ComboBoxMemberLevel);
            this.Controls.Add(this.LabelIM);
            this.Controls.Add(this.TextBoxIM);
            this.Controls.Add(this.LabelPersionalEmail);
            this.Controls.Add(this.TextBoxPersionalEmail);
            this.Controls.Add(this.LabelHomeAddress);
            this.Controls.Add(this.TextBoxHomeAddress);
            this.Controls.Add(this.LabelNote);
            this.Controls.Add(this.TextBoxNote);
            this.Name = "BasicInformation";
            this.Size = new System.Drawing.Size(525, 445);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
