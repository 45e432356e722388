
namespace NSuite.ConsumeManage {
    partial class FormConsumeListEx {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormConsumeListEx));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuStripConsumeRecord = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.撤销ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.补发消费短信ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapsibleSplitter1 = new NJFLib.Controls.CollapsibleSplitter();
            this.panelExpand = new System.Windows.Forms.Panel();
            this.panelMain = new System.Windows.Forms.Panel();
            this.FBPanelTitle = new TemplateForm.FillBorderPanel();
            this.borderPanelSearch = new TemplateForm.CustomControl.PanelControl.BorderPanelEx();
            this.PBButtonSearch = new System.Windows.Forms.PictureBox();
            this.WMTextBoxFilter = new WatermarkTextBox();
            this.PBButtonMore = new System.Windows.Forms.PictureBox();
            this.linkLabelSettings = new System.Windows.Forms.LinkLabel();
            this.lblConsumeTitle = new System.Windows.Forms.Label();
            this.PictureBoxTitle = new System.Windows.Forms.PictureBox();
            this.outlookGridPointExchange = new OutlookStyleControls.OutlookGrid();
            this.outlookGrid1 = new OutlookStyleControls.OutlookGrid();
            this.contextMenuStripPoints = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.积分兑换ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStripConsumeRecord.SuspendLayout();
            this.panelMain.SuspendLayout();
            this.FBPanelTitle.SuspendLayout();
            this.borderPanelSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBButtonSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBButtonMore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outlookGridPointExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outlookGrid1)).BeginInit();
            this.contextMenuStripPoints.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripConsumeRecord
            // 
            this.contextMenuStripConsumeRecord.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.撤销ToolStripMenuItem,
            this.补发消费短信ToolStripMenuItem});
            this.contextMenuStripConsumeRecord.Name = "contextMenuStripConsumeRecord";
            this.contextMenuStripConsumeRecord.Size = new System.Drawing.Size(149, 48);
            // 
            // 撤销ToolStripMenuItem
            // 
            this.撤销ToolStripMenuItem.Name = "撤销ToolStripMenuItem";
            this.撤销ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.撤销ToolStripMenuItem.Text = "撤销";
            this.撤销ToolStripMenuItem.Click += new System.EventHandler(this.撤销ToolStripMenuItem_Click);
            // 
            // 补发消费短信ToolStripMenuItem
            // 
            this.补发消费短信ToolStripMenuItem.Name = "补发消费短信ToolStripMenuItem";
            this.补发消费短信ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.补发消费短信ToolStripMenuItem.Text = "补发消费短信";
            this.补发消费短信ToolStripMenuItem.Click += new System.EventHandler(this.补发消费短信ToolStripMenuItem_Click);
            // 
            // collapsibleSplitter1
            // 
            this.collapsibleSplitter1.AnimationDelay = 20;
            this.collapsibleSplitter1.AnimationStep = 20;
            this.collapsibleSplitter1.BorderStyle3D = System.Windows.Forms.Border3DStyle.Flat;
            this.collapsibleSplitter1.ControlToHide = this.panelExpand;
            this.collapsibleSplitter1.Dock = System.Windows.Forms.DockStyle.Right;
            this.collapsibleSplitter1.ExpandParentForm = false;
            this.collapsibleSplitter1.Location = new System.Drawing.Point(194, 0);
            this.collapsibleSplitter1.Name = "collapsibleSplitter1";
            this.collapsibleSplitter1.TabIndex = 18;
            this.collapsibleSplitter1.TabStop = false;
            this.collapsibleSplitter1.UseAnimations = false;
            this.collapsibleSplitter1.VisualStyle = NJFLib.Controls.VisualStyles.Mozilla;
            // 
            // panelExpand
            // 
            this.panelExpand.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelExpand.Location = new System.Drawing.Point(202, 0);
            this.panelExpand.Name = "panelExpand";
            this.panelExpand.Size = new System.Drawing.Size(400, 482);
            this.panelExpand.TabIndex = 19;
            // 
            // panelMain
            // 
            this.panelMain.AutoSize = true;
            this.panelMain.Controls.Add(this.FBPanelTitle);
            this.panelMain.Controls.Add(this.outlookGridPointExchange);
            this.panelMain.Controls.Add(this.outlookGrid1);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 0);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(194, 482);
            this.panelMain.TabIndex = 20;
            // 
            // FBPanelTitle
            // 
            this.FBPanelTitle.BackColor = System.Drawing.Color.Transparent;
            this.FBPanelTitle.Controls.Add(this.borderPanelSearch);
            this.FBPanelTitle.Controls.Add(this.linkLabelSettings);
            this.FBPanelTitle.Controls.Add(this.lblConsumeTitle);
            this.FBPanelTitle.Controls.Add(this.PictureBoxTitle);
            this.FBPanelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.FBPanelTitle.InBoardBorderColor = System.Drawing.Color.Transparent;
            this.FBPanelTitle.InBoardWidth = 1F;
            this.FBPanelTitle.LinearGradientEndColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.FBPanelTitle.LinearGradientStartColor = System.Drawing.Color.FromArgb(222, 239, 252);
            this.FBPanelTitle.Location = new System.Drawing.Point(0, 0);
            this.FBPanelTitle.MinimumSize = new System.Drawing.Size(420, 30);
            this.FBPanelTitle.Name = "FBPanelTitle";
            this.FBPanelTitle.OutBoardBorderColor = System.Drawing.Color.Transparent;
            this.FBPanelTitle.OutBoardWidth = 1F;
            this.FBPanelTitle.Radius = 2;
            this.FBPanelTitle.Size = new System.Drawing.Size(420, 30);
            this.FBPanelTitle.TabIndex = 17;
            // 
            // borderPanelSearch
            // 
            this.borderPanelSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.borderPanelSearch.BackColor = System.Drawing.Color.White;
            this.borderPanelSearch.BoardWidth = 1F;
            this.borderPanelSearch.BorderColor = System.Drawing.Color.FromArgb(68, 68, 68);
            this.borderPanelSearch.Controls.Add(this.PBButtonSearch);
            this.borderPanelSearch.Controls.Add(this.WMTextBoxFilter);
            this.borderPanelSearch.Controls.Add(this.PBButtonMore);
            this.borderPanelSearch.Location = new System.Drawing.Point(201, 2);
            this.borderPanelSearch.Name = "borderPanelSearch";
            this.borderPanelSearch.Radius = 1;
            this.borderPanelSearch.Size = new System.Drawing.Size(200, 26);
            this.borderPanelSearch.TabIndex = 2;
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
            // WMTextBoxFilter
            // 
            this.WMTextBoxFilter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.WMTextBoxFilter.Font = new System.Drawing.Font("宋体", 9F);
            this.WMTextBoxFilter.Location = new System.Drawing.Point(4, 6);
            this.WMTextBoxFilter.Name = "WMTextBoxFilter";
            this.WMTextBoxFilter.Size = new System.Drawing.Size(157, 14);
            this.WMTextBoxFilter.TabIndex = 2;
            this.WMTextBoxFilter.WatermarkTextTip = "搜索 消费记录";
            // 
            // PBButtonMore
            // 
            this.PBButtonMore.Image = NSuite.Properties.Resources.Array;
            this.PBButtonMore.Location = new System.Drawing.Point(181, 5);
            this.PBButtonMore.Name = "PBButtonMore";
            this.PBButtonMore.Size = new System.Drawing.Size(16, 16);
            this.PBButtonMore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PBButtonMore.TabIndex = 1;
            this.PBButtonMore.TabStop = false;
            this.PBButtonMore.Visible = false;
            // 
            // linkLabelSettings
            // 
            this.linkLabelSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabelSettings.AutoSize = true;
            this.linkLabelSettings.Location = new System.Drawing.Point(125, 9);
            this.linkLabelSettings.Name = "linkLabelSettings";
            this.linkLabelSettings.Size = new System.Drawing.Size(53, 12);
            this.linkLabelSettings.TabIndex = 3;
            this.linkLabelSettings.TabStop = true;
            this.linkLabelSettings.Text = "产品管理";
            this.linkLabelSettings.VisitedLinkColor = System.Drawing.Color.Blue;
            this.linkLabelSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSettings_LinkClicked);
            // 
            // lblConsumeTitle
            // 
            this.lblConsumeTitle.AutoSize = true;
            this.lblConsumeTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblConsumeTitle.Location = new System.Drawing.Point(21, 9);
            this.lblConsumeTitle.Name = "lblConsumeTitle";
            this.lblConsumeTitle.Size = new System.Drawing.Size(57, 12);
            this.lblConsumeTitle.TabIndex = 1;
            this.lblConsumeTitle.Text = "消费记录";
            // 
            // PictureBoxTitle
            // 
            this.PictureBoxTitle.Image = NSuite.Properties.Resources.arrow3;
            this.PictureBoxTitle.Location = new System.Drawing.Point(8, 10);
            this.PictureBoxTitle.Name = "PictureBoxTitle";
            this.PictureBoxTitle.Size = new System.Drawing.Size(10, 11);
            this.PictureBoxTitle.TabIndex = 0;
            this.PictureBoxTitle.TabStop = false;
            // 
            // outlookGridPointExchange
            // 
            this.outlookGridPointExchange.AllowUserToAddRows = false;
            this.outlookGridPointExchange.AllowUserToDeleteRows = false;
            this.outlookGridPointExchange.AllowUserToOrderColumns = true;
            this.outlookGridPointExchange.AllowUserToResizeColumns = false;
            this.outlookGridPointExchange.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.outlookGridPointExchange.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.outlookGridPointExchange.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.outlookGridPointExchange.BackgroundColor = System.Drawing.SystemColors.Window;
            this.outlookGridPointExchange.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.outlookGridPointExchange.CollapseIcon = null;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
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
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.Padding = new System.Windows.Forms.Padding(5, 0, 10, 0);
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
            this.outlookGridPointExchange.Location = new System.Drawing.Point(0, 0);
            this.outlookGridPointExchange.MultiSelect = false;
            this.outlookGridPointExchange.Name = "outlookGridPointExchange";
            this.outlookGridPointExchange.ReadOnly = true;
            this.outlookGridPointExchange.RowHeadersVisible = false;
            this.outlookGridPointExchange.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.outlookGridPointExchange.Size = new System.Drawing.Size(194, 482);
            this.outlookGridPointExchange.TabIndex = 0;
            this.outlookGridPointExchange.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.outlookGridPoints_CellMouseClick);
            this.outlookGridPointExchange.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.outlookGridPoints_CellMouseLeave);
            this.outlookGridPointExchange.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.outlookGridPoints_CellFormatting);
            this.outlookGridPointExchange.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.outlookGridPoints_CellMouseEnter);
            // 
            // outlookGrid1
            // 
            this.outlookGrid1.AllowUserToAddRows = false;
            this.outlookGrid1.AllowUserToDeleteRows = false;
            this.outlookGrid1.AllowUserToOrderColumns = true;
            this.outlookGrid1.AllowUserToResizeRows = false;
            this.outlookGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.outlookGrid1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.outlookGrid1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.outlookGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.outlookGrid1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SunkenHorizontal;
            this.outlookGrid1.CollapseIcon = ((System.Drawing.Image)(resources.GetObject("outlookGrid1.CollapseIcon")));
            this.outlookGrid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.outlookGrid1.ColumnHeadersHeight = 28;
            this.outlookGrid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.outlookGrid1.DefaultCellStyle = dataGridViewCellStyle4;
            this.outlookGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outlookGrid1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.outlookGrid1.ExpandIcon = ((System.Drawing.Image)(resources.GetObject("outlookGrid1.ExpandIcon")));
            this.outlookGrid1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.outlookGrid1.GridColor = System.Drawing.SystemColors.Control;
            this.outlookGrid1.GridExtend = null;
            this.outlookGrid1.Location = new System.Drawing.Point(0, 0);
            this.outlookGrid1.MultiSelect = false;
            this.outlookGrid1.Name = "outlookGrid1";
            this.outlookGrid1.ReadOnly = true;
            this.outlookGrid1.RowHeadersVisible = false;
            this.outlookGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.outlookGrid1.Size = new System.Drawing.Size(194, 482);
            this.outlookGrid1.TabIndex = 1;
            this.outlookGrid1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.outlookGrid1_CellMouseClick);
            this.outlookGrid1.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.outlookGrid1_CellMouseLeave);
            this.outlookGrid1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.outlookGrid1_CellFormatting);
            this.outlookGrid1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.outlookGrid1_CellMouseEnter);
            this.outlookGrid1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.outlookGrid1_CellClick);
            this.outlookGrid1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.outlookGrid1_CellEnter);
            // 
            // contextMenuStripPoints
            // 
            this.contextMenuStripPoints.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.积分兑换ToolStripMenuItem});
            this.contextMenuStripPoints.Name = "contextMenuStripPoints";
            this.contextMenuStripPoints.Size = new System.Drawing.Size(125, 26);
            // 
            // 积分兑换ToolStripMenuItem
            // 
            this.积分兑换ToolStripMenuItem.Name = "积分兑换ToolStripMenuItem";
            this.积分兑换ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.积分兑换ToolStripMenuItem.Text = "积分兑换";
            this.积分兑换ToolStripMenuItem.Click += new System.EventHandler(this.积分兑换ToolStripMenuItem_Click);
            // 
            // FormConsumeListEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(602, 482);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.collapsibleSplitter1);
            this.Controls.Add(this.panelExpand);
            this.Name = "FormConsumeListEx";
            this.Load += new System.EventHandler(this.FormConsumeList_Load);
            this.contextMenuStripConsumeRecord.ResumeLayout(false);
            this.panelMain.ResumeLayout(false);
            this.FBPanelTitle.ResumeLayout(false);
            this.FBPanelTitle.PerformLayout();
            this.borderPanelSearch.ResumeLayout(false);
            this.borderPanelSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBButtonSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBButtonMore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outlookGridPointExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outlookGrid1)).EndInit();
            this.contextMenuStripPoints.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ContextMenuStrip contextMenuStripConsumeRecord;
        private System.Windows.Forms.ToolStripMenuItem 撤销ToolStripMenuItem;
        private NJFLib.Controls.CollapsibleSplitter collapsibleSplitter1;
        private System.Windows.Forms.Panel panelExpand;
        private System.Windows.Forms.Panel panelMain;
        private TemplateForm.FillBorderPanel FBPanelTitle;
        private TemplateForm.CustomControl.PanelControl.BorderPanelEx borderPanelSearch;
        private System.Windows.Forms.PictureBox PBButtonSearch;
        private WatermarkTextBox WMTextBoxFilter;
        private System.Windows.Forms.PictureBox PBButtonMore;
        private System.Windows.Forms.Label lblConsumeTitle;
        private System.Windows.Forms.PictureBox PictureBoxTitle;
        private OutlookStyleControls.OutlookGrid outlookGrid1;
        private System.Windows.Forms.ToolStripMenuItem 补发消费短信ToolStripMenuItem;
        private OutlookStyleControls.OutlookGrid outlookGridPointExchange;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripPoints;
        private System.Windows.Forms.ToolStripMenuItem 积分兑换ToolStripMenuItem;
        private System.Windows.Forms.LinkLabel linkLabelSettings;
    }
}
