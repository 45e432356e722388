namespace ElraTra.NSuite.ImportAndExport
{
    partial class ViewForImportExcel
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
            this.LabelForFileName = new System.Windows.Forms.Label();
            this.TextForFileName = new System.Windows.Forms.TextBox();
            this.ButtonForBrowse = new System.Windows.Forms.Button();
            this.LabelForSheet = new System.Windows.Forms.Label();
            this.ComboForSheet = new System.Windows.Forms.ComboBox();
            this.LabelForCount = new System.Windows.Forms.Label();
            this.GridForRelation = new System.Windows.Forms.DataGridView();
            this.ColumnForTarget = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnForSource = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.GroupForPolicy = new System.Windows.Forms.GroupBox();
            this.RadioForKeep = new System.Windows.Forms.RadioButton();
            this.RadioForOverride = new System.Windows.Forms.RadioButton();
            this.ButtonForImport = new System.Windows.Forms.Button();
            this.ButtonForCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.GridForRelation)).BeginInit();
            this.GroupForPolicy.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelForFileName
            // 
            this.LabelForFileName.AutoSize = true;
            this.LabelForFileName.Location = new System.Drawing.Point(12, 16);
            this.LabelForFileName.Name = "LabelForFileName";
            this.LabelForFileName.Size = new System.Drawing.Size(65, 12);
            this.LabelForFileName.Text = "Excel文件:";
            // 
            // TextForFileName
            // 
            this.TextForFileName.Location = new System.Drawing.Point(83, 12);
            this.TextForFileName.Name = "TextForFileName";
            this.TextForFileName.ReadOnly = true;
            this.TextForFileName.Size = new System.Drawing.Size(300, 21);
            // 
            // ButtonForBrowse
            // 
            this.ButtonForBrowse.Location = new System.Drawing.Point(389, 10);
            this.ButtonForBrowse.Name = "ButtonForBrowse";
            this.ButtonForBrowse.Size = new System.Drawing.Size(75, 23);
            this.ButtonForBrowse.Text = "浏览...";
            this.ButtonForBrowse.Click += new System.EventHandler(this.ButtonForBrowse_Click);
            // 
            // LabelForSheet
            // 
            this.LabelForSheet.AutoSize = true;
            this.LabelForSheet.Location = new System.Drawing.Point(12, 46);
            this.LabelForSheet.Name = "LabelForSheet";
            this.LabelForSheet.Size = new System.Drawing.Size(53, 12);
            this.LabelForSheet.Text = "工作表:";
            // 
            // ComboForSheet
            // 
            this.ComboForSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboForSheet.Location = new System.Drawing.Point(83, 42);
            this.ComboForSheet.Name = "ComboForSheet";
            this.ComboForSheet.Size = new System.Drawing.Size(160, 20);
            this.ComboForSheet.SelectedIndexChanged += new System.EventHandler(this.ComboForSheet_SelectedIndexChanged);
            // 
            // LabelForCount
            // 
            this.LabelForCount.AutoSize = true;
            this.LabelForCount.Location = new System.Drawing.Point(257, 46);
            this.LabelForCount.Name = "LabelForCount";
            this.LabelForCount.Size = new System.Drawing.Size(0, 12);
            // 
            // GridForRelation
            // 
            this.GridForRelation.AllowUserToAddRows = false;
            this.GridForRelation.AllowUserToDeleteRows = false;
            this.GridForRelation.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.GridForRelation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnForTarget,
            this.ColumnForSource});
            this.GridForRelation.Location = new System.Drawing.Point(14, 72);
            this.GridForRelation.Name = "GridForRelation";
            this.GridForRelation.RowHeadersVisible = false;
            this.GridForRelation.Size = new System.Drawing.Size(450, 300);
            // 
            // ColumnForTarget
            // 
            this.ColumnForTarget.HeaderText = "联系人字段";
            this.ColumnForTarget.Name = "ColumnForTarget";
            this.ColumnForTarget.ReadOnly = true;
            // 
            // ColumnForSource
            // 
            this.ColumnForSource.HeaderText = "Excel列";
            this.ColumnForSource.Name = "ColumnForSource";
            // 
            // GroupForPolicy
            // 
            this.GroupForPolicy.Controls.Add(this.RadioForKeep);
            this.GroupForPolicy.Controls.Add(this.RadioForOverride);
            this.GroupForPolicy.Location = new System.Drawing.Point(14, 380);
            this.GroupForPolicy.Name = "GroupForPolicy";
            this.GroupForPolicy.Size = new System.Drawing.Size(450, 48);
            this.GroupForPolicy.Text = "姓名和手机号码与已有联系人相同时";
            // 
            // RadioForKeep
            // 
            this.RadioForKeep.AutoSize = true;
            this.RadioForKeep.Location = new System.Drawing.Point(12, 20);
            this.RadioForKeep.Name = "RadioForKeep";
            this.RadioForKeep.Size = new System.Drawing.Size(131, 16);
            this.RadioForKeep.Text = "保留已有联系人";
            // 
            // RadioForOverride
            // 
            this.RadioForOverride.AutoSize = true;
            this.RadioForOverride.Location = new System.Drawing.Point(200, 20);
            this.RadioForOverride.Name = "RadioForOverride";
            this.RadioForOverride.Size = new System.Drawing.Size(155, 16);
            this.RadioForOverride.Text = "以导入的数据覆盖";
            // 
            // ButtonForImport
            // 
            this.ButtonForImport.Location = new System.Drawing.Point(308, 438);
            this.ButtonForImport.Name = "ButtonForImport";
            this.ButtonForImport.Size = new System.Drawing.Size(75, 23);
            this.ButtonForImport.Text = "导入";
            this.ButtonForImport.Click += new System.EventHandler(this.ButtonForImport_Click);
            // 
            // ButtonForCancel
            // 
            this.ButtonForCancel.Location = new System.Drawing.Point(389, 438);
            this.ButtonForCancel.Name = "ButtonForCancel";
            this.ButtonForCancel.Size = new System.Drawing.Size(75, 23);
            this.ButtonForCancel.Text = "取消";
            this.ButtonForCancel.Click += new System.EventHandler(this.ButtonForCancel_Click);
            // 
            // ViewForImportExcel
            // 
            this.AcceptButton = this.ButtonForImport;
            this.CancelButton = this.ButtonForCancel;
            this.ClientSize = new System.Drawing.Size(478, 472);
            this.Controls.Add(this.LabelForFileName);
            this.Controls.Add(this.TextForFileName);
            this.Controls.Add(this.ButtonForBrowse);
            this.Controls.Add(this.LabelForSheet);
            this.Controls.Add(this.ComboForSheet);
            this.Controls.Add(this.LabelForCount);
            this.Controls.Add(this.GridForRelation);
            this.Controls.Add(this.GroupForPolicy);
            this.Controls.Add(this.ButtonForImport);
            this.Controls.Add(this.ButtonForCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ViewForImportExcel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "从Excel导入联系人";
            ((System.ComponentModel.ISupportInitialize)(this.GridForRelation)).EndInit();
            this.GroupForPolicy.ResumeLayout(false);
            this.GroupForPolicy.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label LabelForFileName;
        private System.Windows.Forms.TextBox TextForFileName;
        private System.Windows.Forms.Button ButtonForBrowse;
        private System.Windows.Forms.Label LabelForSheet;
        private System.Windows.Forms.ComboBox ComboForSheet;
        private System.Windows.Forms.Label LabelForCount;
        private System.Windows.Forms.DataGridView GridForRelation;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnForTarget;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnForSource;
        private System.Windows.Forms.GroupBox GroupForPolicy;
        private System.Windows.Forms.RadioButton RadioForKeep;
        private System.Windows.Forms.RadioButton RadioForOverride;
        private System.Windows.Forms.Button ButtonForImport;
        private System.Windows.Forms.Button ButtonForCancel;
    }
}
