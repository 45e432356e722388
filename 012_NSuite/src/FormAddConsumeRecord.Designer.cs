namespace NSuite
{
    partial class FormAddConsumeRecord
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label LabelCustomer;
        private System.Windows.Forms.Label LabelCustomerContent;
        private System.Windows.Forms.Label LabelProduct;
        private System.Windows.Forms.ComboBox ComboBoxProduct;
        private System.Windows.Forms.Label LabelCount;
        private System.Windows.Forms.NumericUpDown NumericUpDownCount;
        private System.Windows.Forms.Label LabelAmount;
        private System.Windows.Forms.TextBox TextBoxAmount;
        private RalreRio.ButtonEx ButtonExAdd;
        private RalreRio.ButtonEx ButtonExDelete;
        private System.Windows.Forms.DataGridView dataGridViewRecords;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnProduct;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPoints;
        private System.Windows.Forms.Label LabelTotal;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.LabelCustomer = new System.Windows.Forms.Label();
            this.LabelCustomerContent = new System.Windows.Forms.Label();
            this.LabelProduct = new System.Windows.Forms.Label();
            this.ComboBoxProduct = new System.Windows.Forms.ComboBox();
            this.LabelCount = new System.Windows.Forms.Label();
            this.NumericUpDownCount = new System.Windows.Forms.NumericUpDown();
            this.LabelAmount = new System.Windows.Forms.Label();
            this.TextBoxAmount = new System.Windows.Forms.TextBox();
            this.ButtonExAdd = new RalreRio.ButtonEx();
            this.ButtonExDelete = new RalreRio.ButtonEx();
            this.dataGridViewRecords = new System.Windows.Forms.DataGridView();
            this.ColumnProduct = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPoints = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LabelTotal = new System.Windows.Forms.Label();
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecords)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Text = "添加消费记录";
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.Text = "保 存";
            this.ButtonExForConfirm.Click += new System.EventHandler(this.ButtonExForConfirm_Click);
            // 
            // ButtonExForCancel
            // 
            this.ButtonExForCancel.Text = "关 闭";
            this.ButtonExForCancel.Click += new System.EventHandler(this.ButtonExForCancel_Click);
            // 
            // PanelWithFillStyleForFill
            // 
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelCustomer);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelCustomerContent);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelProduct);
            this.PanelWithFillStyleForFill.Controls.Add(this.ComboBoxProduct);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelCount);
            this.PanelWithFillStyleForFill.Controls.Add(this.NumericUpDownCount);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelAmount);
            this.PanelWithFillStyleForFill.Controls.Add(this.TextBoxAmount);
            this.PanelWithFillStyleForFill.Controls.Add(this.ButtonExAdd);
            this.PanelWithFillStyleForFill.Controls.Add(this.ButtonExDelete);
            this.PanelWithFillStyleForFill.Controls.Add(this.dataGridViewRecords);
            // 
            // PanelWithFillStyleForBottom
            // 
            this.PanelWithFillStyleForBottom.Controls.Add(this.LabelTotal);
            // 
            // LabelCustomer
            // 
            this.LabelCustomer.AutoSize = true;
            this.LabelCustomer.Location = new System.Drawing.Point(14, 12);
            this.LabelCustomer.Name = "LabelCustomer";
            this.LabelCustomer.Text = "客户：";
            // 
            // LabelCustomerContent
            // 
            this.LabelCustomerContent.AutoSize = true;
            this.LabelCustomerContent.Location = new System.Drawing.Point(56, 12);
            this.LabelCustomerContent.Name = "LabelCustomerContent";
            // 
            // LabelProduct
            // 
            this.LabelProduct.AutoSize = true;
            this.LabelProduct.Location = new System.Drawing.Point(14, 40);
            this.LabelProduct.Name = "LabelProduct";
            this.LabelProduct.Text = "产品：";
            // 
            // ComboBoxProduct
            // 
            this.ComboBoxProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ComboBoxProduct.Location = new System.Drawing.Point(56, 36);
            this.ComboBoxProduct.Name = "ComboBoxProduct";
            this.ComboBoxProduct.Size = new System.Drawing.Size(130, 20);
            this.ComboBoxProduct.TabIndex = 0;
            this.ComboBoxProduct.SelectedIndexChanged += new System.EventHandler(this.Product_Changed);
            // 
            // LabelCount
            // 
            this.LabelCount.AutoSize = true;
            this.LabelCount.Location = new System.Drawing.Point(194, 40);
            this.LabelCount.Name = "LabelCount";
            this.LabelCount.Text = "数量：";
            // 
            // NumericUpDownCount
            // 
            this.NumericUpDownCount.Location = new System.Drawing.Point(234, 36);
            this.NumericUpDownCount.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.NumericUpDownCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericUpDownCount.Name = "NumericUpDownCount";
            this.NumericUpDownCount.Size = new System.Drawing.Size(50, 21);
            this.NumericUpDownCount.TabIndex = 1;
            this.NumericUpDownCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.NumericUpDownCount.ValueChanged += new System.EventHandler(this.Product_Changed);
            // 
            // LabelAmount
            // 
            this.LabelAmount.AutoSize = true;
            this.LabelAmount.Location = new System.Drawing.Point(292, 40);
            this.LabelAmount.Name = "LabelAmount";
            this.LabelAmount.Text = "实收：";
            // 
            // TextBoxAmount
            // 
            this.TextBoxAmount.Location = new System.Drawing.Point(332, 36);
            this.TextBoxAmount.Name = "TextBoxAmount";
            this.TextBoxAmount.Size = new System.Drawing.Size(60, 21);
            this.TextBoxAmount.TabIndex = 2;
            // 
            // ButtonExAdd
            // 
            this.ButtonExAdd.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.ButtonExAdd.Location = new System.Drawing.Point(396, 35);
            this.ButtonExAdd.Name = "ButtonExAdd";
            this.ButtonExAdd.Size = new System.Drawing.Size(44, 23);
            this.ButtonExAdd.TabIndex = 3;
            this.ButtonExAdd.Text = "加入";
            this.ButtonExAdd.UseVisualStyleBackColor = false;
            this.ButtonExAdd.Click += new System.EventHandler(this.ButtonExAdd_Click);
            // 
            // ButtonExDelete
            // 
            this.ButtonExDelete.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(187)))), ((int)(((byte)(213)))));
            this.ButtonExDelete.Location = new System.Drawing.Point(396, 66);
            this.ButtonExDelete.Name = "ButtonExDelete";
            this.ButtonExDelete.Size = new System.Drawing.Size(44, 23);
            this.ButtonExDelete.TabIndex = 5;
            this.ButtonExDelete.Text = "移除";
            this.ButtonExDelete.UseVisualStyleBackColor = false;
            this.ButtonExDelete.Click += new System.EventHandler(this.ButtonExDelete_Click);
            // 
            // dataGridViewRecords
            // 
            this.dataGridViewRecords.AllowUserToAddRows = false;
            this.dataGridViewRecords.AllowUserToDeleteRows = false;
            this.dataGridViewRecords.AllowUserToResizeRows = false;
            this.dataGridViewRecords.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            this.dataGridViewRecords.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewRecords.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnProduct,
            this.ColumnCount,
            this.ColumnAmount,
            this.ColumnPoints});
            this.dataGridViewRecords.Location = new System.Drawing.Point(14, 66);
            this.dataGridViewRecords.MultiSelect = false;
            this.dataGridViewRecords.Name = "dataGridViewRecords";
            this.dataGridViewRecords.ReadOnly = true;
            this.dataGridViewRecords.RowHeadersVisible = false;
            this.dataGridViewRecords.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewRecords.Size = new System.Drawing.Size(378, 150);
            this.dataGridViewRecords.TabIndex = 4;
            // 
            // ColumnProduct
            // 
            this.ColumnProduct.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ColumnProduct.HeaderText = "产品";
            this.ColumnProduct.Name = "ColumnProduct";
            // 
            // ColumnCount
            // 
            this.ColumnCount.HeaderText = "数量";
            this.ColumnCount.Name = "ColumnCount";
            this.ColumnCount.Width = 60;
            // 
            // ColumnAmount
            // 
            this.ColumnAmount.HeaderText = "实收";
            this.ColumnAmount.Name = "ColumnAmount";
            this.ColumnAmount.Width = 80;
            // 
            // ColumnPoints
            // 
            this.ColumnPoints.HeaderText = "积分";
            this.ColumnPoints.Name = "ColumnPoints";
            this.ColumnPoints.Width = 60;
            // 
            // LabelTotal
            // 
            this.LabelTotal.AutoSize = true;
            this.LabelTotal.BackColor = System.Drawing.Color.Transparent;
            this.LabelTotal.Location = new System.Drawing.Point(14, 11);
            this.LabelTotal.Name = "LabelTotal";
            // 
            // FormAddConsumeRecord
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(456, 308);
            this.Name = "FormAddConsumeRecord";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormAddConsumeRecord_FormClosing);
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.PanelWithFillStyleForFill.PerformLayout();
            this.PanelWithFillStyleForBottom.ResumeLayout(false);
            this.PanelWithFillStyleForBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDownCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecords)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
