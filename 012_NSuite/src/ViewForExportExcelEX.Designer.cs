namespace ElraTra.NSuite.ImportAndExport
{
    partial class ViewForExportExcelEX
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelForContact = new System.Windows.Forms.Label();
            this.CheckForAll = new System.Windows.Forms.CheckBox();
            this.ListForContact = new System.Windows.Forms.CheckedListBox();
            this.LabelForField = new System.Windows.Forms.Label();
            this.ListForField = new System.Windows.Forms.CheckedListBox();
            this.ButtonForExport = new System.Windows.Forms.Button();
            this.ButtonForCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LabelForContact
            // 
            this.LabelForContact.AutoSize = true;
            this.LabelForContact.Location = new System.Drawing.Point(12, 12);
            this.LabelForContact.Name = "LabelForContact";
            this.LabelForContact.Size = new System.Drawing.Size(53, 12);
            this.LabelForContact.Text = "联系人:";
            // 
            // CheckForAll
            // 
            this.CheckForAll.AutoSize = true;
            this.CheckForAll.Location = new System.Drawing.Point(200, 10);
            this.CheckForAll.Name = "CheckForAll";
            this.CheckForAll.Size = new System.Drawing.Size(48, 16);
            this.CheckForAll.Text = "全选";
            this.CheckForAll.CheckedChanged += new System.EventHandler(this.CheckForAll_CheckedChanged);
            // 
            // ListForContact
            // 
            this.ListForContact.CheckOnClick = true;
            this.ListForContact.Location = new System.Drawing.Point(14, 32);
            this.ListForContact.Name = "ListForContact";
            this.ListForContact.Size = new System.Drawing.Size(234, 340);
            // 
            // LabelForField
            // 
            this.LabelForField.AutoSize = true;
            this.LabelForField.Location = new System.Drawing.Point(262, 12);
            this.LabelForField.Name = "LabelForField";
            this.LabelForField.Size = new System.Drawing.Size(65, 12);
            this.LabelForField.Text = "导出字段:";
            // 
            // ListForField
            // 
            this.ListForField.CheckOnClick = true;
            this.ListForField.Location = new System.Drawing.Point(264, 32);
            this.ListForField.Name = "ListForField";
            this.ListForField.Size = new System.Drawing.Size(160, 340);
            // 
            // ButtonForExport
            // 
            this.ButtonForExport.Location = new System.Drawing.Point(268, 384);
            this.ButtonForExport.Name = "ButtonForExport";
            this.ButtonForExport.Size = new System.Drawing.Size(75, 23);
            this.ButtonForExport.Text = "导出...";
            this.ButtonForExport.Click += new System.EventHandler(this.ButtonForExport_Click);
            // 
            // ButtonForCancel
            // 
            this.ButtonForCancel.Location = new System.Drawing.Point(349, 384);
            this.ButtonForCancel.Name = "ButtonForCancel";
            this.ButtonForCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonForCancel.Text = "取消";
            this.ButtonForCancel.Click += new System.EventHandler(this.ButtonForCancel_Click);
            // 
            // ViewForExportExcelEX
            // 
            this.CancelButton = this.ButtonForCancel;
            this.ClientSize = new System.Drawing.Size(438, 420);
            this.Controls.Add(this.LabelForContact);
            this.Controls.Add(this.CheckForAll);
            this.Controls.Add(this.ListForContact);
            this.Controls.Add(this.LabelForField);
            this.Controls.Add(this.ListForField);
            this.Controls.Add(this.ButtonForExport);
            this.Controls.Add(this.ButtonForCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewForExportExcelEX";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "导出联系人到Excel";
            this.VisibleChanged += new System.EventHandler(this.ViewForExportExcelEX_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LabelForContact;
        private System.Windows.Forms.CheckBox CheckForAll;
        private System.Windows.Forms.CheckedListBox ListForContact;
        private System.Windows.Forms.Label LabelForField;
        private System.Windows.Forms.CheckedListBox ListForField;
        private System.Windows.Forms.Button ButtonForExport;
        private System.Windows.Forms.Button ButtonForCancel;
    }
}
