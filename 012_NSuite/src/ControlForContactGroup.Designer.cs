namespace NSuite
{
    partial class ControlForContactGroup
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelTitle;
        private RalreRio.ButtonEx ButtonExAdd;
        private RalreRio.ButtonEx ButtonExEdit;
        private RalreRio.ButtonEx ButtonExDelete;
        private System.Windows.Forms.DataGridView dataGridViewGroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColumnVisible;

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
            this.ButtonExAdd = new RalreRio.ButtonEx();
            this.ButtonExEdit = new RalreRio.ButtonEx();
            this.ButtonExDelete = new RalreRio.ButtonEx();
            this.dataGridViewGroup = new System.Windows.Forms.DataGridView();
            this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnVisible = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroup)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelTitle
            // 
            this.LabelTitle.AutoSize = true;
            this.LabelTitle.BackColor = System.Drawing.Color.Transparent;
            this.LabelTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.LabelTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(104)))), ((int)(((byte)(136)))));
            this.LabelTitle.Location = new System.Drawing.Point(14, 14);
            this.LabelTitle.Name = "LabelTitle";
            this.LabelTitle.Text = "联系人分组";
            // 
            // ButtonExAdd
            // 
            this.ButtonExAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExAdd.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.ButtonExAdd.Location = new System.Drawing.Point(520, 8);
            this.ButtonExAdd.Name = "ButtonExAdd";
            this.ButtonExAdd.Size = new System.Drawing.Size(62, 24);
            this.ButtonExAdd.TabIndex = 0;
            this.ButtonExAdd.Text = "新 建";
            this.ButtonExAdd.UseVisualStyleBackColor = false;
            this.ButtonExAdd.Click += new System.EventHandler(this.ButtonExAdd_Click);
            // 
            // ButtonExEdit
            // 
            this.ButtonExEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExEdit.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.ButtonExEdit.Location = new System.Drawing.Point(588, 8);
            this.ButtonExEdit.Name = "ButtonExEdit";
            this.ButtonExEdit.Size = new System.Drawing.Size(62, 24);
            this.ButtonExEdit.TabIndex = 1;
            this.ButtonExEdit.Text = "改 名";
            this.ButtonExEdit.UseVisualStyleBackColor = false;
            this.ButtonExEdit.Click += new System.EventHandler(this.ButtonExEdit_Click);
            // 
            // ButtonExDelete
            // 
            this.ButtonExDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExDelete.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.ButtonExDelete.Location = new System.Drawing.Point(656, 8);
            this.ButtonExDelete.Name = "ButtonExDelete";
            this.ButtonExDelete.Size = new System.Drawing.Size(62, 24);
            this.ButtonExDelete.TabIndex = 2;
            this.ButtonExDelete.Text = "删 除";
            this.ButtonExDelete.UseVisualStyleBackColor = false;
            this.ButtonExDelete.Click += new System.EventHandler(this.ButtonExDelete_Click);
            // 
            // dataGridViewGroup
            // 
            this.dataGridViewGroup.AllowUserToAddRows = false;
            this.dataGridViewGroup.AllowUserToDeleteRows = false;
            this.dataGridViewGroup.AllowUserToResizeRows = false;
            this.dataGridViewGroup.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridViewGroup.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            this.dataGridViewGroup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewGroup.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGroup.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnName,
            this.ColumnVisible});
            this.dataGridViewGroup.Location = new System.Drawing.Point(14, 38);
            this.dataGridViewGroup.MultiSelect = false;
            this.dataGridViewGroup.Name = "dataGridViewGroup";
            this.dataGridViewGroup.RowHeadersVisible = false;
            this.dataGridViewGroup.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewGroup.Size = new System.Drawing.Size(704, 290);
            this.dataGridViewGroup.TabIndex = 3;
            this.dataGridViewGroup.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGroup_CellContentClick);
            this.dataGridViewGroup.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewGroup_CellDoubleClick);
            // 
            // ColumnName
            // 
            this.ColumnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnName.HeaderText = "分组名称";
            this.ColumnName.Name = "ColumnName";
            this.ColumnName.ReadOnly = true;
            // 
            // ColumnVisible
            // 
            this.ColumnVisible.HeaderText = "显示";
            this.ColumnVisible.Name = "ColumnVisible";
            this.ColumnVisible.ReadOnly = true;
            this.ColumnVisible.Width = 60;
            // 
            // ControlForContactGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.LabelTitle);
            this.Controls.Add(this.ButtonExAdd);
            this.Controls.Add(this.ButtonExEdit);
            this.Controls.Add(this.ButtonExDelete);
            this.Controls.Add(this.dataGridViewGroup);
            this.Name = "ControlForContactGroup";
            this.Size = new System.Drawing.Size(732, 342);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGroup)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
