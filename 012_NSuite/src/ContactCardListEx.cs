/*
 * Shows one contact group as a grid of card panels in a flow layout panel, and LoadData rebuilds
 * every card from the list it is given. A mouse-down on a card or on one of its labels selects
 * that card; a right-click also opens the contact menu. A double-click raises CardDoubleClickEvent
 * with the card's contact ID and the current group ID. The menu handler reloads the contact by the
 * ID stored in the card's Tag, then edits, deletes, removes from the group, dials or sends an SMS.
 * m_SelectedCard is shared between the mouse handlers and the menu handler, so a menu action works
 * on whichever card was last pressed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NSuite.ConsumeManage;
using NSuite.ContactEdit;
using NSuite.LinkmanManage;

namespace NSuite
{
    /// <summary>
    /// 联系人名片列表：把一个分组的联系人显示为名片，双击名片打开联系人详细信息，
    /// 右键名片弹出联系人菜单（编辑、删除、从分组中移除、拨打电话、发送短信）。
    /// </summary>
    public partial class ContactCardListEx : TemplateForm.Template_WorkArea_A1
    {
        #region 事件

        /// <summary>
        /// 名片双击事件的处理委托
        /// </summary>
        public delegate void CardClickEventHandler(object sender, string contactId, string gid);

        /// <summary>
        /// 双击名片时触发，参数为联系人ID与当前分组ID
        /// </summary>
        public event CardClickEventHandler CardDoubleClickEvent;

        #endregion

        #region 成员变量

        /// <summary>
        /// 最近生日分组的固定ID（见NavigationConatact.GetAllGroupAndPerson）
        /// </summary>
        private const string RECENT_BIRTHDAY_GID = "6";

        /// <summary>
        /// SelectCard switches cards between these two colours, so at most one card shows the
        /// selected colour.
        /// </summary>
        private static readonly Color m_CardNormalColor = Color.White;
        private static readonly Color m_CardSelectedColor = Color.FromArgb(214, 240, 253);

        /// <summary>
        /// LoadData keeps the caller's list reference without copying it, so RemoveCard's RemoveAll
        /// also shrinks the caller's list.
        /// </summary>
        private List<Linkman> m_Linkmans = new List<Linkman>();
        /// <summary>
        /// The group ID decides whether the birthday-range link and the remove-from-group item are
        /// shown, and is passed on by the double-click and remove actions.
        /// </summary>
        private string m_Gid = string.Empty;
        private string m_GroupName = string.Empty;
        /// <summary>
        /// 当前选中（或右键点中）的名片
        /// </summary>
        private Panel m_SelectedCard = null;

        #endregion

        #region 构造函数

        public ContactCardListEx(List<Linkman> linkmans, string gid, string gname)
        {
            InitializeComponent();
            // The SMS item's visibility is set once here; LoadData does not check it again.
            toolStripMenuItemSendSms.Visible = SMSApplication.SmsManager.SmsManager.IsEnableSms;
            LoadData(linkmans, gid, gname);
        }

        #endregion

        #region 公共方法

        /// <summary>
        /// 显示一个分组的联系人名片
        /// </summary>
        public void LoadData(List<Linkman> linkmans, string gid, string gname)
        {
            // Null arguments become empty values, so the count text and m_Gid.Length further down
            // work without null checks.
            m_Linkmans = linkmans ?? new List<Linkman>();
            m_Gid = gid ?? string.Empty;
            m_GroupName = gname ?? string.Empty;
            // The selection is cleared before the old cards go, so a menu action cannot reach a
            // card from the previous group.
            m_SelectedCard = null;

            labelGroupName.Text = m_GroupName;
            labelCount.Text = "共 " + m_Linkmans.Count + " 位联系人";
            // Exact string match: gid "6" shows the link, while "60" or " 6" hides it.
            linkLabelBirthRange.Visible = m_Gid == RECENT_BIRTHDAY_GID;

            // Layout is suspended while all cards are added, then laid out once at the end instead
            // of once per card.
            flowLayoutPanelCards.SuspendLayout();
            flowLayoutPanelCards.Controls.Clear();
            foreach (Linkman linkman in m_Linkmans)
            {
                flowLayoutPanelCards.Controls.Add(CreateCard(linkman));
            }
            flowLayoutPanelCards.ResumeLayout(true);
        }

        /// <summary>
        /// 生日范围修改后，以新的最近生日联系人重新显示
        /// </summary>
        public void ReloadRecentBirthLinkman(List<Linkman> linkmans, string gid, string gname)
        {
            LoadData(linkmans, gid, gname);
            // 树形模式下最近生日分组的子节点也随天数变化
            NavigationConatact.Instance.GetAllGroupAndPerson();
        }

        /// <summary>
        /// 再次显示时回到列表顶部
        /// </summary>
        public void ReShow()
        {
            this.Visible = true;
            // Scrolls the card area back to its top-left corner.
            flowLayoutPanelCards.AutoScrollPosition = new Point(0, 0);
        }

        #endregion

        #region 名片

        /// <summary>
        /// 生成一张名片：姓名、手机/电话、单位
        /// </summary>
        private Panel CreateCard(Linkman linkman)
        {
            Panel card = new Panel();
            card.Size = new Size(200, 72);
            card.Margin = new Padding(6);
            card.BackColor = m_CardNormalColor;
            card.BorderStyle = BorderStyle.FixedSingle;
            card.Cursor = Cursors.Hand;
            // The contact ID in Tag is the only link from a panel back to its contact; the
            // double-click, menu and RemoveCard handlers read it back as a string.
            card.Tag = linkman.ID;

            // The mobile number wins; an empty mobile falls back to the telephone, which may
            // itself be empty and leave that line blank.
            string phone = !string.IsNullOrEmpty(linkman.MobilePhone) ? linkman.MobilePhone : linkman.TelePhone;
            // The three lines sit at tops 6, 30 and 50 inside the 72-pixel-high card.
            AddCardLabel(card, string.IsNullOrEmpty(linkman.Name) ? "未知" : linkman.Name, new Font("宋体", 10.5f, FontStyle.Bold), 6);
            AddCardLabel(card, phone, this.Font, 30);
            AddCardLabel(card, linkman.Company, this.Font, 50);

            card.MouseDown += new MouseEventHandler(Card_MouseDown);
            card.DoubleClick += new EventHandler(Card_DoubleClick);
            return card;
        }

        private void AddCardLabel(Panel card, string text, Font font, int top)
        {
            Label label = new Label();
            label.AutoSize = false;
            label.AutoEllipsis = true;
            label.Font = font;
            label.Text = text ?? string.Empty;
            label.Location = new Point(8, top);
            // With the 200-pixel card, the label is 184 wide starting at x 8, leaving 8 pixels on
            // each side; AutoEllipsis cuts longer text with an ellipsis.
            label.Size = new Size(card.Width - 16, font.Height + 2);
            label.BackColor = Color.Transparent;
            // 名片上的文字把鼠标操作交给名片本身
            label.MouseDown += delegate(object sender, MouseEventArgs e) { Card_MouseDown(card, e); };
            label.DoubleClick += delegate(object sender, EventArgs e) { Card_DoubleClick(card, e); };
            card.Controls.Add(label);
        }

        private void SelectCard(Panel card)
        {
            // The previous card gets its normal colour back unless it has already been disposed.
            if (m_SelectedCard != null && !m_SelectedCard.IsDisposed)
                m_SelectedCard.BackColor = m_CardNormalColor;
            m_SelectedCard = card;
            // Passing null only clears the selection.
            if (card != null)
                card.BackColor = m_CardSelectedColor;
        }

        private void Card_MouseDown(object sender, MouseEventArgs e)
        {
            Panel card = sender as Panel;
            SelectCard(card);
            // Any button selects the card, but only the right button opens the menu.
            if (e.Button == MouseButtons.Right && card != null)
            {
                // 只有自定义分组（ID长度大于3）的成员可以从分组中移除
                toolStripMenuItemRemoveFromGroup.Visible = m_Gid.Length > 3;
                contextMenuStripLinkman.Show(card, e.Location);
            }
        }

        private void Card_DoubleClick(object sender, EventArgs e)
        {
            Panel card = sender as Panel;
            if (card != null && CardDoubleClickEvent != null)
            {
                // The event's sender is this list, not the card; a non-string Tag is passed as a
                // null contact ID.
                CardDoubleClickEvent(this, card.Tag as string, m_Gid);
            }
        }

        private void RemoveCard(Panel card)
        {
            flowLayoutPanelCards.Controls.Remove(card);
            // Every entry with the card's ID is removed, then the count label is rebuilt from what
            // is left.
            m_Linkmans.RemoveAll(delegate(Linkman l) { return l.ID == card.Tag as string; });
            labelCount.Text = "共 " + m_Linkmans.Count + " 位联系人";
            m_SelectedCard = null;
            // Disposed last, after the selection is cleared, so SelectCard never recolours it.
            card.Dispose();
        }

        #endregion

        #region 联系人菜单

        /// <summary>
        /// 按菜单项文字分派，与NavigationConatact.LinkmanMenu_ItemClicked相同；联系人从数据库重新读取
        /// </summary>
        private void contextMenuStripLinkman_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // The menu is hidden first so message boxes and popups do not open over it.
            contextMenuStripLinkman.Hide();
            // The card is kept in a local because RemoveCard sets m_SelectedCard to null partway
            // through.
            Panel card = m_SelectedCard;
            if (card == null) return;
            try
            {
                string name = e.ClickedItem.Text;
                // The contact is read again by ID, and its usable phones are collected before any
                // branch runs.
                Linkman linkmanInfo = LinkmanManager.GetLinkmanInfoByID(card.Tag as string);
                List<string> phones = linkmanInfo.phone.GetEnablePhone();

                // Branches match the visible item text, so renaming a menu item's Text stops its
                // branch from running.
                if (name == "编辑联系人")
                {
                    EditContactEx.OpenWindow(linkmanInfo.ID, null);
                }
                else if (name == "删除联系人")
                {
                    // Any consume record linked to the contact blocks the delete before the
                    // confirmation is asked.
                    List<ConsumeRecord> consumeRecordList = ConsumeManager.GetConsumeRecordByLinkmanID(linkmanInfo.ID);
                    if (consumeRecordList != null && consumeRecordList.Count > 0)
                    {
                        MessageBox.Show("您选择的删除联系人 [" + linkmanInfo.Name + "] 存在未被撤销的消费记录，不允许被删除，请先撤销与此联系人关联的消费记录", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    if (MessageBox.Show("确实要删除此联系人吗？", "删除联系人", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        // The database row goes first, then the card, then the node in the
                        // navigation tree.
                        LinkmanManager.DeleteLinkmanByID(linkmanInfo.ID);
                        RemoveCard(card);
                        NavigationConatact.Instance.DeleteChildNodeByLinkmanId(linkmanInfo.ID);
                    }
                }
                else if (name == "从分组中移除")
                {
                    // Only the link to the current group m_Gid is deleted; the card leaves this
                    // view.
                    LinkmanManager.DeleteLinkmanFromLabel(linkmanInfo.ID, m_Gid);
                    RemoveCard(card);
                    NavigationConatact.Instance.DeleteChildNodeByLinkmanId(linkmanInfo.ID);
                }
                else if (name == "拨打电话")
                {
                    // Two or more phones open a picker and the call starts from its callback;
                    // exactly one is dialled at once; none shows a message.
                    if (phones.Count > 1)
                    {
                        UCItemSelect select = new UCItemSelect();
                        select.LinkMan = linkmanInfo;
                        select.Popup(this, new Point(Control.MousePosition.X, Control.MousePosition.Y));
                        // Each click creates a new picker with its own handler, so handlers do not
                        // pile up across clicks.
                        select.BoundSpecialPhone += delegate(object s, Linkman linkman, string boundPhone)
                        {
                            NSuite.Service.CallManagerForMultipleChannel.Instance.StartDail(linkman.Name, boundPhone, linkman.ID);
                        };
                    }
                    else if (phones.Count == 1)
                    {
                        NSuite.Service.CallManagerForMultipleChannel.Instance.StartDail(linkmanInfo.Name, phones[0], linkmanInfo.ID);
                    }
                    else
                    {
                        Functions.MsgBox("该联系人没有电话可供呼出！");
                    }
                }
                else if (name == "发送短信")
                {
                    if (phones.Count > 1)
                    {
                        UCItemSelect select = new UCItemSelect();
                        select.LinkMan = linkmanInfo;
                        select.Popup(this, new Point(Control.MousePosition.X, Control.MousePosition.Y));
                        select.BoundSpecialPhone += delegate(object s, Linkman linkman, string boundPhone)
                        {
                            // The SMS form opens with empty content and the Normal message class.
                            NSuite.Sms.SendSms.SendSmsController.Instance.ShowSmsSendForm(boundPhone, "", linkman.ID, linkman.Name, SMSApplication.SmsManager.SmsClass.Normal);
                        };
                    }
                    else if (phones.Count == 1)
                    {
                        NSuite.Sms.SendSms.SendSmsController.Instance.ShowSmsSendForm(phones[0], "", linkmanInfo.ID, linkmanInfo.Name, SMSApplication.SmsManager.SmsClass.Normal);
                    }
                    else
                    {
                        Functions.MsgBox("该联系人没有电话！");
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures in any branch are only logged; the user sees nothing.
                CommonLogger.Logger.ERROR("ContactCardListEx", "contextMenuStripLinkman_ItemClicked", ex.ToString());
            }
        }

        #endregion

        #region 生日范围

        private void linkLabelBirthRange_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A modal dialog owned by this control, given this list plus the current group ID and
            // name.
            EditRecentBirthdayForm form = new EditRecentBirthdayForm(this, m_Gid, m_GroupName);
            form.ShowDialog(this);
        }

        #endregion
    }
}
