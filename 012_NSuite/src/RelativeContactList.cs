/*
 * Shows the call history tied to one contact or phone number and filters it as the user types in
 * the search box. LoadData fetches the records once through DBQuery and keeps them in
 * htCommunications; each text change filters that cached list again from scratch and hands the
 * result to the history list control. The same file holds a RichTextBox that paints a tip string
 * over itself whenever it is empty and unfocused.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using TemplateForm;


namespace NSuite
{
    public partial class RelativeContactList : UserControl, ICustomControl
    {
        private List<ContactHistory> htCommunications = null;
        private string contactID = null;
        private string phoneNumber = null;
        private string oldSearch = null;
        public RelativeContactList()
        {
            InitializeComponent();
            IniColorTable(BuiltInColorTable.Instance);
            borderPanelEx2.Size = new Size(166, 24);
            // Puts the search panel 10 pixels from the right edge using the width at construction;
            // for the designer width 371 that is x = 371 - 166 - 10 = 195, and its Top|Right
            // anchor keeps that gap on resize.
            borderPanelEx2.Location = new Point(this.Width - borderPanelEx2.Width-10, 3);

        }

        public void LoadData(string manID, string phoneNumber)
        {
            contactID = manID;
            this.phoneNumber = phoneNumber;
            // Replaces the cached list; later searches filter this copy, not the database.
            htCommunications = DBQuery.GetHistoryByContactIDorPhoneNumber(manID, phoneNumber);
            historylst.IniSimulateDate(htCommunications);
        }

        private void watermarkTextBox1_TextChanged(object sender, EventArgs e)
        {
            // Always filters the full cached list, so deleting characters widens the result again;
            // an empty or blank box shows every record.
            string search = txtsearchList.Text.ToString().Trim();
            oldSearch = search;
            List<ContactHistory> list = new List<ContactHistory>();
            list = SearchList(htCommunications, search);
            if (search == "")
                list = htCommunications;
            else
                list = SearchList(htCommunications, search);
            historylst.IniSimulateDate(list);
        }
        public List<ContactHistory> SearchList(List<ContactHistory> list, string search)
        {
            // A null list, as before LoadData, yields an empty result; an empty search returns the
            // list itself rather than a copy.
            if (list == null)
                return new List<ContactHistory>();
            else if (string.IsNullOrEmpty(search))
            {
                return list;
            }
            else
            {
                List<ContactHistory> AllList = new List<ContactHistory>();
                search = search.ToUpper().Trim();
                foreach (ContactHistory per in list)
                {
                    int bSearch = JudgeList(per, search);
                    if (bSearch > 0)
                    {
                        AllList.Add(per);
                    }
                }
                return AllList;
            }
        }


        public int JudgeList(ContactHistory List, string search)
        {
            int bFlag = -1;
            string description = List.Description;
            string caller = List.Caller;
            string called = List.Called;
            string contactName = List.LinkManName;
            description = description.ToUpper();
            // Matches a substring of the description, caller or called number. Only the
            // description is upper-cased, so letters in Caller and Called match only when stored
            // in upper case. Returns 1 on a match and -1 otherwise; SearchList keeps records with
            // a positive result.
            if ((description.IndexOf(search) >= 0) || (caller.IndexOf(search) >= 0) || (called.IndexOf(search) >= 0))
            {
                bFlag = 1;
            }
            return bFlag;
        }


        

        public void IniColorTable(BuiltInColorTable instance)
        {          
            // Only the title bar gradient takes colors from the table; other colors stay as set in
            // the designer.
            this.FBPanelTitle.LinearGradientStartColor = instance.ColorTable.ColorGradientBegin;
            this.FBPanelTitle.LinearGradientEndColor = instance.ColorTable.ColorGradientMiddleEnd;
        }
    }

    /// <summary>
    /// 自定义样例.
    /// </summary>
    [ToolboxBitmap(typeof(RichTextBox))]
    public class WatermaskRichTextBox : RichTextBox
    {
        #region Event handling.
        /// <summary>
        /// 处理WM_PAINT事件
        /// </summary>
        private const int WM_PAINT = 0xF;

        /// <summary>
        /// 获取或设置水印提示
        /// </summary>
        [DefaultValue("")]
        public string WatermaskTextTip
        {
            get
            {
                return m_WatermaskTextTip;
            }
            set
            {
                m_WatermaskTextTip = value;
                // Invalidate triggers a WM_PAINT so the new tip shows at once.
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置水印提示文字颜色
        /// </summary>
        [DefaultValue(typeof(Color), "DarkGray")]
        public Color WatermaskTextTipColor
        {
            get
            {
                return m_WatermaskTextTipColor;
            }
            set
            {
                m_WatermaskTextTipColor = value;
                this.Invalidate();
            }
        }


        /// <summary>
        /// 引发GotFocus事件,并刷新控件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Repainting on each focus change lets the tip vanish when the box gains focus and
            // return when an empty box loses it.
            this.Invalidate();
        }

        /// <summary>
        /// 引发LostFocus事件,并刷新控件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.Invalidate();
        }

        /// <summary>
        /// 重载的Windows消息处理过程
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The base control paints first, so the tip is drawn over what it painted on each
            // WM_PAINT.
            base.WndProc(ref m);

            if (m.Msg == WM_PAINT)
            {
                WmPaint(ref m);
            }

        }

        private void WmPaint(ref Message m)
        {
            using (Graphics graphics = Graphics.FromHwnd(this.Handle))
            {
                // The tip appears only when Text is empty, a tip is set and the box lacks focus;
                // it is centred in the client area, cut with an ellipsis when too long, and
                // right-aligned in right-to-left layout.
                if (string.IsNullOrEmpty(this.Text) && !string.IsNullOrEmpty(m_WatermaskTextTip) && !this.Focused)
                {
                    TextFormatFlags flags = TextFormatFlags.EndEllipsis |
                        TextFormatFlags.HorizontalCenter |
                        TextFormatFlags.VerticalCenter;

                    if (this.RightToLeft == RightToLeft.Yes)
                        flags |= TextFormatFlags.Right | TextFormatFlags.RightToLeft;

                    TextRenderer.DrawText(graphics, m_WatermaskTextTip, this.Font,
                        this.ClientRectangle, m_WatermaskTextTipColor, flags);

                }
            }
        }
        #endregion

        private string m_WatermaskTextTip;
        private Color m_WatermaskTextTipColor = Color.DarkGray;
    }
}
