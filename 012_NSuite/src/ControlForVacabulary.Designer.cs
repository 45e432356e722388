namespace NSuite
{
    partial class ControlForVacabulary
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelTitle;
        private System.Windows.Forms.TextBox TextBoxWord;
        private System.Windows.Forms.ListBox ListBoxWords;
        private RalreRio.ButtonEx ButtonExAdd;
        private RalreRio.ButtonEx ButtonExModify;
        private RalreRio.ButtonEx ButtonExDelete;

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
            this.LabelTitle = new System.Windows.Forms.Label();
            this.TextBoxWord = new System.Windows.Forms.TextBox();
            this.ListBoxWords = new System.Windows.Forms.ListBox();
            this.ButtonExAdd = new RalreRio.ButtonEx();
            this.ButtonExModify = new RalreRio.ButtonEx();
            this.ButtonExDelete = new RalreRio.ButtonEx();
            this.SuspendLayout();
            // 
            // LabelTitle
            // 
            this.LabelTitle.AutoSize = true;
            this.LabelTitle.BackColor = System.Drawing.Color.Transparent;
            this.LabelTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.LabelTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(104)))), ((int)(((byte)(136)))));
            this.LabelTitle.Location = new System.Drawing.Point(14, 12);
            this.LabelTitle.Name = "LabelTitle";
            this.LabelTitle.Text = "便笺常用词(来电备注时可快捷输入)";
            // 
            // TextBoxWord
            // 
            this.TextBoxWord.Location = new System.Drawing.Point(14, 38);
            this.TextBoxWord.MaxLength = 50;
            this.TextBoxWord.Name = "TextBoxWord";
            this.TextBoxWord.Size = new System.Drawing.Size(300, 21);
            this.TextBoxWord.TabIndex = 0;
            // 
            // ListBoxWords
            // 
            this.ListBoxWords.IntegralHeight = false;
            this.ListBoxWords.Location = new System.Drawing.Point(14, 66);
            this.ListBoxWords.Name = "ListBoxWords";
            this.ListBoxWords.Size = new System.Drawing.Size(300, 260);
            this.ListBoxWords.TabIndex = 1;
            this.ListBoxWords.SelectedIndexChanged += new System.EventHandler(this.ListBoxWords_SelectedIndexChanged);
            // 
            // ButtonExAdd
            // 
            this.ButtonExAdd.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.ButtonExAdd.Location = new System.Drawing.Point(330, 38);
            this.ButtonExAdd.Name = "ButtonExAdd";
            this.ButtonExAdd.Size = new System.Drawing.Size(62, 24);
            this.ButtonExAdd.TabIndex = 2;
            this.ButtonExAdd.Text = "增 加";
            this.ButtonExAdd.UseVisualStyleBackColor = false;
            this.ButtonExAdd.Click += new System.EventHandler(this.ButtonExAdd_Click);
            // 
            // ButtonExModify
            // 
            this.ButtonExModify.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.ButtonExModify.Location = new System.Drawing.Point(330, 68);
            this.ButtonExModify.Name = "ButtonExModify";
            this.ButtonExModify.Size = new System.Drawing.Size(62, 24);
            this.ButtonExModify.TabIndex = 3;
            this.ButtonExModify.Text = "修 改";
            this.ButtonExModify.UseVisualStyleBackColor = false;
            this.ButtonExModify.Click += new System.EventHandler(this.ButtonExModify_Click);
            // 
            // ButtonExDelete
            // 
            this.ButtonExDelete.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.ButtonExDelete.Location = new System.Drawing.Point(330, 98);
            this.ButtonExDelete.Name = "ButtonExDelete";
            this.ButtonExDelete.Size = new System.Drawing.Size(62, 24);
            this.ButtonExDelete.TabIndex = 4;
            this.ButtonExDelete.Text = "删 除";
            this.ButtonExDelete.UseVisualStyleBackColor = false;
            this.ButtonExDelete.Click += new System.EventHandler(this.ButtonExDelete_Click);
            // 
            // ControlForVacabulary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.LabelTitle);
            this.Controls.Add(this.TextBoxWord);
            this.Controls.Add(this.ListBoxWords);
            this.Controls.Add(this.ButtonExAdd);
            this.Controls.Add(this.ButtonExModify);
            this.Controls.Add(this.ButtonExDelete);
            this.Name = "ControlForVacabulary";
            this.Size = new System.Drawing.Size(750, 342);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
