/*
 * Shows one contact's header details plus three history tabs (calls, consume records, SMS) inside
 * a user control. The public loadData stores the contact ID and phone number, fills the header
 * from the contact record, then reopens the last shown tab through setTabSelected. setTabSelected
 * selects the tab page, creates that tab's child control the first time it is needed, and then
 * reloads its list through the private loadData overload. User tab clicks come back through the
 * SelectedIndexChanged handler into the same setTabSelected path. The child controls and the
 * stored ID, number and name are shared by all three tab loaders.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using ElraTra.NSuite.Common.Global;
using SMSApplication.SmsManager;
using CommonLogger;
using NSuite.ConsumeManage;
using NSuite.LinkmanManage;

namespace NSuite.ConsumeHistoryControl
{
    public partial class ControlContactHistory : UserControl
    {
        /// <summary>
        /// Set by loadData and read by every tab loader, so switching tabs reuses the same contact
        /// without a new lookup.
        /// </summary>
        private string m_LinkmanID = string.Empty;
        private string m_PhoneNumber = string.Empty;
        private string m_LinkmanName = string.Empty;
        private Linkman m_Linkman = new Linkman();
        /// <summary>
        /// The tab resetTabSelected returns to; m_LastShowType instead tracks whichever tab was
        /// opened most recently.
        /// </summary>
        private ShowType m_DefaultShowType = ShowType.BoundHist;
        private ShowType m_LastShowType = ShowType.BoundHist;
        /// <summary>
        /// The three child views stay null until their tab is first selected; the loaders rely on
        /// setTabSelected having created them.
        /// </summary>
        private ContactHistControl contactHist = null;
        private ControlConsumeHistory consumeListControl = null;
        private SMSInboxEx m_SmsForm = null;

        public ControlContactHistory(ShowType showType)
        {
            InitializeComponent();
            // Both fields start at the requested type, so the first loadData call opens this tab
            // and resetTabSelected later returns to it.
            m_LastShowType = m_DefaultShowType = showType;
            //安徽事业部去掉往来通话和消费记录

            if (User.UserData.Instance.IsAnhui)
            {
                // After these removals the SMS page is the only page left, at index 0.
                this.tabControlAdvHistory.Controls.Remove(tabPageConsumeHistory);
                this.tabControlAdvHistory.Controls.Remove(tabPageBoundHistory);
            }

        }

        public void loadData(string contactId, string phoneNumber)
        {
            m_LinkmanID = contactId;
            m_PhoneNumber = phoneNumber;
            // Header labels are filled before the tab loads, so m_LinkmanName is already set when
            // the SMS loader needs it.
            loadLinkmanInfo();
            setTabSelected(m_LastShowType);

        }

        public void setTabSelected(ShowType showType)
        {
            // Recorded first so a later loadData call, or a reset, reopens this tab.
            m_LastShowType = showType;
            switch (showType)
            {
                case ShowType.BoundHist://往来通话
                    // Changing the selected index here raises SelectedIndexChanged, which
                    // re-enters this method with the matching type before the rest of this call
                    // runs.
                    tabControlAdvHistory.SelectTab(0);
                    if (contactHist == null)
                    {
                        contactHist = new ContactHistControl();
                        panelBoundHistory.Controls.Add(contactHist);
                        contactHist.Dock = DockStyle.Fill;
                        contactHist.Visible = true;
                        contactHist.BringToFront();
                    }
                    break;
                case ShowType.ConsumeHist:
                    tabControlAdvHistory.SelectTab(1);
                    if (consumeListControl == null)
                    {
                        consumeListControl = new ControlConsumeHistory();
                        panelConsumeHistory.Controls.Add(consumeListControl);
                        consumeListControl.Dock = DockStyle.Fill;
                        consumeListControl.Visible = true;
                    }
                    break;
                case ShowType.SmsHist:
                    if (User.UserData.Instance.IsAnhui)
                    {
                        tabControlAdvHistory.SelectTab(0);
                    }
                    else
                        tabControlAdvHistory.SelectTab(2);
                    if (m_SmsForm == null)
                    {
                        m_SmsForm = new SMSInboxEx();
                        // A form must stop being top-level before it can be placed inside a panel
                        // as a child control.
                        m_SmsForm.TopLevel = false;
                        panelSmsHistory.Controls.Add(m_SmsForm);
                        m_SmsForm.Dock = DockStyle.Fill;
                        m_SmsForm.Visible = true;
                    }
                    break;
            }
            // Runs on every selection, not only on creation, so each tab switch re-queries that
            // tab's data.
            loadData(m_LastShowType);
        }

        /// <summary>
        /// 恢复默认选项卡
        /// </summary>
        public void resetTabSelected()
        {
            // Also reloads the default tab's data, because it goes through setTabSelected.
            setTabSelected(m_DefaultShowType);
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        /// <param name="showType"></param>
        private void loadData(ShowType showType)
        {
            switch (showType)
            {
                case ShowType.BoundHist:
                    loadContactHist(m_LinkmanID, m_PhoneNumber);
                    break;
                case ShowType.ConsumeHist:
                    loadConsumeHist(m_LinkmanID, m_PhoneNumber);
                    break;
                case ShowType.SmsHist:
                    loadSmsHist(m_LinkmanID, m_PhoneNumber, m_LinkmanName);
                    break;
            }
        }
        /// <summary>
        /// tab选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControlAdvHistory_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tabs are matched by page name rather than index, so the mapping stays correct after
            // the constructor removes pages; an unmatched name falls back to call history.
            string tabPageName = this.tabControlAdvHistory.SelectedTab.Name;
            ShowType showType = ShowType.BoundHist;
            if (tabPageName.Equals(tabPageBoundHistory.Name))
            {
                showType = ShowType.BoundHist;
            }
            else if (tabPageName.Equals(tabPageConsumeHistory.Name))
            {
                showType = ShowType.ConsumeHist;
            }
            else if (tabPageName.Equals(tabPageSmsHistory.Name))
            {
                showType = ShowType.SmsHist;
            }
            setTabSelected(showType);
        }

        /// <summary>
        /// 显示联系人信息
        /// </summary>
        private void loadLinkmanInfo()
        {
            // Header name, phone and email labels are all filled from this single record.
            Linkman linkman = LinkmanManager.GetLinkmanInfoByID(this.m_LinkmanID);
            m_Linkman = linkman;
            // With no name, the header shows the mobile number, or a fixed text if there is no
            // number. m_LinkmanName is cleared.
            if (string.IsNullOrEmpty(linkman.Name))
            {
                m_LinkmanName = string.Empty;
                if (!string.IsNullOrEmpty(linkman.MobilePhone))
                    labelManName.Text = linkman.MobilePhone;
                else
                    labelManName.Text = "未知联系人";
            }
            else
            {
                this.labelManName.Text = linkman.Name;
                m_LinkmanName = linkman.Name;
            }
            // The stored mobile number wins; otherwise the number passed to loadData is shown, so
            // a record with an empty mobile and a call from a given number still displays that
            // number.
            if (string.IsNullOrEmpty(linkman.MobilePhone))
            {
                this.labelPhoneNumber.Text = this.m_PhoneNumber;
            }
            else
            {
                this.labelPhoneNumber.Text = linkman.MobilePhone;
            }
            this.labelEmail.Text = linkman.PersionalEmail;
        }

        #region//消费记录
        /// <summary>
        /// 加载
        /// </summary>
        private void loadConsumeHist(string linkmanID, string phoneNumber)
        {
            m_LinkmanID = linkmanID;
            m_PhoneNumber = phoneNumber;
            List<ConsumeRecord> list = new List<ConsumeRecord>();
            try
            {
                // Query choice: ID and number gives records matching both, ID only gives all of
                // that contact's records, number only searches by number, and neither leaves the
                // list empty.
                if (!string.IsNullOrEmpty(linkmanID))
                {
                    if (string.IsNullOrEmpty(phoneNumber))
                    {
                        list = ConsumeManager.GetConsumeRecordByLinkmanID(linkmanID);
                    }
                    else
                    {
                        list = ConsumeManager.GetConsumeRecordByLinkmanIDandNumber(linkmanID, phoneNumber);
                    }
                }
                else if (!string.IsNullOrEmpty(phoneNumber))
                {
                    list = ConsumeManager.GetConsumeRecordByNumber(phoneNumber);
                }
            }
            catch (Exception erro)
            {
                // On failure the list stays empty, so the view below is cleared instead of keeping
                // the previous contact's rows.
                Logger.ERROR(erro.StackTrace);
            }
            // Called in every case, including no key and failed query, so the view always reflects
            // the current contact.
            consumeListControl.LoadData(list, m_LinkmanName, m_LinkmanID, m_PhoneNumber);
        }
        #endregion

        #region//往来通话
        /// <summary>
        /// 往来通话
        /// </summary>
        /// <param name="linkmanID"></param>
        /// <param name="phoneNumber"></param>
        private void loadContactHist(string linkmanID, string phoneNumber)
        {
            List<ContactHistory> list = new List<ContactHistory>();
            try
            {
                // With neither ID nor number there is nothing to search by, and the empty list is
                // shown.
                if (!string.IsNullOrEmpty(linkmanID) || !string.IsNullOrEmpty(phoneNumber))
                {
                    list = DBQuery.GetHistoryFromId(linkmanID, phoneNumber, EnumBoundType.None, true);
                }
            }
            catch (Exception erro)
            {
                Logger.ERROR(erro.StackTrace);
            }
            contactHist.LoadData(list);
        }
        #endregion

        #region//短信记录
        /// <summary>
        /// 短信历史
        /// </summary>
        /// <param name="linkmanID"></param>
        /// <param name="phoneNumber"></param>
        /// <param name="linkmanName"></param>
        private void loadSmsHist(string linkmanID, string phoneNumber, string linkmanName)
        {
            List<CSmsOutbox> list = new List<CSmsOutbox>();
            try
            {
                if (!string.IsNullOrEmpty(linkmanID) || !string.IsNullOrEmpty(phoneNumber))
                {
                    list = SmsManager.GetSmsOutboxByPhoneNumber(phoneNumber, linkmanID);
                    // The form is given the contact details only when there is a key to search by;
                    // without one it keeps whatever it was given before.
                    m_SmsForm.setInfo(phoneNumber, linkmanID, linkmanName);
                }
            }
            catch (Exception erro)
            {
                Logger.ERROR(erro.StackTrace);
            }
            // Always loaded with the All search type, whether or not the query ran or failed.
            m_SmsForm.LoadData(list, SmsSearchType.All);
        }
        #endregion
    }
}
