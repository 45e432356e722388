/*
 * Draws a scrollable, owner-painted list of call-history records. Each record is a fixed-height
 * row with a call icon, a start time, the parties' numbers, an optional talk duration and a
 * description, and the selected row expands to show its whole description. OnPaint works out the
 * first visible row and its pixel offset from the vertical scroll value and the selected row's
 * expanded height. It stores each drawn row's rectangles in parallel arrays, then resizes the
 * scroll bar from the content height it computed. Mouse hover and click handlers hit-test those
 * stored rectangles over the same window of rows, so they depend on the last paint. Selection
 * changes from clicks, arrow keys and loading all go through adjustSelect, and a right click opens
 * a menu that starts a call or an SMS for the row's number.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using SMSApplication.SmsManager;
using System.Text;
using System.Reflection;
using System.Data.SqlServerCe;
using System.Linq;

namespace NSuite
{
    #region My Contact Control
    /// <summary>
    /// Rows before the selected one are always innerheight tall and the selected row is
    /// innercllapseheight tall, so a row's content position follows from its index, the selected
    /// index and those two heights.
    /// </summary>
    public class ContactList : Control
    {
        /// <summary>
        /// Static, so changing a row colour affects every ContactList instance at once.
        /// </summary>
        public static Color ColorNormal = Color.White;
        public static Color ColorHover = Color.FromArgb(255, 214, 240, 253);
        public static Color ColorSelected = Color.FromArgb(255, 166, 175, 201);
        /// <summary>
        /// Targets of the DateTime.TryParse calls in OnPaint; they only hold values for the row
        /// currently being drawn.
        /// </summary>
        DateTime dtBegin;
        DateTime deEnd;
        DateTime dtAnswer;
        private IContainer components = null;
        /// <summary>
        /// 是否隐藏右键菜单
        /// </summary>
        private bool _bHideRightMenu = false;
        private Color m_ColorName = Color.LightBlue;
        #region 定义变量
        /// <summary>
        /// Scroll bar thickness, read from the system settings in the constructor and used to place
        /// and size the bars.
        /// </summary>
        private int m_VBarWidth;
        private int m_HBarHeight;
        private VScrollBar m_VBar;
        private HScrollBar m_HBar;
        /// <summary>
        /// Border inset used by setScrllBars; at 0, the bars sit flush with the control's edges.
        /// </summary>
        private int m_BorderWidth = 0;
        //ItemRectangles
        private Rectangle[] R1s;
        //子项思路：一个存放该子项圆角矩形位置的列表，另外四个子项分别存放各自的矩形位置列表
        public Rectangle[] contentsRct;
        public Rectangle[] icoRct;
        public Rectangle[] titleRct;
        public Rectangle[] nameRct;
        public Rectangle[] telRct;
        public Rectangle[] DurationRct;

        /// <summary>
        /// Always the negative of the vertical scroll value; m_VBar_ValueChanged keeps it in sync,
        /// and adjustSelect and OnSizeChanged also write it directly before setting the bar.
        /// </summary>
        private int beiginposition = 0;
        private int upheight;
        private int selectUpheight;
        /// <summary>
        /// First row drawn by the last paint; the mouse handlers start their hit-test loops here so
        /// they only test rows that have rectangles.
        /// </summary>
        private int beginItem;
        /// <summary>
        /// Pixel offset (zero or negative) at which beginItem is drawn, so a partly scrolled-off
        /// row starts above the client area.
        /// </summary>
        private int beginIndex;
        /// <summary>
        /// Index of the selected row, which is drawn expanded; it starts at 0, so the first row is
        /// selected as soon as data is loaded.
        /// </summary>
        private int iSelectedRow = 0;
        /// <summary>
        /// Height of a collapsed row in pixels; it is also the vertical scroll bar's SmallChange,
        /// so the wheel scrolls one row at a time.
        /// </summary>
        private int innerheight = 48;
        /// <summary>
        /// Height of the selected, expanded row, as computed by GetCollapseheight.
        /// </summary>
        private int innercllapseheight = 0;
        /// <summary>
        /// Capacity of every per-row rectangle array, allocated once in the constructor. Painting a
        /// row with an index at or above this value falls outside the arrays, and changing the
        /// field after construction does not resize them.
        /// </summary>
        public int index = 100000;
        /// <summary>
        /// Shared text layout for all cells: vertically centred, trimmed at a word with an
        /// ellipsis, and showing only lines that fully fit.
        /// </summary>
        StringFormat sf;
        /// <summary>
        /// Content size computed in OnPaint and read by setScrllBars; its height becomes the scroll
        /// bar maximum plus one.
        /// </summary>
        private Size size;

        TxContextMenu menu;
        /// <summary>
        /// Icon for the row being painted, reassigned from the images below according to the row's
        /// call type.
        /// </summary>
        Image callPic = NSuite.Properties.Resources.received_call;
        Image callin = NSuite.Properties.Resources.received_call;
        Image callout = NSuite.Properties.Resources.out_call;
        Image callin_fail = NSuite.Properties.Resources.missed_call;
        Image callout_fail = NSuite.Properties.Resources.out_call;
        [Browsable(true)]
        public List<ContactHistory> simulateData = new List<ContactHistory>();//
        Font fnt = new Font("宋体", 9, FontStyle.Regular);
        Pen splitPen = new Pen(Color.LightBlue);
        /// <summary>
        /// The sentinels -1 and -2 differ, so the first hover over any row always counts as a
        /// change and triggers a repaint.
        /// </summary>
        private int preHoveItem = -1;       //记录最近获得便利的那个缩略图项
        private int HoveItem = -2;
        public int preSelect = -3;
        #endregion
        #region 属性

        /// <summary>
        /// 是否隐藏右键惨淡
        /// </summary>
        public bool bHideRightMenu
        {
            set
            {
                _bHideRightMenu = value;
            }
            get
            {
                return _bHideRightMenu;
            }
        }

        public Color BackGroundColor
        {
            set
            {
                if (value != m_ColorName)
                    m_ColorName = value;
            }
        }
        #endregion
        #region 基础属性
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        public ContactList()
        {
            InitializeComponent();
            // UserPaint, AllPaintingInWmPaint and OptimizedDoubleBuffer let OnPaint draw
            // everything without flicker. ResizeRedraw repaints on resize, and Selectable lets the
            // control take focus so ProcessDialogKey receives keys.
            SetStyle(ControlStyles.ContainerControl |
                ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable |
                ControlStyles.UserMouse | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            m_VBarWidth = SystemInformation.VerticalScrollBarWidth;
            m_HBarHeight = SystemInformation.HorizontalScrollBarHeight;
            SuspendLayout();
            m_VBar = new VScrollBar();
            m_HBar = new HScrollBar();
            // Called before any paint, while size is still empty, so the content is never taller
            // than the control and the vertical bar starts hidden.
            setScrllBars();
            m_VBar.Scroll += new ScrollEventHandler(m_VBar_Scroll);
            m_VBar.ValueChanged += new EventHandler(m_VBar_ValueChanged);
            Controls.Add(m_VBar);
            Controls.Add(m_HBar);
            ResumeLayout(true);
            R1s = new Rectangle[index];
            contentsRct = new Rectangle[index];
            icoRct = new Rectangle[index];
            titleRct = new Rectangle[index];
            nameRct = new Rectangle[index];
            telRct = new Rectangle[index];
            DurationRct = new Rectangle[index];

            sf = new StringFormat(StringFormatFlags.FitBlackBox
                    | StringFormatFlags.MeasureTrailingSpaces
                    | StringFormatFlags.LineLimit | StringFormatFlags.NoClip);
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;
            sf.Trimming = StringTrimming.EllipsisWord;

        }

        /// <summary>
        /// Runs for every change of Value, whether made by the user or in code, so beiginposition
        /// tracks all scrolling.
        /// </summary>
        void m_VBar_ValueChanged(object sender, EventArgs e)
        {
            beiginposition = -m_VBar.Value;
        }

        /// <summary>
        /// With no records nothing is drawn. Any exception while drawing is logged and swallowed,
        /// and the rows after the failing one are left undrawn for that paint.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {

            // Declared outside the row loop, so a row whose status is neither 0 nor 1 shows the
            // duration value left by the previous row drawn.
            string sDuraton = "0";
            if (simulateData.Count == 0)
            {

            }
            else
            {
                try
                {
                    //选中子项的相对高度
                    if (iSelectedRow >= 0) innercllapseheight = GetCollapseheight(iSelectedRow);
                    //滚动容器的大小
                    if (iSelectedRow >= 0) size = new Size(10, (simulateData.Count - 1) * innerheight + innercllapseheight);
                    else size = new Size(10, simulateData.Count * innerheight);
                    upheight = m_VBar.Value;
                    selectUpheight = innerheight * iSelectedRow;
                    beginItem = 0; ;
                    beginIndex = 0;
                    //获得起始位置
                    if (selectUpheight + innercllapseheight < upheight)
                    {
                        beginItem = (m_VBar.Value - innercllapseheight) / innerheight + 1;
                        beginIndex = -(m_VBar.Value - innercllapseheight - innerheight * beginItem + innerheight);
                    }
                    else
                    {
                        // Case two: the selected row's top is scrolled off but its bottom is still
                        // visible, so drawing starts at the selected row, offset by how far it is
                        // scrolled past.
                        if (selectUpheight < upheight)
                        {
                            beginItem = iSelectedRow;
                            beginIndex = -(m_VBar.Value - innerheight * iSelectedRow);
                        }
                        else
                        {
                            // Case three: the selected row is at or below the viewport top, so all
                            // rows above are 48 tall. Scroll 100 gives beginItem 2 at offset −4.
                            beginItem = (m_VBar.Value / innerheight);
                            beginIndex = -(m_VBar.Value - innerheight * beginItem);
                        }
                    }

                    int y = beginIndex;
                    int i = beginItem;
                    // Draws enough rows to fill the client height plus two spares, which covers a
                    // partly scrolled-off first row and the extra space of the expanded row.
                    while (i < simulateData.Count && i < beginItem + ClientRectangle.Height / innerheight + 2)
                    {
                        if (simulateData[i].CallType == ElraTra.NSuite.Common.Global.EnumBoundType.CALLIN)
                        {
                            callPic = callin;
                        }
                        else if (simulateData[i].CallType == ElraTra.NSuite.Common.Global.EnumBoundType.CALLOUT)
                        {
                            callPic = callout;
                        }
                        else if (simulateData[i].CallType == ElraTra.NSuite.Common.Global.EnumBoundType.MISSED)
                        {
                            callPic = callin_fail;
                        }
                        else if (simulateData[i].CallType == ElraTra.NSuite.Common.Global.EnumBoundType.OUTBOUND_FALIED)
                        {
                            callPic = callout;
                        }
                        else callPic = callin;
                        // The selected row gets the expanded height and the selected colour. The
                        // title and number lines are each 16 pixels, and the description area
                        // starts 32 pixels down and fills the rest of the row.
                        if (i == iSelectedRow)//t is choosed
                        {
                            R1s[i] = new Rectangle(new Point(0, y),
                              new Size(ClientRectangle.Width, innercllapseheight - 1)
                              );
                            e.Graphics.FillRectangle(new SolidBrush(ColorSelected), R1s[i]);
                            icoRct[i] = new Rectangle(0, y, callPic.Width, callPic.Height);
                            titleRct[i] = new Rectangle(callPic.Width, y, R1s[i].Width - 42, (int)(16));
                            telRct[i] = new Rectangle(callPic.Width, y + 16, R1s[i].Width - 42, (int)(16));
                            DurationRct[i] = new Rectangle(callPic.Width + 140, y, R1s[i].Width - 42, (int)(16));
                            contentsRct[i] = new Rectangle(32, y + 32, R1s[i].Width - 42, R1s[i].Height - 32);
                            y += innercllapseheight;
                        }
                        else
                        {
                            R1s[i] = new Rectangle(new Point(0, y),
                                new Size(ClientRectangle.Width, innerheight - 1));

                            e.Graphics.FillRectangle(new SolidBrush(ColorNormal), R1s[i]);
                            icoRct[i] = new Rectangle(0, y, callPic.Width, callPic.Height);
                            titleRct[i] = new Rectangle(callPic.Width, y, R1s[i].Width - 42, (int)(16));
                            telRct[i] = new Rectangle(callPic.Width, y + 16, R1s[i].Width - 42, (int)(16));
                            DurationRct[i] = new Rectangle(callPic.Width + 140, y, R1s[i].Width - 42, (int)(16));
                            contentsRct[i] = new Rectangle(32, y + 32, R1s[i].Width - 42, R1s[i].Height - 32);
                            y += innerheight;
                        }
                        // The hover colour is painted over the normal background, but never over
                        // the selected row.
                        if (HoveItem == i && i != iSelectedRow)
                        {
                            e.Graphics.FillRectangle(new SolidBrush(ColorHover), R1s[i]);
                        }
                        // The separator line is drawn at the row's bottom edge, which is one pixel
                        // below the filled area because the height was reduced by 1.
                        e.Graphics.DrawLine(splitPen, R1s[i].X, R1s[i].Y + R1s[i].Height, R1s[i].X + R1s[i].Width, R1s[i].Y + R1s[i].Height);

                        DateTime sTime = Convert.ToDateTime(simulateData[i].sTime);
                        DateTime dtNow = DateTime.Now.Date;
                        // The year is shown only when the call was not made in the current year.
                        if (sTime.Year == dtNow.Year)
                        {
                            e.Graphics.DrawString(sTime.ToString("MM月dd日 HH时mm分"), fnt, (Brushes.Black), titleRct[i], sf);
                        }
                        else
                        {
                            string sDay = sTime.ToString("yyyy年MM月dd日 HH时mm分");
                            e.Graphics.DrawString(sDay, fnt, (Brushes.Black), titleRct[i], sf);
                        }
                        // Incoming and missed calls show the caller as the other party; every
                        // other type shows the called number. In multi-enterprise mode, labels are
                        // added and the own-side number is appended when present.
                        if (simulateData[i].CallType == ElraTra.NSuite.Common.Global.EnumBoundType.CALLIN ||
                           simulateData[i].CallType == ElraTra.NSuite.Common.Global.EnumBoundType.MISSED)
                        {
                            string strCaller = string.Empty;
                            if (User.UserData.Instance.IsSingleEnterprise)
                            {
                                strCaller = simulateData[i].Caller;
                            }
                            else
                            {
                                strCaller = "对方:" + simulateData[i].Caller;
                                if (!string.IsNullOrEmpty(simulateData[i].Called))
                                {
                                    StringBuilder caller = new StringBuilder(strCaller);
                                    caller.Append(",本方:" + simulateData[i].Called);
                                    strCaller = caller.ToString();
                                }
                            }
                            if (simulateData[i].id != "" || simulateData[i].id != null)
                            {
                                e.Graphics.DrawString(strCaller, fnt, (Brushes.Black), telRct[i], sf);
                            }
                            else
                            {
                                e.Graphics.DrawString(strCaller, fnt, (Brushes.Black), telRct[i], sf);
                            }
                        }
                        else
                        {
                            string strCaller = string.Empty; ;
                            if (User.UserData.Instance.IsSingleEnterprise)
                            {
                                strCaller = simulateData[i].Called;
                            }
                            else
                            {
                                strCaller = "对方:" + simulateData[i].Called;
                                if (!string.IsNullOrEmpty(simulateData[i].Caller))
                                {
                                    StringBuilder caller = new StringBuilder(strCaller);
                                    caller.Append(",本方:" + simulateData[i].Caller);
                                    strCaller = caller.ToString();
                                }
                            }
                            if (simulateData[i].id != "" || simulateData[i].id != null)
                            {
                                e.Graphics.DrawString(strCaller, fnt, (Brushes.Black), telRct[i], sf);
                            }
                            else
                            {
                                e.Graphics.DrawString(strCaller, fnt, (Brushes.Black), telRct[i], sf);
                            }
                        }
                        // The duration, description and icon are drawn only when the start time
                        // parses; an unparsable end time falls back to the start time.
                        if (DateTime.TryParse(simulateData[i].sTime, out dtBegin))
                        {
                            if (!DateTime.TryParse(simulateData[i].eTime, out deEnd))
                            {
                                deEnd = dtBegin;
                            }
                            int iStat = (int)(simulateData[i].status);
                            if (iStat == 0)
                            {
                                sDuraton = simulateData[i].duration;
                            }
                            else if (iStat == 1)
                            {
                                sDuraton = "-1";
                            }

                            // Durations are treated as seconds. For example, 3725 is shown as
                            // 01小时02分05秒 and 125 as 02分05秒. A value of zero or less, such as the
                            // −1 set for status 1, draws nothing.
                            if (User.UserData.Instance.CallLogClassification)
                            {
                                decimal time = Convert.ToDecimal(sDuraton);
                                string strDurationText = string.Empty;
                                if (time >= 3600)
                                {
                                    TimeSpan ts = TimeSpan.FromSeconds(Convert.ToDouble(time));
                                    strDurationText = String.Format("{0:D2}小时{1:D2}分{2:D2}秒",
                                        ts.Hours, ts.Minutes, ts.Seconds);
                                }
                                else
                                {
                                    TimeSpan ts = TimeSpan.FromSeconds(Convert.ToDouble(time));
                                    strDurationText = String.Format("{0:D2}分{1:D2}秒",
                                        ts.Minutes, ts.Seconds);
                                }
                                if (time > 0)
                                    e.Graphics.DrawString("通话时长:" + strDurationText, fnt, (Brushes.Black), DurationRct[i], sf);
                            }
                            string sTemp = "";
                            if (!string.IsNullOrEmpty(simulateData[i].Description))
                                sTemp = simulateData[i].Description;
                            // Line breaks are flattened for collapsed rows so their description
                            // stays on one line; the selected row keeps them and wraps in its
                            // taller area.
                            if (i != iSelectedRow && !string.IsNullOrEmpty(sTemp))
                                sTemp = sTemp.Replace("\n", " ");
                            e.Graphics.DrawString(sTemp, fnt, (Brushes.Black), contentsRct[i], sf);

                            e.Graphics.DrawImage(callPic, icoRct[i]);
                        }
                        i++;
                    }

                    Cursor.Position = new Point(Cursor.Position.X, Cursor.Position.Y);
                    // Runs after each paint so the scroll bar range follows the content size
                    // computed above.
                    SafeUpdateScrollBars();
                }
                catch (Exception ex)
                {
                    CommonLogger.Logger.InfoLog("ContactList", "OnPaint", ex.ToString(), "");
                }
            }
        }

        /// <summary>
        /// Measures the description wrapped to the row's text width and adds 32 pixels for the
        /// title and number lines. An empty measurement falls back to the collapsed 48. The result
        /// is capped at the client height, so a 30.2-pixel measurement gives 31 + 32 = 63.
        /// </summary>
        int GetCollapseheight(int SelectItem)
        {
            int iHeight = 0;
            int height1;
            SizeF MaxSize = new SizeF(int.MaxValue, int.MaxValue);
            SizeF ActualSize;
            ActualSize = new SizeF();
            ActualSize = CreateGraphics().MeasureString(simulateData[SelectItem].Description,
                fnt, ClientRectangle.Width - 42, sf);
            height1 = (int)Math.Ceiling(ActualSize.Height);
            if (height1 == 0) iHeight = 48;
            else iHeight = height1 + 32;
            if (iHeight >= ClientRectangle.Height) iHeight = ClientRectangle.Height;
            return iHeight;
        }
        /// <summary>
        /// Resetting both hover markers to their differing sentinels clears the highlight and makes
        /// the next hover repaint.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            preHoveItem = -1;
            HoveItem = -2;
            Invalidate();
        }
        /// <summary>
        /// Uses the rectangles from the last paint over the same row window; moving over no row
        /// leaves the previous highlight in place.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            bool Hover = false;
            for (int i = beginItem; i < simulateData.Count && i < beginItem + ClientRectangle.Height / innerheight + 2; i++)
            {
                Hover = R1s[i].Contains(e.Location);
                if (Hover)
                {
                    HoveItem = i;
                    if (HoveItem != preHoveItem)
                    {
                        preHoveItem = i;
                        Invalidate();
                    }
                }
            }

        }

        /// <summary>
        /// Clicks are routed through HitTest, which also serves as the public entry point for
        /// simulated clicks.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            HitTest(e);
        }
        /// <summary>
        /// Any button selects the row under the pointer. A left click also scrolls it into view and
        /// repaints; a right click opens a context menu unless bHideRightMenu is set.
        /// </summary>
        public void HitTest(MouseEventArgs e)
        {
            bool Hover = false;
            for (int i = beginItem; i < simulateData.Count && i < beginItem + ClientRectangle.Height / innerheight + 2; i++)
            {
                Hover = R1s[i].Contains(e.Location);
                if (Hover)
                {
                    iSelectedRow = i;
                    if (e.Button == MouseButtons.Left)
                    {
                        adjustSelect(i);
                        Invalidate();
                    }
                    if (e.Button == MouseButtons.Right && !_bHideRightMenu)
                    {
                        // A new menu is built on each right click and disposed in
                        // menu_ItemClicked. Each item's Tag holds the clicked row's index.
                        menu = new TxContextMenu();
                        ToolStripMenuItem clickMenu1 = new ToolStripMenuItem();
                        clickMenu1.Text = "呼叫他";
                        clickMenu1.Image = NSuite.Properties.Resources.call13;
                        clickMenu1.Tag = iSelectedRow;
                        ToolStripMenuItem clickMenu2 = new ToolStripMenuItem();
                        clickMenu2.Image = NSuite.Properties.Resources.message12;
                        clickMenu2.Text = "发送短信";
                        clickMenu2.Tag = iSelectedRow;
                        ToolStripMenuItem clickMenu3 = new ToolStripMenuItem();
                        clickMenu3.Text = "创建联系人";
                        clickMenu3.Tag = iSelectedRow;
                        // The create-contact item appears only for rows whose id is empty or null.
                        if (simulateData[i].id == "" || simulateData[i].id == null)
                            menu.Items.Add(clickMenu3);
                        menu.Items.Add(clickMenu1);
                        menu.Items.Add(clickMenu2);
                        // Call and SMS items stay visible but are disabled when outbound calling
                        // or SMS is turned off.
                        if (!User.UserData.Instance.IsOutboundEnabled)
                            clickMenu1.Enabled = false;
                        if (!SmsManager.IsEnableSms)
                            clickMenu2.Enabled = false;
                        string Number = string.Empty;
                        if (simulateData[iSelectedRow].CallType.GetHashCode().ToString() == "0" || simulateData[iSelectedRow].CallType.GetHashCode().ToString() == "1")
                        {
                            Number = simulateData[iSelectedRow].Caller;
                        }
                        else
                        {
                            Number = simulateData[iSelectedRow].Called;
                        }
                        menu.ItemClicked += new ToolStripItemClickedEventHandler(menu_ItemClicked);
                        menu.Show(this, new Point(e.X, e.Y));

                    }
                }
            }
        }

        /// <summary>
        /// Dispatches on the clicked item's text. The number comes from Caller when the call type's
        /// numeric value is 0 or 1, and from Called otherwise, and is passed with the row's contact
        /// id and name.
        /// </summary>
        private void menu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            menu.Visible = false;
            menu.Dispose();
            Invalidate();
            string sOp = "";
            Hashtable table = new Hashtable();
            Hashtable Keytable = new Hashtable();

            sOp = e.ClickedItem.Text.ToString();
            string ori = "";
            if (simulateData[iSelectedRow].CallType.GetHashCode().ToString() == "0" || simulateData[iSelectedRow].CallType.GetHashCode().ToString() == "1")
            {
                ori = simulateData[iSelectedRow].Caller;
            }
            else
            {
                ori = simulateData[iSelectedRow].Called;
            }
            if (sOp == "呼叫他")
            {
                NSuite.Service.CallManagerForMultipleChannel.Instance.StartDail(simulateData[iSelectedRow].LinkManName,ori,simulateData[iSelectedRow].LinkManId);
            }
            if (sOp == "发送短信")
            {
                NSuite.Sms.SendSms.SendSmsController.Instance.ShowSmsSendForm(ori, "", simulateData[iSelectedRow].LinkManId, simulateData[iSelectedRow].LinkManName, SmsClass.Normal);
            }
        }

        /// <summary>
        /// Scrolls so the given row is in view, records it as selected, recomputes its expanded
        /// height, and then pulls the scroll position back so no empty space shows below the last
        /// row.
        /// </summary>
        private void adjustSelect(int i)
        {
            int innerHeight = 0;
            // Compares the top of the row above i with the viewport top; if it is scrolled off,
            // the row's own top is aligned to the viewport top. For example, i = 5 at scroll 300
            // gives 192 < 300, so the scroll value becomes 240.
            innerHeight = (i - 1) * innerheight;
            //如果小于当前显示区域的上边界 设置值为当前返回项上面一项
            if (innerHeight < Math.Abs(beiginposition))
            {
                //设置值
                m_VBar.Value = i * innerheight;
            }
            Invalidate();
            if (i != preSelect)
            {
                iSelectedRow = i;
                preSelect = i;
            }
            innercllapseheight = GetCollapseheight(iSelectedRow);
            // Without a visible vertical bar everything fits, so only a repaint is needed.
            if (!m_VBar.Visible)//item is less than invalid
            {
                Invalidate();
            }
            else
            {
                //要使得所有内容填满此容器控件 一定满足 集合的大小大于容器控件大小
                //集合的总大小 - 显示区域的上边界 < 显示区域的大小
                int LayoutHeight = (simulateData.Count - 1) * innerheight + innercllapseheight;
                int upBoundary = Math.Abs(beiginposition);
                int interval = LayoutHeight - upBoundary;
                // If the content below the viewport top is shorter than the viewport, the view
                // shifts up until the content's bottom meets the viewport's bottom. For example, a
                // layout of 1000 at scroll 700 in a 400-pixel client leaves 300, so the scroll
                // moves to 600; when all content fits, it goes to 0.
                if (interval < ClientRectangle.Height)
                {
                    if (LayoutHeight > ClientRectangle.Height)
                    {
                        beiginposition = beiginposition + (ClientRectangle.Height - interval);
                        m_VBar.Value = Math.Abs(beiginposition);
                    }
                    else
                    {
                        m_VBar.Value = 0;
                    }
                    Invalidate();
                }
                //在可视范围内移动滚动条
                //如果当前返回项的下边界 小于 显示区域的下边界
                int CollapseY = iSelectedRow * innerheight + innercllapseheight;
                int DisplayBoundary = Math.Abs(beiginposition) + ClientRectangle.Height;
                if (CollapseY - DisplayBoundary > 0)
                {
                    m_VBar.Value += CollapseY - DisplayBoundary;
                    Invalidate();
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Places and shows the bars from the content size. The vertical bar appears when content
        /// is taller than the inner height, and the horizontal bar is considered only in that case.
        /// A bar spans the full edge when it is the only bar shown and is shortened by the other
        /// bar's thickness when both are shown.
        /// </summary>
        private void setScrllBars()
        {
            int iHeight = Height;
            int iWidth = Width;
            int contentHeight = size.Height;
            int contentWidth = size.Width;

            int vMax = 0;
            int hMax = 0;
            bool v = false;
            bool h = false;

            if (contentHeight > Height - 2 * m_BorderWidth)
            {
                v = true;
                h = contentWidth > Width - m_VBarWidth - 2 * m_BorderWidth;
                hMax = contentWidth - (Width - m_VBarWidth - 2 * m_BorderWidth);
                if (!h)
                {
                    vMax = contentHeight - (Height - 2 * m_BorderWidth);
                }
                else
                {
                    vMax = contentHeight - (Height - m_HBarHeight - 2 * m_BorderWidth);
                }

            }
            int minMax = m_VBarWidth;
            int minMax2 = m_HBarHeight;
            if (v != h)
            {
                if (v) { minMax = 0; }
                if (h) { minMax2 = 0; }
            }

            Rectangle r1 = new Rectangle(Width - m_BorderWidth - m_VBarWidth, m_BorderWidth, m_VBarWidth, Height - 2 * m_BorderWidth - minMax);
            Rectangle r2 = new Rectangle(m_BorderWidth, Height - m_HBarHeight - m_BorderWidth, Width - 2 * m_BorderWidth - minMax2, m_HBarHeight);

            bool isVBar = Width < m_VBarWidth + 2 * m_BorderWidth;
            bool isHBar = Height < m_HBarHeight + 2 * m_BorderWidth;

            m_VBar.Bounds = r1;
            // With LargeChange set to the client height and Maximum to the content height minus
            // one, the furthest the user can scroll is Maximum − LargeChange + 1, which is the
            // content height minus the client height.
            m_VBar.SmallChange = innerheight;
            m_VBar.LargeChange = ClientRectangle.Height;
            m_VBar.Maximum = size.Height - 1;
            m_VBar.Minimum = 0;
            // Bars are hidden when the control is too small to hold them.
            if (isVBar)
            {
                v = false;
            }
            if (isHBar)
            {
                h = false;
            }
            m_VBar.Visible = v;
            m_HBar.Visible = h;
        }

        /// <summary>
        /// setScrllBars touches child controls, so a call from another thread is marshalled to the
        /// UI thread with BeginInvoke.
        /// </summary>
        private void SafeUpdateScrollBars()
        {
            if (InvokeRequired)
                BeginInvoke((MethodInvoker)delegate()
                {
                    setScrllBars();
                });
            else
                setScrllBars();
            
        }

        /// <summary>
        /// After a resize, a view scrolled too far is pulled down so the content's bottom meets the
        /// new viewport bottom, clamped so the offset never goes above 0.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (!m_VBar.Visible) return;
            int LayoutHeight = (simulateData.Count - 1) * innerheight + innercllapseheight;
            int upBoundary = Math.Abs(beiginposition);
            int interval = LayoutHeight - upBoundary;
            if (interval < ClientRectangle.Height)
            {
                beiginposition = Math.Min(0, beiginposition + (ClientRectangle.Height - interval));
                m_VBar.Value = Math.Abs(beiginposition);
            }
            Invalidate();
        }
        /// <summary>
        /// Scroll only triggers a repaint; ValueChanged has already updated beiginposition.
        /// </summary>
        private void m_VBar_Scroll(object sender, ScrollEventArgs e)
        {
            Invalidate();
        }

        /// <summary>
        /// Null or empty input empties the current list in place and repaints. Otherwise the given
        /// list is stored by reference, not copied, and row 0 is selected at the top of the view.
        /// </summary>
        public void IniSimulateDate(List<ContactHistory> linkHistory)
        {
            if (linkHistory == null || linkHistory.Count == 0)
            {
                simulateData.Clear();
                Invalidate();
                return;
            }
            simulateData = linkHistory;
            iSelectedRow = 0;
            beiginposition = m_VBar.Value = 0;
            adjustSelect(0);
            Invalidate();
        }
        /// <summary>
        /// Home jumps to the top and selects row 0, and End scrolls to the maximum and selects the
        /// last row. Page Up and Page Down move by one client height and are clamped to the
        /// reachable range without changing the selection. Up and Down move the selection by one
        /// within bounds. The key is still passed to the base handling.
        /// </summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (keyData == Keys.Home)
            {
                iSelectedRow = 0;
                beiginposition = m_VBar.Value = 0;
                Invalidate();
            }
            else if (keyData == Keys.End)
            {
                if (simulateData.Count > 0)
                {
                    m_VBar.Value = Math.Max(0, m_VBar.Maximum - m_VBar.LargeChange + 1);
                    iSelectedRow = simulateData.Count - 1;
                    adjustSelect(iSelectedRow);
                }
                Invalidate();
            }
            else if (keyData == Keys.PageDown)
            {
                if (m_VBar.Value + m_VBar.LargeChange < m_VBar.Maximum - m_VBar.LargeChange + 1)
                    m_VBar.Value = m_VBar.Value + m_VBar.LargeChange;
                else m_VBar.Value = Math.Max(0, m_VBar.Maximum - m_VBar.LargeChange + 1);
                Invalidate();
            }
            else if (keyData == Keys.PageUp)
            {
                if (m_VBar.Value - m_VBar.LargeChange > 0)
                    m_VBar.Value = m_VBar.Value - m_VBar.LargeChange;
                else m_VBar.Value = 0;
                Invalidate();
            }
            else if (keyData == Keys.Up)
            {
                if (iSelectedRow - 1 >= 0)
                {
                    iSelectedRow--;
                    adjustSelect(iSelectedRow);
                }
                Invalidate();
            }
            else if (keyData == Keys.Down)
            {
                if (iSelectedRow + 1 < simulateData.Count)
                {
                    iSelectedRow++;
                    adjustSelect(iSelectedRow);
                }
                Invalidate();
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Positive wheel deltas scroll up and negative ones scroll down by one row height, clamped
        /// to 0 and to the furthest reachable value; nothing happens while the vertical bar is
        /// hidden.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (m_VBar.Visible)
            {
                if (int.Parse(e.Delta.ToString()) > 0)
                {
                    if (m_VBar.Value - m_VBar.SmallChange > 0)
                        m_VBar.Value = m_VBar.Value - m_VBar.SmallChange;
                    else m_VBar.Value = 0;
                    Invalidate();
                }
                else
                {
                    if (m_VBar.Value + m_VBar.SmallChange < m_VBar.Maximum - m_VBar.LargeChange + 1)
                        m_VBar.Value = m_VBar.Value + m_VBar.SmallChange;
                    else m_VBar.Value = m_VBar.Maximum - m_VBar.LargeChange + 1;
                    Invalidate();
                }
            }
        }
    }
    #endregion
}
