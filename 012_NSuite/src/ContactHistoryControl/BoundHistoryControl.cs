/*
 * Shows one contact's call history in a read-only grid. LoadData queries records by contact ID or
 * phone number, turns them into a table and binds it to the grid. CellFormatting replaces time
 * values with short Chinese date text and type values with icons. CellPainting draws gradient
 * column headers. The mouse enter and leave handlers highlight the hovered row and restore its
 * color through the shared m_OrgColor field. InitializeComponent must run first, because it
 * creates the grid and wires the formatting and mouse events; the constructor then adds the
 * painting handler.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using NSuite.Sms;
using NSuite.User;
using NSuite.ConsumeHistoryControl;
using ElraTra.WindowsUI;
using ElraTra.NSuite.Common.Global;
using NSuite.Properties;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace NSuite.ContactHistoryControl
{
    public class BoundHistoryControl : UserControl
    {
        /// <summary>
        /// 联系人历史记录
        /// </summary>
        public BoundHistoryControl()
        {
            InitializeComponent();
            // With auto generation off, only the six designer columns appear, each bound through
            // its DataPropertyName; any other table columns stay hidden.
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.CellPainting += new DataGridViewCellPaintingEventHandler(dataGridView1_CellPainting);
        }

        /// <summary>
        /// MouseEnter背景色
        /// </summary>
        public static Color mouseEnterColor = Color.FromArgb(214, 240, 253);

        /// <summary>
        /// MouseLeave背景色
        /// </summary>
        public static Color mouseLeaveColor = Color.White;

        /// <summary>
        /// These fields keep the ID, the phone number and the list from the last LoadData call.
        /// </summary>
        String contactID, phoneNumber;
        List<ContactHistory> contactHistory;

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="manID"></param>
        /// <param name="phoneNumber"></param>
        public void LoadData(String manID, String phoneNumber)
        {
            // Any failure in the query, the conversion or the column lookup is swallowed, so the
            // grid may keep its earlier data.
            try
            {
                contactID = manID;
                this.phoneNumber = phoneNumber;
                contactHistory = DBQuery.GetHistoryByContactIDorPhoneNumber(manID, phoneNumber);//加载营销联系人的历史记录
                // A null result becomes an empty list, so binding still yields an empty grid
                // instead of failing.
                if (contactHistory == null)
                    contactHistory = new List<ContactHistory>();
                dataGridView1.DataSource = ListTabel.Instance.ListTransferTableOfHistory(contactHistory, ShowType.BoundHist);


                // "CMyNumber" must match the Name given in InitializeComponent; a user setting
                // decides whether the column shows.
                dataGridView1.Columns["CMyNumber"].Visible = UserData.Instance.BoundHisShowMyNumber;
                
            }
            catch
            {
            }
        }

        #region 单元格动态效果
        void dataGridView1_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Row index -1 is the header row; data cells keep Handled false and are painted by
                // the grid as usual.
                if (e.RowIndex == -1)
                {
                    LinearGradientBrush LGBrush = new LinearGradientBrush(e.CellBounds, Color.FromArgb(244, 244, 244), Color.FromArgb(210, 210, 210), LinearGradientMode.Vertical);//设置渐变
                    SolidBrush LRTop = new SolidBrush(Color.FromArgb(165, 172, 182));//设置头部行上下边框颜色
                    SolidBrush LRVertical = new SolidBrush(Color.FromArgb(165, 172, 182));//设置头部用横边框颜色
                    SolidBrush LRBottom = new SolidBrush(Color.FromArgb(165, 172, 182));//设置头部行下边框颜色
                    e.Graphics.FillRectangle(LGBrush, e.CellBounds);//渐变头
                    e.Graphics.DrawLine(new Pen(LRTop, 1), e.CellBounds.Left, e.CellBounds.Top + 1, e.CellBounds.Right, e.CellBounds.Top + 1);//上边横框
                    // The vertical separator is skipped after the last column. It is drawn 2 px
                    // inside the right edge and inset 6 px from the top and bottom.
                    if (e.ColumnIndex < this.dataGridView1.Columns.Count - 1)
                    {
                        e.Graphics.DrawLine(new Pen(LRVertical, 1), e.CellBounds.Right - 2, e.CellBounds.Top + 6, e.CellBounds.Right - 2, e.CellBounds.Bottom - 6);
                    }
                    e.Graphics.DrawLine(new Pen(LRBottom, 1), e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
                    // PaintContent draws the header text and sort glyph over the gradient. Setting
                    // Handled stops the default painting, which would cover the custom background.
                    e.PaintContent(e.CellBounds);
                    e.Handled = true;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// m_OrgColor保存鼠标经过那行的原来的颜色
        /// </summary>
        public Color m_OrgColor = Color.White;

        void dataGridView1_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                {
                    // A single field holds the saved color. This relies on enter and leave
                    // alternating for one row at a time. The color is saved before it is
                    // overwritten, so leave can restore it.
                    m_OrgColor = dataGridView1.Rows[e.RowIndex].DefaultCellStyle.BackColor;
                    this.dataGridView1.Rows[e.RowIndex].DefaultCellStyle.BackColor = mouseEnterColor;
                }
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(ex.StackTrace);
            }
        }

        void dataGridView1_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex >= 0)
                    this.dataGridView1.Rows[e.RowIndex].DefaultCellStyle.BackColor = m_OrgColor;
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(ex.StackTrace);
            }
        }
        #endregion

        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            try
            {
                //时间格式
                if (dataGridView1.Columns[e.ColumnIndex].Name == "CTime")
                {
                    if (e != null)
                    {
                        if (e.Value != null)
                        {
                            e.Value = getShowTimeStr(e.Value.ToString());
                        }
                    }
                }
                //type
                else if (dataGridView1.Columns[e.ColumnIndex].Name == "CType")
                {
                    // The image column CType shows the Image that replaces the bound type text.
                    e.Value = TransferBoundTypeToImage(e.Value.ToString());
                }
            }
            catch
            {
            }
        }


        private Image TransferBoundTypeToImage(string content)
        {
            // Both sides are upper-cased, so the match ignores case. OutBoxFail shares the
            // outgoing icon, and any unknown value falls back to the received icon.
            if (content.ToString().ToUpper() == EnumBoundType.Inbox.ToString().ToUpper())
            {
                return Resources.received_call;
            }
            else if (content.ToString().ToUpper() == EnumBoundType.MissInbox.ToString().ToUpper())
            {
                return Resources.missed_call;
            }
            else if (content.ToString().ToUpper() == EnumBoundType.OutBox.ToString().ToUpper())
            {
                return Resources.out_call;
            }
            else if (content.ToString().ToUpper() == EnumBoundType.OutBoxFail.ToString().ToUpper())
            {
                return Resources.out_call;
            }
            else
            {
                return Resources.received_call;
            }
        }

        private string getShowTimeStr(string value)
        {
            string strShowTime = "";
            // Parse follows the current culture. Text it cannot parse throws, and the
            // CellFormatting catch leaves the raw value in the cell.
            DateTime dtConsumeTime = DateTime.Parse(value.ToString());
            TimeSpan p = dtConsumeTime.Date.Subtract(DateTime.Today);//历史时间减当前时间
            int day = p.Days;
            // DateTime.MinValue, or anything not above it, shows as empty text.
            if ((dtConsumeTime.CompareTo(DateTime.MinValue) <= 0))
            {
                strShowTime = "";
                return strShowTime;
            }
            // A time in the current year shows as month and day, such as 03月02日, and earlier years
            // add the year in front. Hour and minute, such as 14时05分, are appended in both cases.
            if (DateTime.Today.Year.Equals(dtConsumeTime.Year))
            {
                strShowTime = dtConsumeTime.ToString("MM月dd日");
            }
            else
            {
                strShowTime = dtConsumeTime.ToString("yyyy年MM月dd日");
            }
            strShowTime += dtConsumeTime.ToString(" HH时mm分");
            return strShowTime;
        }

        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn CID;
        private DataGridViewImageColumn CType;
        private DataGridViewTextBoxColumn CPhoneNumber;
        private DataGridViewTextBoxColumn CMyNumber;
        private DataGridViewTextBoxColumn CTime;
        private DataGridViewTextBoxColumn CNote;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the base class disposes the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid and its six columns in display order, and wires the mouse enter, mouse
        /// leave and formatting handlers.
        /// </summary>
        void InitializeComponent()
        {
            DataGridViewCellStyle phoneCellStyle = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.CID = new DataGridViewTextBoxColumn();
            this.CType = new DataGridViewImageColumn();
            this.CPhoneNumber = new DataGridViewTextBoxColumn();
            this.CMyNumber = new DataGridViewTextBoxColumn();
            this.CTime = new DataGridViewTextBoxColumn();
            this.CNote = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.None;
            this.dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGridView1.ColumnHeadersHeight = 28;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.CID,
            this.CType,
            this.CPhoneNumber,
            this.CMyNumber,
            this.CTime,
            this.CNote});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.GridColor = Color.LightGray;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(365, 347);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellMouseLeave += new DataGridViewCellEventHandler(this.dataGridView1_CellMouseLeave);
            this.dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.CellMouseEnter += new DataGridViewCellEventHandler(this.dataGridView1_CellMouseEnter);
            // 
            // CID
            // 
            this.CID.DataPropertyName = "ID";
            this.CID.HeaderText = "ID";
            this.CID.Name = "CID";
            this.CID.ReadOnly = true;
            this.CID.Visible = false;
            // 
            // CType
            // 
            this.CType.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.CType.DataPropertyName = "BoundType";
            this.CType.HeaderText = "类型";
            this.CType.Name = "CType";
            this.CType.ReadOnly = true;
            this.CType.Resizable = DataGridViewTriState.True;
            this.CType.SortMode = DataGridViewColumnSortMode.Automatic;
            this.CType.Width = 54;
            // 
            // CPhoneNumber
            // 
            this.CPhoneNumber.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.CPhoneNumber.DataPropertyName = "Phone";
            phoneCellStyle.Padding = new Padding(0, 0, 10, 0);
            this.CPhoneNumber.DefaultCellStyle = phoneCellStyle;
            this.CPhoneNumber.HeaderText = "对方号码";
            this.CPhoneNumber.Name = "CPhoneNumber";
            this.CPhoneNumber.ReadOnly = true;
            this.CPhoneNumber.Width = 78;
            // 
            // CMyNumber
            // 
            this.CMyNumber.DataPropertyName = "MyNumber";
            this.CMyNumber.HeaderText = "本方号码";
            this.CMyNumber.Name = "CMyNumber";
            this.CMyNumber.ReadOnly = true;
            // 
            // CTime
            // 
            this.CTime.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.CTime.DataPropertyName = "BoundTime";
            this.CTime.HeaderText = "时间";
            this.CTime.Name = "CTime";
            this.CTime.ReadOnly = true;
            this.CTime.Width = 54;
            // 
            // CNote
            // 
            this.CNote.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.CNote.DataPropertyName = "Desc";
            this.CNote.HeaderText = "便笺";
            this.CNote.Name = "CNote";
            this.CNote.ReadOnly = true;
            // 
            // BoundHistoryControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.dataGridView1);
            this.Name = "BoundHistoryControl";
            this.Size = new Size(365, 347);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
