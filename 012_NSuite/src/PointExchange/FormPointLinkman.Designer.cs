namespace NSuite.PointExchange
{
    partial class FormPointLinkman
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPointLinkman));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.FBPanelTitle = new TemplateForm.FillBorderPanel();
            this.lblCardList = new System.Windows.Forms.Label();
            this.borderPanelEx1 = new TemplateForm.CustomControl.PanelControl.BorderPanelEx();
            this.WMTextBoxFilter = new WatermarkTextBox();
            this.PBButtonSearch = new System.Windows.Forms.PictureBox();
            this.PictureBoxTitle = new System.Windows.Forms.PictureBox();
            this.outlookGridPointExchange = new OutlookStyleControls.OutlookGrid();
            this.contextMenuStripPoints = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.兑换积分ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FBPanelTitle.SuspendLayout();
            this.borderPanelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBButtonSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outlookGridPointExchange)).BeginInit();
            this.contextMenuStripPoints.SuspendLayout();
            this.SuspendLayout();
            // 
            // FBPanelTitle
            // 
            this.FBPanelTitle.BackColor = System.Drawing.Color.Transparent;
            this.FBPanelTitle.Controls.Add(this.lblCardList);
            this.FBPanelTitle.Controls.Add(this.borderPanelEx1);
            this.FBPanelTitle.Controls.Add(this.PictureBoxTitle);
            this.FBPanelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.FBPanelTitle.InBoardBorderColor = System.Drawing.Color.White;
            this.FBPanelTitle.InBoardWidth = 1F;
            this.FBPanelTitle.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.FBPanelTitle.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(239)))), ((int)(((byte)(252)))));
            this.FBPanelTitle.Location = new System.Drawing.Point(0, 0);
            this.FBPanelTitle.MinimumSize = new System.Drawing.Size(420, 30);
            this.FBPanelTitle.Name = "FBPanelTitle";
            this.FBPanelTitle.OutBoardBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            this.FBPanelTitle.OutBoardWidth = 1F;
            this.FBPanelTitle.Radius = 2;
            this.FBPanelTitle.Size = new System.Drawing.Size(602, 30);
            this.FBPanelTitle.TabIndex = 17;
            // 
            // lblCardList
            // 
            this.lblCardList.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCardList.AutoEllipsis = true;
            this.lblCardList.AutoSize = true;
            this.lblCardList.Font = new System.Drawing.Font("宋体", 11F);
            this.lblCardList.Location = new System.Drawing.Point(34, 8);
            this.lblCardList.Name = "lblCardList";
            this.lblCardList.Size = new System.Drawing.Size(52, 15);
            this.lblCardList.TabIndex = 4;
            this.lblCardList.Text = "联系人";
            // 
            // borderPanelEx1
            // 
            this.borderPanelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.borderPanelEx1.BackColor = System.Drawing.Color.White;
            this.borderPanelEx1.BoardWidth = 1F;
            this.borderPanelEx1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.borderPanelEx1.Controls.Add(this.WMTextBoxFilter);
            this.borderPanelEx1.Controls.Add(this.PBButtonSearch);
            this.borderPanelEx1.Location = new System.Drawing.Point(383, 2);
            this.borderPanelEx1.Name = "borderPanelEx1";
            this.borderPanelEx1.Radius = 1;
            this.borderPanelEx1.Size = new System.Drawing.Size(200, 26);
            this.borderPanelEx1.TabIndex = 2;
            // 
            // WMTextBoxFilter
            // 
            this.WMTextBoxFilter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.WMTextBoxFilter.Font = new System.Drawing.Font("宋体", 9F);
            this.WMTextBoxFilter.Location = new System.Drawing.Point(4, 6);
            this.WMTextBoxFilter.Name = "WMTextBoxFilter";
            this.WMTextBoxFilter.Size = new System.Drawing.Size(157, 14);
            this.WMTextBoxFilter.TabIndex = 2;
            this.WMTextBoxFilter.WatermarkTextTip = "搜索 联系人";
            // 
            // PBButtonSearch
            // 
            this.PBButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("PBButtonSearch.Image")));
            this.PBButtonSearch.Location = new System.Drawing.Point(181, 6);
            this.PBButtonSearch.Name = "PBButtonSearch";
            this.PBButtonSearch.Size = new System.Drawing.Size(14, 14);
            this.PBButtonSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PBButtonSearch.TabIndex = 0;
            this.PBButtonSearch.TabStop = false;
            // 
            // PictureBoxTitle
            // 
            this.PictureBoxTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.PictureBoxTitle.Image = global::NSuite.Properties.Resources.Menu_Contactor_20;
            this.PictureBoxTitle.Location = new System.Drawing.Point(8, 5);
            this.PictureBoxTitle.Name = "PictureBoxTitle";
            this.PictureBoxTitle.Size = new System.Drawing.Size(20, 20);
            this.PictureBoxTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBoxTitle.TabIndex = 3;
            this.PictureBoxTitle.TabStop = false;
            // 
            // outlookGridPointExchange
            // 
            this.outlookGridPointExchange.AllowUserToAddRows = false;
            this.outlookGridPointExchange.AllowUserToDeleteRows = false;
            this.outlookGridPointExchange.AllowUserToOrderColumns = true;
            this.outlookGridPointExchange.AllowUserToResizeColumns = false;
            this.outlookGridPointExchange.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.outlookGridPointExchange.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.outlookGridPointExchange.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.outlookGridPointExchange.BackgroundColor = System.Drawing.SystemColors.Window;
            this.outlookGridPointExchange.CollapseIcon = null;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.outlookGridPointExchange.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.outlookGridPointExchange.ColumnHeadersHeight = 28;
            this.outlookGridPointExchange.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.outlookGridPointExchange.DefaultCellStyle = dataGridViewCellStyle3;
            this.outlookGridPointExchange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outlookGridPointExchange.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.outlookGridPointExchange.ExpandIcon = null;
            this.outlookGridPointExchange.Font = new System.Drawing.Font("宋体", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.outlookGridPointExchange.GridColor = System.Drawing.SystemColors.Control;
            this.outlookGridPointExchange.GridExtend = null;
            this.outlookGridPointExchange.Location = new System.Drawing.Point(0, 30);
            this.outlookGridPointExchange.MultiSelect = false;
            this.outlookGridPointExchange.Name = "outlookGridPointExchange";
            this.outlookGridPointExchange.ReadOnly = true;
            this.outlookGridPointExchange.RowHeadersVisible = false;
            this.outlookGridPointExchange.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.outlookGridPointExchange.Size = new System.Drawing.Size(602, 452);
            this.outlookGridPointExchange.TabIndex = 0;
            this.outlookGridPointExchange.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.outlookGridPoints_CellMouseClick);
            this.outlookGridPointExchange.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.outlookGridPoints_CellMouseLeave);
            this.outlookGridPointExchange.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.outlookGridPoints_CellFormatting);
            this.outlookGridPointExchange.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.outlookGridPoints_CellMouseEnter);
            // 
            // contextMenuStripPoints
            // 
            this.contextMenuStripPoints.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.兑换积分ToolStripMenuItem});
            this.contextMenuStripPoints.Name = "contextMenuStrip1";
            this.contextMenuStripPoints.Size = new System.Drawing.Size(153, 48);
            // 
            // 兑换积分ToolStripMenuItem
            // 
            this.兑换积分ToolStripMenuItem.Name = "兑换积分ToolStripMenuItem";
            this.兑换积分ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.兑换积分ToolStripMenuItem.Text = "兑换积分";
            this.兑换积分ToolStripMenuItem.Click += new System.EventHandler(this.兑换积分ToolStripMenuItem_Click);
            // 
            // FormPointLinkman
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(602, 482);
            this.Controls.Add(this.outlookGridPointExchange);
            this.Controls.Add(this.FBPanelTitle);
            this.Name = "FormPointLinkman";
            this.FBPanelTitle.ResumeLayout(false);
            this.FBPanelTitle.PerformLayout();
            this.borderPanelEx1.ResumeLayout(false);
            this.borderPanelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBButtonSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outlookGridPointExchange)).EndInit();
            this.contextMenuStripPoints.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private TemplateForm.FillBorderPanel FBPanelTitle;
        private System.Windows.Forms.Label lblCardList;
        private TemplateForm.CustomControl.PanelControl.BorderPanelEx borderPanelEx1;
        private WatermarkTextBox WMTextBoxFilter;
        private System.Windows.Forms.PictureBox PBButtonSearch;
        private System.Windows.Forms.PictureBox PictureBoxTitle;
        private OutlookStyleControls.OutlookGrid outlookGridPointExchange;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPoints;
        private System.Windows.Forms.ToolStripMenuItem 兑换积分ToolStripMenuItem;
    }
}
