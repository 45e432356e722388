namespace NSuite
{
    partial class ResultFormBoundHistoryEx
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.FBPanelTitle = new TemplateForm.FillBorderPanel();
            this.ButtonExSwitchToBoundHist = new RalreRio.ButtonEx();
            this.PictureBoxTitle = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.outlookGridBoundHistory = new OutlookStyleControls.OutlookGrid();
            this.FBPanelTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outlookGridBoundHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // FBPanelTitle
            // 
            this.FBPanelTitle.BackColor = System.Drawing.Color.Transparent;
            this.FBPanelTitle.Controls.Add(this.ButtonExSwitchToBoundHist);
            this.FBPanelTitle.Controls.Add(this.PictureBoxTitle);
            this.FBPanelTitle.Controls.Add(this.lblTitle);
            this.FBPanelTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.FBPanelTitle.InBoardBorderColor = System.Drawing.Color.White;
            this.FBPanelTitle.InBoardWidth = 1F;
            this.FBPanelTitle.LinearGradientEndColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.FBPanelTitle.LinearGradientStartColor = System.Drawing.Color.FromArgb(222, 239, 252);
            this.FBPanelTitle.Location = new System.Drawing.Point(0, 0);
            this.FBPanelTitle.MinimumSize = new System.Drawing.Size(420, 30);
            this.FBPanelTitle.Name = "FBPanelTitle";
            this.FBPanelTitle.OutBoardBorderColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.FBPanelTitle.OutBoardWidth = 1F;
            this.FBPanelTitle.Radius = 2;
            this.FBPanelTitle.Size = new System.Drawing.Size(756, 30);
            this.FBPanelTitle.TabIndex = 0;
            // 
            // ButtonExSwitchToBoundHist
            // 
            this.ButtonExSwitchToBoundHist.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExSwitchToBoundHist.Location = new System.Drawing.Point(662, 4);
            this.ButtonExSwitchToBoundHist.Name = "ButtonExSwitchToBoundHist";
            this.ButtonExSwitchToBoundHist.Size = new System.Drawing.Size(87, 23);
            this.ButtonExSwitchToBoundHist.TabIndex = 2;
            this.ButtonExSwitchToBoundHist.Text = "历史通话";
            this.ButtonExSwitchToBoundHist.UseVisualStyleBackColor = true;
            this.ButtonExSwitchToBoundHist.Click += new System.EventHandler(this.ButtonExSwitchToBoundHist_Click);
            // 
            // PictureBoxTitle
            // 
            this.PictureBoxTitle.Image = global::NSuite.Properties.Resources.arrow3;
            this.PictureBoxTitle.Location = new System.Drawing.Point(8, 9);
            this.PictureBoxTitle.Name = "PictureBoxTitle";
            this.PictureBoxTitle.Size = new System.Drawing.Size(10, 11);
            this.PictureBoxTitle.TabIndex = 1;
            this.PictureBoxTitle.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            this.lblTitle.Location = new System.Drawing.Point(21, 8);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(57, 12);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "所有通话";
            // 
            // outlookGridBoundHistory
            // 
            this.outlookGridBoundHistory.AllowUserToAddRows = false;
            this.outlookGridBoundHistory.AllowUserToDeleteRows = false;
            this.outlookGridBoundHistory.AllowUserToResizeRows = false;
            this.outlookGridBoundHistory.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.outlookGridBoundHistory.BackgroundColor = System.Drawing.SystemColors.Window;
            this.outlookGridBoundHistory.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.outlookGridBoundHistory.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.outlookGridBoundHistory.ColumnHeadersHeight = 28;
            this.outlookGridBoundHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(214, 240, 253);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.outlookGridBoundHistory.DefaultCellStyle = dataGridViewCellStyle1;
            this.outlookGridBoundHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.outlookGridBoundHistory.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.outlookGridBoundHistory.GridColor = System.Drawing.SystemColors.Control;
            this.outlookGridBoundHistory.Location = new System.Drawing.Point(0, 30);
            this.outlookGridBoundHistory.MultiSelect = false;
            this.outlookGridBoundHistory.Name = "outlookGridBoundHistory";
            this.outlookGridBoundHistory.ReadOnly = true;
            this.outlookGridBoundHistory.RowHeadersVisible = false;
            this.outlookGridBoundHistory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.outlookGridBoundHistory.Size = new System.Drawing.Size(756, 452);
            this.outlookGridBoundHistory.TabIndex = 1;
            this.outlookGridBoundHistory.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.outlookGridBoundHistory_CellFormatting);
            this.outlookGridBoundHistory.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.outlookGridBoundHistory_CellMouseDoubleClick);
            // 
            // ResultFormBoundHistoryEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(756, 482);
            this.Controls.Add(this.outlookGridBoundHistory);
            this.Controls.Add(this.FBPanelTitle);
            this.Name = "ResultFormBoundHistoryEx";
            this.Text = "通话记录";
            this.FBPanelTitle.ResumeLayout(false);
            this.FBPanelTitle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outlookGridBoundHistory)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TemplateForm.FillBorderPanel FBPanelTitle;
        private RalreRio.ButtonEx ButtonExSwitchToBoundHist;
        private System.Windows.Forms.PictureBox PictureBoxTitle;
        private System.Windows.Forms.Label lblTitle;
        private OutlookStyleControls.OutlookGrid outlookGridBoundHistory;
    }
}
