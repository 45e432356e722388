/*
 * Manages products in a read-only grid with edit and delete image columns and an Add button.
 * LoadData fills both m_ProductList and the grid from one list. Cell clicks then pick m_Product by
 * row index, which relies on the list and the grid rows staying in the same order. Adding and
 * editing share one reused ViewForEditProduceInfo window; when it raises ProductListChangeHandler,
 * the grid reloads and reselects the current product. The empty Load handler does not call
 * LoadData, so the grid stays empty until LoadData is called. Messages appear through Alert as a
 * blinking label driven by timerForShowInfo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ElraTra.Control.Component;
using NSuite.ProductManage;

namespace NSuite
{
    public class ControlForSetupProductInfo : System.Windows.Forms.UserControl, ICustomControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel PanelForClient;
        private System.Windows.Forms.Panel PanelContainer;
        private System.Windows.Forms.Label label4;
        private RalreRio.ButtonEx ButtonExAddProduceInfo;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label lblErrorTip;
        private System.Windows.Forms.Timer timerForShowInfo;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.DataGridViewTextBoxColumn CID;
        private System.Windows.Forms.DataGridViewTextBoxColumn CName;
        private System.Windows.Forms.DataGridViewTextBoxColumn CPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn CCreadits;
        private System.Windows.Forms.DataGridViewTextBoxColumn CDescription;
        private System.Windows.Forms.DataGridViewImageColumn CEdit;
        private System.Windows.Forms.DataGridViewImageColumn CDelete;
        private System.Windows.Forms.DataGridViewTextBoxColumn CCreator;

        public Color mouseEnterColor = Color.FromArgb(214, 240, 253);
        public Color mouseLeaveColor = Color.White;
        private ViewForEditProduceInfo m_ViewForEditProduceInfo;
        /// <summary>
        /// Indexed by grid row in the click handler, so it must hold exactly the list bound to the
        /// grid.
        /// </summary>
        private List<NSuite.ProductManage.Product> m_ProductList = new List<NSuite.ProductManage.Product>();
        /// <summary>
        /// The product that edit, delete and reselection act on. OnModity and OnDelete treat an
        /// empty ID as "nothing selected".
        /// </summary>
        private Product m_Product = new Product();

        public ControlForSetupProductInfo()
        {
            InitializeComponent();
            this.IniColorTable(BuiltInColorTable.Instance);
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ID, Name, Price, Credits, Description and CreatorID columns bind through
        /// DataPropertyName to Product properties. CEdit and CDelete are unbound image columns that
        /// the click handler recognises by name.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlForSetupProductInfo));
            this.PanelForClient = new System.Windows.Forms.Panel();
            this.PanelContainer = new System.Windows.Forms.Panel();
            this.lblErrorTip = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ButtonExAddProduceInfo = new RalreRio.ButtonEx();
            this.label4 = new System.Windows.Forms.Label();
            this.timerForShowInfo = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.CID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CCreadits = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CEdit = new System.Windows.Forms.DataGridViewImageColumn();
            this.CDelete = new System.Windows.Forms.DataGridViewImageColumn();
            this.CCreator = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PanelForClient.SuspendLayout();
            this.PanelContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // PanelForClient
            // 
            this.PanelForClient.BackColor = System.Drawing.Color.Transparent;
            this.PanelForClient.Controls.Add(this.PanelContainer);
            this.PanelForClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelForClient.Location = new System.Drawing.Point(0, 0);
            this.PanelForClient.Name = "PanelForClient";
            this.PanelForClient.Padding = new System.Windows.Forms.Padding(4);
            this.PanelForClient.Size = new System.Drawing.Size(598, 342);
            this.PanelForClient.TabIndex = 62;
            // 
            // PanelContainer
            // 
            this.PanelContainer.Controls.Add(this.lblErrorTip);
            this.PanelContainer.Controls.Add(this.dataGridView1);
            this.PanelContainer.Controls.Add(this.ButtonExAddProduceInfo);
            this.PanelContainer.Controls.Add(this.label4);
            this.PanelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelContainer.Location = new System.Drawing.Point(4, 4);
            this.PanelContainer.Name = "PanelContainer";
            this.PanelContainer.Size = new System.Drawing.Size(590, 334);
            this.PanelContainer.TabIndex = 62;
            // 
            // lblErrorTip
            // 
            this.lblErrorTip.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lblErrorTip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblErrorTip.ForeColor = System.Drawing.Color.Black;
            this.lblErrorTip.Image = NSuite.Properties.Resources.Warning_16;
            this.lblErrorTip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblErrorTip.Location = new System.Drawing.Point(178, 8);
            this.lblErrorTip.Name = "lblErrorTip";
            this.lblErrorTip.Size = new System.Drawing.Size(339, 21);
            this.lblErrorTip.TabIndex = 431;
            this.lblErrorTip.Text = "已经存在相同名称的产品";
            this.lblErrorTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErrorTip.Visible = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(242, 245, 249);
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            headerCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridView1.ColumnHeadersHeight = 28;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CID,
            this.CName,
            this.CPrice,
            this.CCreadits,
            this.CDescription,
            this.CEdit,
            this.CDelete,
            this.CCreator});
            this.dataGridView1.GridColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.Location = new System.Drawing.Point(5, 33);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(580, 297);
            this.dataGridView1.TabIndex = 420;
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellMouseLeave);
            this.dataGridView1.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellMouseEnter);
            this.dataGridView1.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.dataGridView1_CellPainting);
            this.dataGridView1.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.dataGridView1_CellToolTipTextNeeded);
            // 
            // ButtonExAddProduceInfo
            // 
            this.ButtonExAddProduceInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonExAddProduceInfo.BackColor = System.Drawing.Color.Transparent;
            this.ButtonExAddProduceInfo.BaseColor = System.Drawing.Color.FromArgb(152, 187, 213);
            this.ButtonExAddProduceInfo.Font = new System.Drawing.Font("宋体", 9F);
            this.ButtonExAddProduceInfo.Image = ((System.Drawing.Image)(resources.GetObject("ButtonExAddProduceInfo.Image")));
            this.ButtonExAddProduceInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ButtonExAddProduceInfo.IsFocusEffect = false;
            this.ButtonExAddProduceInfo.Location = new System.Drawing.Point(523, 7);
            this.ButtonExAddProduceInfo.Name = "ButtonExAddProduceInfo";
            this.ButtonExAddProduceInfo.Size = new System.Drawing.Size(62, 24);
            this.ButtonExAddProduceInfo.TabIndex = 419;
            this.ButtonExAddProduceInfo.TabStop = false;
            this.ButtonExAddProduceInfo.Text = "增 加";
            this.ButtonExAddProduceInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonExAddProduceInfo.UseVisualStyleBackColor = false;
            this.ButtonExAddProduceInfo.Click += new System.EventHandler(this.ButtonExAddProduceInfo_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.label4.ForeColor = System.Drawing.Color.FromArgb(63, 104, 136);
            this.label4.Location = new System.Drawing.Point(14, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 12);
            this.label4.TabIndex = 1;
            this.label4.Text = "产品信息";
            // 
            // timerForShowInfo
            // 
            this.timerForShowInfo.Interval = 10;
            this.timerForShowInfo.Tick += new System.EventHandler(this.timerForShowInfo_Tick);
            // 
            // CID
            // 
            this.CID.DataPropertyName = "ID";
            this.CID.HeaderText = "ID";
            this.CID.Name = "CID";
            this.CID.ReadOnly = true;
            this.CID.Visible = false;
            this.CID.Width = 30;
            // 
            // CName
            // 
            this.CName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CName.DataPropertyName = "Name";
            this.CName.HeaderText = "产品名称";
            this.CName.Name = "CName";
            this.CName.ReadOnly = true;
            // 
            // CPrice
            // 
            this.CPrice.DataPropertyName = "Price";
            this.CPrice.HeaderText = "价格";
            this.CPrice.Name = "CPrice";
            this.CPrice.ReadOnly = true;
            this.CPrice.Width = 60;
            // 
            // CCreadits
            // 
            this.CCreadits.DataPropertyName = "Credits";
            this.CCreadits.HeaderText = "积分";
            this.CCreadits.Name = "CCreadits";
            this.CCreadits.ReadOnly = true;
            this.CCreadits.Width = 60;
            // 
            // CDescription
            // 
            this.CDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CDescription.DataPropertyName = "Description";
            this.CDescription.HeaderText = " 说明";
            this.CDescription.Name = "CDescription";
            this.CDescription.ReadOnly = true;
            // 
            // CEdit
            // 
            this.CEdit.HeaderText = "修改";
            this.CEdit.Image = NSuite.Properties.Resources.KD_Table_Set;
            this.CEdit.Name = "CEdit";
            this.CEdit.ReadOnly = true;
            this.CEdit.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CEdit.ToolTipText = "修改";
            this.CEdit.Width = 40;
            // 
            // CDelete
            // 
            this.CDelete.HeaderText = "删除";
            this.CDelete.Image = NSuite.Properties.Resources.KD_Table_Delete;
            this.CDelete.Name = "CDelete";
            this.CDelete.ReadOnly = true;
            this.CDelete.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.CDelete.ToolTipText = "删除";
            this.CDelete.Width = 40;
            // 
            // CCreator
            // 
            this.CCreator.DataPropertyName = "CreatorID";
            this.CCreator.HeaderText = "Creator";
            this.CCreator.Name = "CCreator";
            this.CCreator.ReadOnly = true;
            this.CCreator.Visible = false;
            this.CCreator.Width = 10;
            // 
            // ControlForSetupProductInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.PanelForClient);
            this.Name = "ControlForSetupProductInfo";
            this.Size = new System.Drawing.Size(598, 342);
            this.Load += new System.EventHandler(this.ControlForSetupProductInfo_Load);
            this.Resize += new System.EventHandler(this.ControlForSetupBossPhoneNumber_Resize);
            this.PanelForClient.ResumeLayout(false);
            this.PanelContainer.ResumeLayout(false);
            this.PanelContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Raised by the edit window after it changes products, so the grid and selection are
        /// rebuilt.
        /// </summary>
        void Instance_ProductListChangeHandler(object sender, EventArgs e)
        {
            LoadData();
        }

        private void ControlForSetupProductInfo_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Custom-paints only the header row (RowIndex -1): a vertical gradient, top and bottom
        /// border lines, and a short separator on every column but the last. Setting Handled stops
        /// default header painting; body cells are left to the grid. Any drawing exception is
        /// swallowed.
        /// </summary>
        private void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    LinearGradientBrush gradientBrush = new LinearGradientBrush(e.CellBounds, Color.FromArgb(244, 244, 244), Color.FromArgb(210, 210, 210), LinearGradientMode.Vertical);
                    Brush borderBrush = new SolidBrush(Color.FromArgb(165, 172, 182));

                    Pen pen = new Pen(borderBrush);
                    Pen pen2 = new Pen(borderBrush);
                    Pen pen3 = new Pen(borderBrush);
                    e.Graphics.FillRectangle(gradientBrush, e.CellBounds);


                    e.Graphics.DrawLine(pen, e.CellBounds.Left, e.CellBounds.Top + 1, e.CellBounds.Right, e.CellBounds.Top + 1);
                    if (e.ColumnIndex < dataGridView1.Columns.Count - 1)
                    {
                        // The separator is inset 6 pixels from the top and bottom and sits 2
                        // pixels left of the cell's right edge.
                        e.Graphics.DrawLine(pen2, e.CellBounds.Right - 2, e.CellBounds.Top + 6, e.CellBounds.Right - 2, e.CellBounds.Bottom - 6);
                    }

                    e.Graphics.DrawLine(pen3, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);

                    // Draws the header text over the custom background.
                    e.PaintContent(e.CellBounds);
                    e.Handled = true;
                }
            }
            catch { }
        }

        private void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Tints the hovered row. The leave handler below restores white.
            if (e.RowIndex > 0)
                dataGridView1.Rows[e.RowIndex].DefaultCellStyle.BackColor = mouseEnterColor;
        }

        private void dataGridView1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > 0)
            {
                dataGridView1.Rows[e.RowIndex].DefaultCellStyle.BackColor = mouseLeaveColor;
            }
        }

        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                lblErrorTip.Visible = false;
                // Header and row-header clicks have a negative index and are ignored. Otherwise
                // the clicked row's product becomes current, and the column name picks edit or
                // delete.
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    m_Product = m_ProductList[e.RowIndex];
                    string temp = this.dataGridView1.Columns[e.ColumnIndex].Name;
                    if (temp.Equals("CEdit"))
                    {
                        OnModity();
                        
                    }
                    else if (temp.Equals("CDelete"))
                    {
                        OnDelete();
                       
                    }
                }
            }
            catch (Exception error)
            {
                CommonLogger.Logger.ERROR(error.StackTrace);
            }
        }

        private void ControlForSetupBossPhoneNumber_Resize(object sender, EventArgs e)
        {
            try
            {
                // Centers the inner panel horizontally within the outer panel.
                PanelContainer.Left = (this.PanelForClient.Width - PanelContainer.Width) / 2;
            }
            catch
            {
            }
        }

        #region 接口的实现
        public void IniColorTable(BuiltInColorTable instance)
        {
        }
        #endregion

        private void ButtonExAddProduceInfo_Click(object sender, EventArgs e)
        {
            // A fresh Product makes the shared edit window open for a new entry instead of the
            // last selected one.
            Product = new Product();
            ShowEditViewForProduct();
        }

        public void ClearPopWindows()
        {
            // Hides the edit window only when it exists, is not disposed and is currently visible.
            if (m_ViewForEditProduceInfo == null || m_ViewForEditProduceInfo.IsDisposed || !m_ViewForEditProduceInfo.Visible)
            { }
            else
                m_ViewForEditProduceInfo.Hide();

        }

        private void ShowEditViewForProduct()
        {
          
            // The window is created once and reused until disposed. The handler is attached only
            // at creation, so one change triggers one reload.
            if (m_ViewForEditProduceInfo == null || m_ViewForEditProduceInfo.IsDisposed)
            {
                m_ViewForEditProduceInfo = new ViewForEditProduceInfo();
                m_ViewForEditProduceInfo.ProductListChangeHandler += new EventHandler(Instance_ProductListChangeHandler);
            }
            m_ViewForEditProduceInfo.Product = Product;
            // Hides the reused window first, then shows it again with this control as owner.
            m_ViewForEditProduceInfo.Visible = false;
            m_ViewForEditProduceInfo.Show(this);

        }


        public void LoadData()
        {
            // Rebinding replaces the list the click handler indexes into. ChangeStyle then
            // restores the selection.
            m_ProductList = ProductManager.GetAllProductList();
            dataGridView1.DataSource = m_ProductList;
            ChangeStyle();
        }

        public Product Product
        {
            get
            {
                return m_Product;
            }
            set
            {
                m_Product = value;
            }
        }

        private void ChangeStyle()
        {
            if (dataGridView1.Columns.Count < 1)
                return;
            // Empty ID selects the first row's Name cell. Otherwise every row whose hidden CID
            // text equals the current ID gets its Name cell selected.
            if (string.IsNullOrEmpty(Product.ID))
            {

                if (dataGridView1.Rows.Count > 0)
                {
                    dataGridView1.Rows[0].Cells[1].Selected = true;
                }
            }
            else
            {
                foreach (DataGridViewRow grow in dataGridView1.Rows)
                {
                    if (grow.Cells["CID"].Value.ToString().Equals(m_Product.ID))
                    {
                        grow.Cells[1].Selected = true;
                    }

                }
            }
        }

        private void OnModity()
        {

            if (string.IsNullOrEmpty(m_Product.ID))
            {
                Alert("请先选择一条记录");
                return;
            }
            else
            {
                ShowEditViewForProduct();
            }
        }

        private void OnDelete()
        {

            if (string.IsNullOrEmpty(m_Product.ID))
            {
                Alert("请先选择一条记录");
                return;
            }
           // Deletes only on Yes. On success the selection is cleared and the grid reloads; on
           // failure only a message shows.
           DialogResult result= MessageBox.Show("确实要删除此产品吗？", "删除产品", MessageBoxButtons.YesNo,MessageBoxIcon.Question);
           if (result == DialogResult.Yes)
           {
               if (ProductManager.DeleteProduct(m_Product.ID))
               {
                   Alert("删除成功");
                   m_Product = new Product();
                   LoadData();
                   return;
               }
               else
               {
                   Alert("删除失败");
               }
           }
      }
        /// <summary>
        /// Counts blink ticks; Alert resets it to start a new blink cycle.
        /// </summary>
        int iCurCount = 0;
        private void Alert(string info)
        {
            // The first tick fires after whatever Interval is current: 10 ms at first, later the
            // last value set.
            lblErrorTip.Text = info;
            iCurCount = 0;
            timerForShowInfo.Start();
        }
        private void timerForShowInfo_Tick(object sender, EventArgs e)
        {
            // Even ticks show the label for 800 ms and odd ticks hide it for 80 ms. At tick 10 the
            // label is hidden and the timer stops, giving five visible flashes on ticks 0, 2, 4, 6
            // and 8.
            if (iCurCount % 2 == 0)
            {
                lblErrorTip.Visible = true;
                timerForShowInfo.Interval = 800;
            }
            else
            {
                lblErrorTip.Visible = false;
                timerForShowInfo.Interval = 80;
            }
            if (iCurCount >= 10)
            {
                lblErrorTip.Visible = false;
                timerForShowInfo.Stop();
            }
            iCurCount++;

        }

        /// <summary>
        /// Sets fixed tooltips for the two image columns. The empty catch absorbs index errors such
        /// as a ColumnIndex of -1.
        /// </summary>
        private void dataGridView1_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            try
            {
                if (dataGridView1.Columns[e.ColumnIndex] == this.CEdit)
                {
                    e.ToolTipText = "修改";
                }
                else if (dataGridView1.Columns[e.ColumnIndex] == this.CDelete)
                {
                    e.ToolTipText = "删除";
                }
            }
            catch
            {}
        }


    }
}
