namespace NSuite.ConsumeHistoryControl
{
    partial class ControlConsumeHistory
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
            this.labelTitle = new System.Windows.Forms.Label();
            this.dataGridViewConsume = new System.Windows.Forms.DataGridView();
            this.CID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CConsumeTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CLinkmanName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CProducts = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CTotalAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPayAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewConsume)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelTitle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.labelTitle.Location = new System.Drawing.Point(0, 0);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.labelTitle.Size = new System.Drawing.Size(365, 22);
            this.labelTitle.TabIndex = 0;
            this.labelTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataGridViewConsume
            // 
            this.dataGridViewConsume.AllowUserToAddRows = false;
            this.dataGridViewConsume.AllowUserToDeleteRows = false;
            this.dataGridViewConsume.AllowUserToResizeRows = false;
            this.dataGridViewConsume.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewConsume.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridViewConsume.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGridViewConsume.ColumnHeadersHeight = 28;
            this.dataGridViewConsume.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewConsume.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CID,
            this.CConsumeTime,
            this.CLinkmanName,
            this.CProducts,
            this.CTotalAmount,
            this.CCount,
            this.CPayAmount,
            this.CDescription});
            this.dataGridViewConsume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewConsume.GridColor = System.Drawing.Color.LightGray;
            this.dataGridViewConsume.Location = new System.Drawing.Point(0, 22);
            this.dataGridViewConsume.MultiSelect = false;
            this.dataGridViewConsume.Name = "dataGridViewConsume";
            this.dataGridViewConsume.ReadOnly = true;
            this.dataGridViewConsume.RowHeadersVisible = false;
            this.dataGridViewConsume.RowTemplate.Height = 23;
            this.dataGridViewConsume.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewConsume.Size = new System.Drawing.Size(365, 325);
            this.dataGridViewConsume.TabIndex = 1;
            this.dataGridViewConsume.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewConsume_CellFormatting);
            this.dataGridViewConsume.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewConsume_CellMouseEnter);
            this.dataGridViewConsume.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridViewConsume_CellMouseLeave);
            // 
            // CID
            // 
            this.CID.DataPropertyName = "ID";
            this.CID.HeaderText = "ID";
            this.CID.Name = "CID";
            this.CID.Visible = false;
            // 
            // CConsumeTime
            // 
            this.CConsumeTime.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CConsumeTime.DataPropertyName = "ConsumeTime";
            this.CConsumeTime.HeaderText = "消费时间";
            this.CConsumeTime.Name = "CConsumeTime";
            // 
            // CLinkmanName
            // 
            this.CLinkmanName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CLinkmanName.DataPropertyName = "LinkmanName";
            this.CLinkmanName.HeaderText = "联系人";
            this.CLinkmanName.Name = "CLinkmanName";
            this.CLinkmanName.Visible = false;
            // 
            // CProducts
            // 
            this.CProducts.DataPropertyName = "Products";
            this.CProducts.HeaderText = "产品";
            this.CProducts.Name = "CProducts";
            // 
            // CTotalAmount
            // 
            this.CTotalAmount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CTotalAmount.DataPropertyName = "TotalAmount";
            this.CTotalAmount.HeaderText = "单价";
            this.CTotalAmount.Name = "CTotalAmount";
            // 
            // CCount
            // 
            this.CCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CCount.DataPropertyName = "Count";
            this.CCount.HeaderText = "数量";
            this.CCount.Name = "CCount";
            // 
            // CPayAmount
            // 
            this.CPayAmount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.CPayAmount.DataPropertyName = "PayAmount";
            this.CPayAmount.HeaderText = "总金额（元）";
            this.CPayAmount.Name = "CPayAmount";
            // 
            // CDescription
            // 
            this.CDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CDescription.DataPropertyName = "Description";
            this.CDescription.HeaderText = "说明";
            this.CDescription.Name = "CDescription";
            // 
            // ControlConsumeHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dataGridViewConsume);
            this.Controls.Add(this.labelTitle);
            this.Name = "ControlConsumeHistory";
            this.Size = new System.Drawing.Size(365, 347);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewConsume)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.DataGridView dataGridViewConsume;
        private System.Windows.Forms.DataGridViewTextBoxColumn CID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CConsumeTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn CLinkmanName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CProducts;
        private System.Windows.Forms.DataGridViewTextBoxColumn CTotalAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn CCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPayAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn CDescription;
    }
}
