using OutlookStyleControls;

namespace NSuite
{
    partial class TaskListForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskListForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.topPanel = new System.Windows.Forms.Panel();
            this.FillPanelAdd = new TemplateForm.FillPanel();
            this.ButtonExAddTask = new RalreRio.ButtonEx();
            this.borderPanelEx2 = new TemplateForm.CustomControl.PanelControl.BorderPanelEx();
            this.WMTextBoxAdd = new WatermarkTextBox();
            this.FBPanelTitle = new TemplateForm.FillBorderPanel();
            this.ButtonExNewTask = new RalreRio.ButtonEx();
            this.borderPanelEx1 = new TemplateForm.CustomControl.PanelControl.BorderPanelEx();
            this.PBButtonSearch = new System.Windows.Forms.PictureBox();
            this.WMTextBoxFilter = new WatermarkTextBox();
            this.PBButtonMore = new System.Windows.Forms.PictureBox();
            this.lblTaskTitle = new System.Windows.Forms.Label();
            this.PictureBoxTitle = new System.Windows.Forms.PictureBox();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.outlookGrid1 = new OutlookStyleControls.OutlookGrid();
            this.contextMenuStripTaskFlag = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.明天ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.今天ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.本周ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下周ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.自定义ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.完成ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.topPanel.SuspendLayout();
            this.FillPanelAdd.SuspendLayout();
            this.FBPanelTitle.SuspendLayout();
            this.borderPanelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBButtonSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBButtonMore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).BeginInit();
            this.contentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outlookGrid1)).BeginInit();
            this.contextMenuStripTaskFlag.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.borderPanelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.FillPanelAdd);
            this.topPanel.Controls.Add(this.FBPanelTitle);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(605, 63);
            this.topPanel.TabIndex = 0;
            // 
            // FillPanelAdd
            // 
            this.FillPanelAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FillPanelAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.FillPanelAdd.Controls.Add(this.ButtonExAddTask);
            this.FillPanelAdd.Controls.Add(this.borderPanelEx2);
            this.FillPanelAdd.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.FillPanelAdd.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(239)))), ((int)(((byte)(252)))));
            this.FillPanelAdd.Location = new System.Drawing.Point(1, 28);
            this.FillPanelAdd.Name = "FillPanelAdd";
            this.FillPanelAdd.Size = new System.Drawing.Size(604, 34);
            this.FillPanelAdd.TabIndex = 17;
            // 
            // ButtonExAddTask
            // 
            this.ButtonExAddTask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExAddTask.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.ButtonExAddTask.Location = new System.Drawing.Point(518, 5);
            this.ButtonExAddTask.Name = "ButtonExAddTask";
            this.ButtonExAddTask.Size = new System.Drawing.Size(75, 24);
            this.ButtonExAddTask.TabIndex = 13;
            this.ButtonExAddTask.Text = "添加任务";
            this.ButtonExAddTask.UseVisualStyleBackColor = true;
            this.ButtonExAddTask.Click += new System.EventHandler(this.ButtonExAddTask_Click);
            // 
            // borderPanelEx2
            // 
            this.borderPanelEx2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.borderPanelEx2.BackColor = System.Drawing.Color.White;
            this.borderPanelEx2.BoardWidth = 1F;
            this.borderPanelEx2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.borderPanelEx2.Controls.Add(this.WMTextBoxAdd);
            this.borderPanelEx2.Location = new System.Drawing.Point(10, 4);
            this.borderPanelEx2.Name = "borderPanelEx2";
            this.borderPanelEx2.Radius = 1;
            this.borderPanelEx2.Size = new System.Drawing.Size(496, 27);
            this.borderPanelEx2.TabIndex = 12;
            // 
            // WMTextBoxAdd
            // 
            this.WMTextBoxAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WMTextBoxAdd.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.WMTextBoxAdd.Font = new System.Drawing.Font("宋体", 9F);
            this.WMTextBoxAdd.Location = new System.Drawing.Point(6, 7);
            this.WMTextBoxAdd.Name = "WMTextBoxAdd";
            this.WMTextBoxAdd.Size = new System.Drawing.Size(485, 14);
            this.WMTextBoxAdd.TabIndex = 3;
            this.WMTextBoxAdd.WatermarkTextTip = "单击此处添加新任务";
            // 
            // FBPanelTitle
            // 
            this.FBPanelTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FBPanelTitle.BackColor = System.Drawing.Color.Transparent;
            this.FBPanelTitle.Controls.Add(this.ButtonExNewTask);
            this.FBPanelTitle.Controls.Add(this.borderPanelEx1);
            this.FBPanelTitle.Controls.Add(this.lblTaskTitle);
            this.FBPanelTitle.Controls.Add(this.PictureBoxTitle);
            this.FBPanelTitle.InBoardBorderColor = System.Drawing.Color.Transparent;
            this.FBPanelTitle.InBoardWidth = 1F;
            this.FBPanelTitle.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.FBPanelTitle.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(239)))), ((int)(((byte)(252)))));
            this.FBPanelTitle.Location = new System.Drawing.Point(0, 0);
            this.FBPanelTitle.MinimumSize = new System.Drawing.Size(420, 28);
            this.FBPanelTitle.Name = "FBPanelTitle";
            this.FBPanelTitle.OutBoardBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(172)))), ((int)(((byte)(182)))));
            this.FBPanelTitle.OutBoardWidth = 1F;
            this.FBPanelTitle.Radius = 2;
            this.FBPanelTitle.Size = new System.Drawing.Size(605, 28);
            this.FBPanelTitle.TabIndex = 16;
            // 
            // ButtonExNewTask
            // 
            this.ButtonExNewTask.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.ButtonExNewTask.Location = new System.Drawing.Point(170, 2);
            this.ButtonExNewTask.Name = "ButtonExNewTask";
            this.ButtonExNewTask.Size = new System.Drawing.Size(65, 24);
            this.ButtonExNewTask.TabIndex = 3;
            this.ButtonExNewTask.Text = "新任务";
            this.ButtonExNewTask.UseVisualStyleBackColor = true;
            this.ButtonExNewTask.Click += new System.EventHandler(this.buttonEx1_Click);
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
            this.borderPanelEx1.Location = new System.Drawing.Point(386, 2);
            this.borderPanelEx1.Name = "borderPanelEx1";
            this.borderPanelEx1.Radius = 1;
            this.borderPanelEx1.Size = new System.Drawing.Size(200, 26);
            this.borderPanelEx1.TabIndex = 2;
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
            this.WMTextBoxFilter.WatermarkTextTip = "搜索 任务项目";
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
            // lblTaskTitle
            // 
            this.lblTaskTitle.AutoSize = true;
            this.lblTaskTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTaskTitle.Location = new System.Drawing.Point(21, 8);
            this.lblTaskTitle.Name = "lblTaskTitle";
            this.lblTaskTitle.Size = new System.Drawing.Size(31, 12);
            this.lblTaskTitle.TabIndex = 1;
            this.lblTaskTitle.Text = "任务";
            // 
            // PictureBoxTitle
            // 
            this.PictureBoxTitle.Image = global::NSuite.Properties.Resources.arrow3;
            this.PictureBoxTitle.Location = new System.Drawing.Point(8, 9);
            this.PictureBoxTitle.Name = "PictureBoxTitle";
            this.PictureBoxTitle.Size = new System.Drawing.Size(10, 11);
            this.PictureBoxTitle.TabIndex = 0;
            this.PictureBoxTitle.TabStop = false;
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.Add(this.outlookGrid1);
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 63);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(605, 281);
            this.contentPanel.TabIndex = 1;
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
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.outlookGrid1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.outlookGrid1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.outlookGrid1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.outlookGrid1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.outlookGrid1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.outlookGrid1.CollapseIcon = ((System.Drawing.Image)(resources.GetObject("outlookGrid1.CollapseIcon")));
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
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.outlookGrid1.DefaultCellStyle = dataGridViewCellStyle3;
            this.outlookGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outlookGrid1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.outlookGrid1.ExpandIcon = ((System.Drawing.Image)(resources.GetObject("outlookGrid1.ExpandIcon")));
            this.outlookGrid1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.outlookGrid1.GridExtend = null;
            this.outlookGrid1.GridColor = System.Drawing.SystemColors.Control;
            this.outlookGrid1.Location = new System.Drawing.Point(0, 0);
            this.outlookGrid1.MultiSelect = false;
            this.outlookGrid1.Name = "outlookGrid1";
            this.outlookGrid1.ReadOnly = true;
            this.outlookGrid1.RowHeadersVisible = false;
            this.outlookGrid1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.outlookGrid1.Size = new System.Drawing.Size(605, 281);
            this.outlookGrid1.TabIndex = 1;
            this.outlookGrid1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.outlookGrid1_CellMouseClick);
            this.outlookGrid1.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.outlookGrid1_CellMouseLeave);
            this.outlookGrid1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.outlookGrid1_CellDoubleClick);
            this.outlookGrid1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.outlookGrid1_CellFormatting);
            this.outlookGrid1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.outlookGrid1_CellMouseEnter);
            this.outlookGrid1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.outlookGrid1_CellClick);
            // 
            // contextMenuStripTaskFlag
            // 
            this.contextMenuStripTaskFlag.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.contextMenuStripTaskFlag.Font = new System.Drawing.Font("宋体", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenuStripTaskFlag.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.明天ToolStripMenuItem,
            this.今天ToolStripMenuItem,
            this.本周ToolStripMenuItem,
            this.下周ToolStripMenuItem,
            this.自定义ToolStripMenuItem,
            this.toolStripSeparator1,
            this.完成ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.删除ToolStripMenuItem});
            this.contextMenuStripTaskFlag.Name = "contextMenuStripTaskFlag";
            this.contextMenuStripTaskFlag.Size = new System.Drawing.Size(119, 170);
            // 
            // 明天ToolStripMenuItem
            // 
            this.明天ToolStripMenuItem.Image = global::NSuite.Properties.Resources.明天1;
            this.明天ToolStripMenuItem.Name = "明天ToolStripMenuItem";
            this.明天ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.明天ToolStripMenuItem.Text = "今日完成";
            this.明天ToolStripMenuItem.Click += new System.EventHandler(this.明天ToolStripMenuItem_Click_1);
            // 
            // 今天ToolStripMenuItem
            // 
            this.今天ToolStripMenuItem.Image = global::NSuite.Properties.Resources.今天1;
            this.今天ToolStripMenuItem.Name = "今天ToolStripMenuItem";
            this.今天ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.今天ToolStripMenuItem.Text = "明日完成";
            this.今天ToolStripMenuItem.Click += new System.EventHandler(this.今天ToolStripMenuItem_Click_1);
            // 
            // 本周ToolStripMenuItem
            // 
            this.本周ToolStripMenuItem.Image = global::NSuite.Properties.Resources.本周1;
            this.本周ToolStripMenuItem.Name = "本周ToolStripMenuItem";
            this.本周ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.本周ToolStripMenuItem.Text = "本周完成";
            this.本周ToolStripMenuItem.Click += new System.EventHandler(this.本周ToolStripMenuItem_Click);
            // 
            // 下周ToolStripMenuItem
            // 
            this.下周ToolStripMenuItem.Image = global::NSuite.Properties.Resources.下周1;
            this.下周ToolStripMenuItem.Name = "下周ToolStripMenuItem";
            this.下周ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.下周ToolStripMenuItem.Text = "下周完成";
            this.下周ToolStripMenuItem.Click += new System.EventHandler(this.下周ToolStripMenuItem_Click);
            // 
            // 自定义ToolStripMenuItem
            // 
            this.自定义ToolStripMenuItem.Image = global::NSuite.Properties.Resources.自定义;
            this.自定义ToolStripMenuItem.Name = "自定义ToolStripMenuItem";
            this.自定义ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.自定义ToolStripMenuItem.Text = "自定义";
            this.自定义ToolStripMenuItem.Visible = false;
            this.自定义ToolStripMenuItem.Click += new System.EventHandler(this.自定义ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(115, 6);
            // 
            // 完成ToolStripMenuItem
            // 
            this.完成ToolStripMenuItem.Image = global::NSuite.Properties.Resources.完成2;
            this.完成ToolStripMenuItem.Name = "完成ToolStripMenuItem";
            this.完成ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.完成ToolStripMenuItem.Text = "已经完成";
            this.完成ToolStripMenuItem.Click += new System.EventHandler(this.完成ToolStripMenuItem_Click_1);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(115, 6);
            // 
            // 删除ToolStripMenuItem
            // 
            this.删除ToolStripMenuItem.Image = global::NSuite.Properties.Resources.删除2;
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.删除ToolStripMenuItem.Text = "删除任务";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.contextMenuStrip1.Font = new System.Drawing.Font("宋体", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3});
            this.contextMenuStrip1.Name = "contextMenuStripTaskFlag";
            this.contextMenuStrip1.Size = new System.Drawing.Size(119, 48);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Image = global::NSuite.Properties.Resources.look;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem2.Text = "查看任务";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Image = global::NSuite.Properties.Resources.删除2;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem3.Text = "删除任务";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // TaskListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 344);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.topPanel);
            this.Name = "TaskListForm";
            this.Text = "TaskListForm";
            this.Load += new System.EventHandler(this.TaskListForm_Load);
            this.topPanel.ResumeLayout(false);
            this.FillPanelAdd.ResumeLayout(false);
            this.FBPanelTitle.ResumeLayout(false);
            this.FBPanelTitle.PerformLayout();
            this.borderPanelEx1.ResumeLayout(false);
            this.borderPanelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBButtonSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PBButtonMore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).EndInit();
            this.contentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.outlookGrid1)).EndInit();
            this.contextMenuStripTaskFlag.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.borderPanelEx2.ResumeLayout(false);
            this.borderPanelEx2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel contentPanel;
        private OutlookStyleControls.OutlookGrid outlookGrid1;
        private TemplateForm.FillPanel FillPanelAdd;
        private WatermarkTextBox WMTextBoxAdd;
        private TemplateForm.FillBorderPanel FBPanelTitle;
        private TemplateForm.CustomControl.PanelControl.BorderPanelEx borderPanelEx1;
        private WatermarkTextBox WMTextBoxFilter;
        private System.Windows.Forms.PictureBox PBButtonMore;
        private System.Windows.Forms.PictureBox PBButtonSearch;
        private System.Windows.Forms.Label lblTaskTitle;
        private System.Windows.Forms.PictureBox PictureBoxTitle;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripTaskFlag;
        private System.Windows.Forms.ToolStripMenuItem 今天ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 明天ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 完成ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 本周ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 下周ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 自定义ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private RalreRio.ButtonEx ButtonExNewTask;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private RalreRio.ButtonEx ButtonExAddTask;
        private TemplateForm.CustomControl.PanelControl.BorderPanelEx borderPanelEx2;
    }
}
