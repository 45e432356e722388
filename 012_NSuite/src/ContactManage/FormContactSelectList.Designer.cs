namespace NSuite.ContactManage
{
    partial class FormContactSelectList
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormContactSelectList));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.FBPanelTitle = new TemplateForm.FillBorderPanel();
            this.comboxContactLabel = new System.Windows.Forms.ComboBox();
            this.borderPanelEx1 = new TemplateForm.CustomControl.PanelControl.BorderPanelEx();
            this.PBButtonSearch = new System.Windows.Forms.PictureBox();
            this.WMTextBoxFilter = new NSuite.WatermarkTextBox();
            this.PBButtonMore = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.outlookGrid1 = new OutlookStyleControls.OutlookGrid();
            this.panel1.SuspendLayout();
            this.FBPanelTitle.SuspendLayout();
            this.borderPanelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBButtonSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBButtonMore)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outlookGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.FBPanelTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(475, 31);
            this.panel1.TabIndex = 4;
            // 
            // FBPanelTitle
            // 
            this.FBPanelTitle.BackColor = System.Drawing.Color.Transparent;
            this.FBPanelTitle.Controls.Add(this.comboxContactLabel);
            this.FBPanelTitle.Controls.Add(this.borderPanelEx1);
            this.FBPanelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.FBPanelTitle.InBoardBorderColor = System.Drawing.Color.White;
            this.FBPanelTitle.InBoardWidth = 1F;
            this.FBPanelTitle.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.FBPanelTitle.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(239)))), ((int)(((byte)(252)))));
            this.FBPanelTitle.Location = new System.Drawing.Point(0, 0);
            this.FBPanelTitle.MinimumSize = new System.Drawing.Size(10, 30);
            this.FBPanelTitle.Name = "FBPanelTitle";
            this.FBPanelTitle.OutBoardBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.FBPanelTitle.OutBoardWidth = 1F;
            this.FBPanelTitle.Radius = 2;
            this.FBPanelTitle.Size = new System.Drawing.Size(475, 30);
            this.FBPanelTitle.TabIndex = 18;
            // 
            // comboxContactLabel
            // 
            this.comboxContactLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboxContactLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboxContactLabel.FormattingEnabled = true;
            this.comboxContactLabel.Location = new System.Drawing.Point(13, 5);
            this.comboxContactLabel.Name = "comboxContactLabel";
            this.comboxContactLabel.Size = new System.Drawing.Size(121, 20);
            this.comboxContactLabel.TabIndex = 3;
            this.comboxContactLabel.SelectedIndexChanged += new System.EventHandler(this.comboxContactLabel_SelectedIndexChanged);
            // 
            // borderPanelEx1
            // 
            this.borderPanelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.borderPanelEx1.BackColor = System.Drawing.Color.White;
            this.borderPanelEx1.BoardWidth = 1F;
            this.borderPanelEx1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.borderPanelEx1.Controls.Add(this.PBButtonSearch);
            this.borderPanelEx1.Controls.Add(this.WMTextBoxFilter);
            this.borderPanelEx1.Controls.Add(this.PBButtonMore);
            this.borderPanelEx1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.borderPanelEx1.Location = new System.Drawing.Point(302, 3);
            this.borderPanelEx1.Name = "borderPanelEx1";
            this.borderPanelEx1.Radius = 1;
            this.borderPanelEx1.Size = new System.Drawing.Size(166, 22);
            this.borderPanelEx1.TabIndex = 2;
            // 
            // PBButtonSearch
            // 
            this.PBButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("PBButtonSearch.Image")));
            this.PBButtonSearch.Location = new System.Drawing.Point(148, 5);
            this.PBButtonSearch.Name = "PBButtonSearch";
            this.PBButtonSearch.Size = new System.Drawing.Size(14, 14);
            this.PBButtonSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PBButtonSearch.TabIndex = 0;
            this.PBButtonSearch.TabStop = false;
            // 
            // WMTextBoxFilter
            // 
            this.WMTextBoxFilter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.WMTextBoxFilter.Font = new System.Drawing.Font("宋体", 9F);
            this.WMTextBoxFilter.Location = new System.Drawing.Point(5, 5);
            this.WMTextBoxFilter.Name = "WMTextBoxFilter";
            this.WMTextBoxFilter.Size = new System.Drawing.Size(138, 14);
            this.WMTextBoxFilter.TabIndex = 2;
            this.WMTextBoxFilter.WatermarkTextTip = "搜索 联系人";
            // 
            // PBButtonMore
            // 
            this.PBButtonMore.Image = global::NSuite.Properties.Resources.Array;
            this.PBButtonMore.Location = new System.Drawing.Point(181, 5);
            this.PBButtonMore.Name = "PBButtonMore";
            this.PBButtonMore.Size = new System.Drawing.Size(16, 16);
            this.PBButtonMore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PBButtonMore.TabIndex = 1;
            this.PBButtonMore.TabStop = false;
            this.PBButtonMore.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.outlookGrid1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 31);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(475, 451);
            this.panel2.TabIndex = 5;
            // 
            // outlookGrid1
            // 
            this.outlookGrid1.AllowUserToAddRows = false;
            this.outlookGrid1.AllowUserToDeleteRows = false;
            this.outlookGrid1.AllowUserToOrderColumns = true;
            this.outlookGrid1.AllowUserToResizeColumns = false;
            this.outlookGrid1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.outlookGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.outlookGrid1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.outlookGrid1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.outlookGrid1.CollapseIcon = null;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.outlookGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.outlookGrid1.ColumnHeadersHeight = 28;
            this.outlookGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.outlookGrid1.DefaultCellStyle = dataGridViewCellStyle3;
            this.outlookGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outlookGrid1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.outlookGrid1.ExpandIcon = null;
            this.outlookGrid1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.outlookGrid1.GridColor = System.Drawing.SystemColors.Control;
            this.outlookGrid1.GridExtend = null;
            this.outlookGrid1.Location = new System.Drawing.Point(0, 0);
            this.outlookGrid1.MultiSelect = false;
            this.outlookGrid1.Name = "outlookGrid1";
            this.outlookGrid1.ReadOnly = true;
            this.outlookGrid1.RowHeadersVisible = false;
            this.outlookGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.outlookGrid1.Size = new System.Drawing.Size(475, 451);
            this.outlookGrid1.TabIndex = 0;
            this.outlookGrid1.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.outlookGrid1_CellMouseLeave);
            this.outlookGrid1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.outlookGrid1_CellMouseEnter);
            this.outlookGrid1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.outlookGrid1_CellClick);
            // 
            // FormContactSelectList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(475, 482);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FormContactSelectList";
            this.Load += new System.EventHandler(this.FormContactSelectList_Load);
            this.panel1.ResumeLayout(false);
            this.FBPanelTitle.ResumeLayout(false);
            this.borderPanelEx1.ResumeLayout(false);
            this.borderPanelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBButtonSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBButtonMore)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.outlookGrid1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Panel panel1;
        private TemplateForm.FillBorderPanel FBPanelTitle;
        private TemplateForm.CustomControl.PanelControl.BorderPanelEx borderPanelEx1;
        private WatermarkTextBox WMTextBoxFilter;
        private System.Windows.Forms.PictureBox PBButtonMore;
        private System.Windows.Forms.PictureBox PBButtonSearch;
        private System.Windows.Forms.ComboBox comboxContactLabel;
        private System.Windows.Forms.Panel panel2;
        private OutlookStyleControls.OutlookGrid outlookGrid1;
    }
}
