/*
 * Runs the contact dialog that edits an existing contact or creates a new one, optionally
 * prefilled from a yellow-page entry. The static OpenWindow overloads keep at most one dialog per
 * key in InstanceStoreDic and show it owned by the main window. On Load, initData builds four
 * pages in panelMain that all share the same Linkman object, then takes snapshots of the contact
 * and its selected groups. The page list on the left brings one page to the front. btnSave_Click
 * validates, writes the contact only if it differs from the snapshot, writes the groups, notifies
 * callers and closes, and FormClosing removes the dialog's registry entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using RalreRio;
using ElraTra.Common.UI;
using ElraTra.Common.Tools;
using TemplateForm;

using NSuite.YellowPage;
using NSuite.LinkmanManage;
using NSuite.ContactEdit.Control;
using NSuite.ContactEdit.Control.PhoneInformation;

namespace NSuite.ContactEdit
{
    public  partial class EditContactEx : ViewForOneStateBase
    {
        #region 编辑联系人form属性

         /// <summary>
         /// Callback handed in by OpenWindow and replaced when the same dialog is opened again. It
         /// is called with the saved contact only when the tree model is off.
         /// </summary>
         private LinkmanEventHandler _t = null;
         /// <summary>
         /// Called with this form and m_SourceTag after a save that wrote the contact fields.
         /// </summary>
         private  DataChangedHandler _tPopup = null;
         /// <summary>
         /// Holds every group and the selected groups for the contact. The tag page edits its
         /// SelectTags, which the save compares with m_TagItem_old.
         /// </summary>
         TagInformationManager m_TagInformationManager = null;

        /// <summary>
        /// The four pages are all docked Fill in panelMain; only the one brought to the front is
        /// visible.
        /// </summary>
        private BasicInformation m_PersonForm;
        private WorkInformation m_WorkForm;
        private PhoneInfo m_PhoneForm;
        private TagInformation m_TagForm;

        /// <summary>
        /// One instance shared by every page, so an edit made on any page ends up in the object
        /// that the save reads.
        /// </summary>
        private Linkman m_LinkmanInfo;
        /// <summary>
        /// Clone taken at the end of initData; the save compares against it with Equals to decide
        /// whether to write the contact.
        /// </summary>
        private Linkman m_LinkmanInfo_Old;

        /// <summary>
        /// Copy of the selected groups at load time, used as the baseline for detecting group
        /// changes.
        /// </summary>
        private List<TagItem> m_TagItem_old;

        /// <summary>
        /// Set only by the two-argument edit constructor and passed back unchanged to _tPopup.
        /// </summary>
        private object m_SourceTag;
        public OperateType m_OperateType;
      
        private EditSelectType m_SelectItem = EditSelectType.Home;
     
        /// <summary>
        /// Groups the caller wants preselected. It starts empty, so the edit constructors keep the
        /// stored groups; when it is non-empty, initData replaces the manager's selection with it.
        /// </summary>
        private   List<TagItem> m_SelectTag = new List<TagItem>();
        private   string m_ContanctID = string.Empty;

        #endregion

        #region EditContact构造函数

        /// <summary>
        /// Edit mode. Pages are built only when Load runs, which is why the Load handler is
        /// attached here.
        /// </summary>
        private EditContactEx(string contactId)
        {
            InitializeComponent();

            this.Renderer = new ProfessionalRender(new ColorTableForNSuite());

            m_OperateType = OperateType.Edit;
            this.Text = "编辑联系人";

            this.Load += new System.EventHandler(EditContact_Load);
            m_ContanctID = contactId;
        }

       /// <summary>
       /// Same as the first edit constructor, plus the tag that is returned through _tPopup.
       /// </summary>
       private EditContactEx(string contactId,object tag)
        {
            InitializeComponent();

            this.Renderer = new ProfessionalRender(new ColorTableForNSuite());

            m_OperateType = OperateType.Edit;
            this.Text = "编辑联系人";

            this.Load += new System.EventHandler(EditContact_Load);
            m_ContanctID = contactId;
            m_SourceTag = tag;
          
        }

       /// <summary>
       /// Add mode. Selecting item 0 here runs listBoxEx3_SelectedIndexChanged before any page
       /// exists, so it finds nothing to show; the Load handler selects the item again once the
       /// pages are built.
       /// </summary>
       private EditContactEx(string contactId, List<TagItem> defaultTag)
        {
            InitializeComponent();

            this.Renderer = new ProfessionalRender(new ColorTableForNSuite());

            m_OperateType = OperateType.Add;
            this.Text = "新建联系人";

            this.Load += new System.EventHandler(EditContact_Load);
            m_ContanctID = contactId;
            m_SelectTag = defaultTag;

            this.listBoxEx3.SelectedItem = listBoxEx3.Items[0];
        }

       private YellowPageInfo _yellowPageInfo = null;

       /// <summary>
       /// Add mode prefilled from a yellow-page entry; it uses EditContact2_Load, which passes the
       /// entry on to initData.
       /// </summary>
       private EditContactEx(string contactId, List<TagItem> defaultTag, YellowPageInfo yellowPageInfo)
       {
           InitializeComponent();

           this.Renderer = new ProfessionalRender(new ColorTableForNSuite());

           m_OperateType = OperateType.Add;
           this.Text = "新建联系人";

           this.Load += new System.EventHandler(EditContact2_Load);
           m_ContanctID = contactId;
           m_SelectTag = defaultTag;
           _yellowPageInfo = yellowPageInfo;

           this.listBoxEx3.SelectedItem = listBoxEx3.Items[0];
       }
        #endregion
        #region MyRegion

       /// <summary>
       /// Keeps one edit dialog per contactId. If one is already open, it swaps in the new
       /// callback, brings that dialog forward and returns null, so a caller gets a form only when
       /// a new one was created.
       /// </summary>
       public static EditContactEx OpenWindow(string contactId, LinkmanEventHandler t)
       {
           if (InstanceStoreDic.ContainsKey(contactId))
           {
               EditContactEx form = InstanceStoreDic[contactId] as EditContactEx;
               if (form != null)
               {
                   form._t = t;
                   form.BringToFront();
               }
               return null;
           }
           else
           {
               EditContactEx form = new EditContactEx(contactId);
               InstanceStoreDic.Add(contactId, form);

               form._t = t;
               form.Show(NSuiteFormEx.GetInstance());
               return form;
           } 

       }

       /// <summary>
       /// Uses the same per-contact registry as the overload above, but stores the popup callback
       /// and returns nothing.
       /// </summary>
       public static void OpenWindow(string contactId, object tag, DataChangedHandler t)
       {
           if (InstanceStoreDic.ContainsKey(contactId))
           {
               EditContactEx form = InstanceStoreDic[contactId] as EditContactEx;
               if (form != null)
               {
                   form._tPopup = t;
                   form.BringToFront();
               }
           }
           else
           {
               EditContactEx form = new EditContactEx(contactId,tag);
               InstanceStoreDic.Add(contactId,form);

               form._tPopup = t;
               form.Show(NSuiteFormEx.GetInstance());
           }
       }

       /// <summary>
       /// Every new-contact dialog shares the key m_OperateStr, so only one can be open at a time.
       /// A second call brings it forward, keeps its original default groups and only replaces the
       /// callback.
       /// </summary>
       public static void OpenWindow(string contactId, List<TagItem> defaultTag,LinkmanEventHandler t)
       {
           if (InstanceStoreDic.ContainsKey(m_OperateStr))
           {
               EditContactEx form = InstanceStoreDic[m_OperateStr] as EditContactEx;
               if (form != null)
               {
                   form._t = t;
                   form.BringToFront();
               }
           }
           else
           {
               EditContactEx form = new EditContactEx(contactId, defaultTag);
               InstanceStoreDic.Add(m_OperateStr, form);

               form._t = t;
               form.Show(NSuiteFormEx.GetInstance());
           }
       }

       /// <summary>
       /// Same shared key as the overload above. While a new-contact dialog is open, the
       /// yellowPageInfo passed here is not used.
       /// </summary>
       public static void OpenWindow(string cantactID, List<TagItem> defaultTag, LinkmanEventHandler t, YellowPageInfo yellowPageInfo)
       {
           if (InstanceStoreDic.ContainsKey(m_OperateStr))
           {
               EditContactEx form = InstanceStoreDic[m_OperateStr] as EditContactEx;
               if (form != null)
               {
                   form._t = t;
                   form.BringToFront();
               }
           }
           else
           {
               EditContactEx form = new EditContactEx(cantactID, defaultTag,yellowPageInfo);
               InstanceStoreDic.Add(m_OperateStr, form);

               form._t = t;
               form.Show(NSuiteFormEx.GetInstance());
           }
       }
        #endregion
        #region 装载初始化数据

        private void EditContact_Load(object sender, EventArgs e)
        {
            // Centres the dialog in the primary screen's working area. For example, a working area
            // 1920 wide and a form 704 wide give x = (1920 − 704) / 2 = 608.
            this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
            // Builds the pages, then selects item 0 so the personal page ends up in front.
            initData(m_ContanctID);
            ///默认选中个人信息
            this.listBoxEx3.SelectedItem = listBoxEx3.Items[0];
        }

        private void EditContact2_Load(object sender, EventArgs e)
        {
            this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
            initData(m_ContanctID,_yellowPageInfo);
            ///默认选中个人信息
            this.listBoxEx3.SelectedItem = listBoxEx3.Items[0];
        }
        /// <summary>
        /// Loads the contact and its groups by ID, wires the four pages to the shared contact,
        /// applies any preset groups, then takes the snapshots. Any exception is only logged, and
        /// the dialog stays open with whatever pages were added before the failure.
        /// </summary>
        private void initData(string contactID)
        {
            try
            {

                m_LinkmanInfo = LinkmanManager.GetLinkmanInfoByID(contactID);
                m_TagInformationManager = LinkmanManager.GetContactTags(contactID);

                // The hidden header label tracks the name; PersonForm_NameChanged keeps it up to
                // date afterwards.
                this.lblcontactInfo.Text = m_LinkmanInfo.Name;

                m_PersonForm = new BasicInformation();
                m_PersonForm.LinkmanInfo = m_LinkmanInfo;
                m_PersonForm.NameChanged += PersonForm_NameChanged;
                m_PersonForm.Dock = DockStyle.Fill;
                this.panelMain.Controls.Add(m_PersonForm);
                m_PersonForm.Parent = this.panelMain;

                m_WorkForm = new WorkInformation();
                m_WorkForm.LinkmanInfo = m_LinkmanInfo;
                m_WorkForm.Dock = DockStyle.Fill;
                this.panelMain.Controls.Add(m_WorkForm);
                m_WorkForm.Parent = this.panelMain;

                m_PhoneForm = new PhoneInfo();
                m_PhoneForm.LinkmanInfo = m_LinkmanInfo;
                m_PhoneForm.Dock = DockStyle.Fill;
                this.panelMain.Controls.Add(m_PhoneForm);
                m_PhoneForm.Parent = this.panelMain;


                m_TagForm = new TagInformation();
                // Preset groups replace the stored selection only when at least one was given.
                if (m_SelectTag.Count != 0)
                    m_TagInformationManager.SelectTags = m_SelectTag;
                m_TagForm.TagInfo = m_TagInformationManager;
                m_TagForm.Dock = DockStyle.Fill;
                this.panelMain.Controls.Add(m_TagForm);
                m_TagForm.Parent = this.panelMain;
               
                m_PersonForm.Focus();

                // The snapshots are taken last, after the preset groups are applied, so they form
                // part of the baseline.
                m_LinkmanInfo_Old = m_LinkmanInfo.Clone();
                m_TagItem_old = new List<TagItem>();
                m_TagItem_old.AddRange(m_TagInformationManager.SelectTags);
            }
            catch (Exception err)
            {
                CommonLogger.Logger.ERROR("EditContactEx", "initData", err.ToString(), "");
            }

        }

        /// <summary>
        /// Yellow-page variant of initData: it also chooses the picture by gender and overwrites
        /// name, address and one phone field from _yellowPageInfo before the pages read the
        /// contact.
        /// </summary>
        private void initData(string contactID,YellowPageInfo yellowPageInfo)
        {
            try
            {

                m_LinkmanInfo = LinkmanManager.GetLinkmanInfoByID(contactID);
                m_TagInformationManager = LinkmanManager.GetContactTags(contactID);

                try
                {
                    // Male and Female both show Contact_IsExist and any other value shows
                    // Contact_NoExist. An exception here is logged and falls back to
                    // Contact_NoExist without stopping the load.
                    if (m_LinkmanInfo.Gender == Gender.Male)
                    {
                        this.contactImage.Image = global::NSuite.Properties.Resources.Contact_IsExist;
                    }
                    else if (m_LinkmanInfo.Gender == Gender.Female)
                    {
                        this.contactImage.Image = global::NSuite.Properties.Resources.Contact_IsExist;
                    }
                    else
                    {
                        this.contactImage.Image = global::NSuite.Properties.Resources.Contact_NoExist;
                    }
                    
                }
                catch (Exception err)
                {
                    CommonLogger.Logger.ERROR("EditContactEx", "initData", err.ToString(), "");
                    this.contactImage.Image = global::NSuite.Properties.Resources.Contact_NoExist;
				}

                // Set before Name is overwritten below, so the label shows the loaded name until
                // NameChanged fires.
                this.lblcontactInfo.Text = m_LinkmanInfo.Name;
                // An 11-character number whose first character is '1' goes to MobilePhone.
                // Anything else goes to TelePhone, for example a 10-character number or one
                // starting with '0'.
                if (_yellowPageInfo.Tel.Length == 11 && _yellowPageInfo.Tel[0] == '1')
                    m_LinkmanInfo.MobilePhone = _yellowPageInfo.Tel;
                else
                    m_LinkmanInfo.TelePhone = _yellowPageInfo.Tel;
                m_LinkmanInfo.Name = _yellowPageInfo.Cust_name;
                m_LinkmanInfo.HomeAddress = _yellowPageInfo.Cust_addr;
                m_PersonForm = new BasicInformation();
                m_PersonForm.LinkmanInfo = m_LinkmanInfo;
                m_PersonForm.NameChanged += PersonForm_NameChanged;
                m_PersonForm.Dock = DockStyle.Fill;
                this.panelMain.Controls.Add(m_PersonForm);
                m_PersonForm.Parent = this.panelMain;

                m_WorkForm = new WorkInformation();
                m_WorkForm.LinkmanInfo = m_LinkmanInfo;
                m_WorkForm.Dock = DockStyle.Fill;
                this.panelMain.Controls.Add(m_WorkForm);
                m_WorkForm.Parent = this.panelMain;

                m_PhoneForm = new PhoneInfo();
                m_PhoneForm.LinkmanInfo = m_LinkmanInfo;
                m_PhoneForm.Dock = DockStyle.Fill;
                this.panelMain.Controls.Add(m_PhoneForm);
                m_PhoneForm.Parent = this.panelMain;


                m_TagForm = new TagInformation();
                if (m_SelectTag.Count != 0)
                    m_TagInformationManager.SelectTags = m_SelectTag;
                m_TagForm.TagInfo = m_TagInformationManager;
                m_TagForm.Dock = DockStyle.Fill;
                this.panelMain.Controls.Add(m_TagForm);
                m_TagForm.Parent = this.panelMain;

                m_PersonForm.Focus();

                // Taken after the prefill, so the yellow-page values count as unchanged.
                m_LinkmanInfo_Old = m_LinkmanInfo.Clone();
                m_TagItem_old = new List<TagItem>();
                m_TagItem_old.AddRange(m_TagInformationManager.SelectTags);
            }
            catch (Exception err)
            {
                CommonLogger.Logger.ERROR("EditContactEx", "initData", err.ToString(), "");
            }

        }
      

        /// <summary>
        /// Raised by the personal page whenever the name is edited.
        /// </summary>
        void PersonForm_NameChanged(object sender, string strName)
        {
            this.lblcontactInfo.Text = strName;
        }

        /// <summary>
        /// Static, so a subscriber is told about saves from every dialog. When the contact fields
        /// were unchanged, it receives the blank Linkman created in btnSave_Click rather than the
        /// edited contact.
        /// </summary>
        public static event UpTBoundInfo OnUpTBoundInfo;
        public delegate void UpTBoundInfo(Linkman linkMan);

        /// <summary>
        /// 用来区别添加一个联系人还是编辑一个联系人
        /// </summary>
        private static string m_OperateStr = "newlinkman";

        /// <summary>
        /// Maps a contact ID, or m_OperateStr for new contacts, to the open dialog;
        /// EditContact_FormClosing removes the entry.
        /// </summary>
        private static Dictionary<string, EditContactEx> InstanceStoreDic = new Dictionary<string, EditContactEx>();

        /// <summary>
        /// 操作联系人类型(编辑，添加)
        /// </summary>
        public enum OperateType
        {
            Edit,
            Add,
        }
        #endregion
        
        /// <summary>
        /// Checks the member ID, then the page validation flags, then saves the contact fields if
        /// they changed, then the groups, then notifies listeners.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Runs first so that a duplicate member ID is reported in lblErrorTip.
            if (!ValidateMemberID(m_LinkmanInfo.MemberID))
            {
                return;
            }

            // These flags come from the pages. If any is false the save stops here and this method
            // shows no message.
            if (!m_PersonForm.bValidate||!m_PhoneForm.bValidate||!this.m_PersonForm.bValidatefirstphone||!m_PersonForm.bValidatehomephone||!m_PersonForm.bValidatepersonim||!m_PersonForm.bValidateIDNumber) return;

            bool saved = false;
            try
            {
                Linkman newContact = new Linkman();

                // Writes when the contact has no ID yet (a new contact) or when it no longer
                // Equals the snapshot.
                if(string.IsNullOrEmpty(m_LinkmanInfo.ID) ||(!m_LinkmanInfo.Equals(m_LinkmanInfo_Old)))
                {
                    newContact = LinkmanManager.UpdateLinkman(m_LinkmanInfo.ID, m_LinkmanInfo.Name,
                                                              m_LinkmanInfo.IDNumber, m_LinkmanInfo.Gender,
                                                              m_LinkmanInfo.Birthday, m_LinkmanInfo.Company,
                                                              m_LinkmanInfo.Department, m_LinkmanInfo.Duty,
                                                              m_LinkmanInfo.MemberID, m_LinkmanInfo.MemberLevelID,
                                                              m_LinkmanInfo.MobilePhone, m_LinkmanInfo.TelePhone,
                                                              m_LinkmanInfo.OtherPhone, m_LinkmanInfo.BusinessFax,
                                                              m_LinkmanInfo.OtherFax, m_LinkmanInfo.Note,
                                                              m_LinkmanInfo.HomeAddress, m_LinkmanInfo.CompanyAddress,
                                                              m_LinkmanInfo.address2, m_LinkmanInfo.address3,
                                                              m_LinkmanInfo.PersionalEmail, m_LinkmanInfo.CompanyEmail,
                                                              m_LinkmanInfo.IM, m_LinkmanInfo.PersonalSite);
                    // Writes the returned ID back so the group update and the closing handler use
                    // the stored contact's ID.
                    m_LinkmanInfo.ID = newContact.ID;


                    // In tree mode the navigation node is updated directly; otherwise the caller's
                    // callback is notified.
                    if (pmSys.bTreeModelType)
                        NavigationConatact.Instance.UpdateContactNode(m_LinkmanInfo);
                    else
                    {
                        if (_t != null)
                            _t(m_LinkmanInfo);
                    }
                    if (_tPopup != null)
                        _tPopup(this, m_SourceTag);
                }
               
                //处理标签的修改

                // A new contact's groups are always written: the groups preset by the caller are
                // part of the baseline, so they would otherwise count as unchanged.
                if (m_OperateType == OperateType.Add || SelectedTagChanged(m_TagInformationManager.SelectTags, m_TagItem_old))
                {

                    // Each group whose ID is in the selection is marked Selected; the others keep
                    // their current flag, and the whole list is sent.
                    List<TagItem> AllTags = m_TagInformationManager.AllTags;

                    foreach (TagItem item in AllTags)
                    {
                        if (bContainsSelect(m_TagInformationManager.SelectTags, item))
                            item.Selected = true;
                    }
                    LinkmanManager.UpdateLinkmanTagItem(m_LinkmanInfo.ID, AllTags);
                    // The contact list was refreshed above, before the groups were written: the
                    // selected group is loaded again.
                    NavigationConatact.Instance.ChangeSelect();
                }
                if (OnUpTBoundInfo != null)
                    OnUpTBoundInfo(newContact);
                saved = true;
            }
            catch (Exception err)
            {
                CommonLogger.Logger.ERROR("EditContactEx", "btnSave_Click".PadRight(30), err.ToString(), "");
            }
            finally
            {
                // The dialog closes only after a successful save; on a failure it is logged and the
                // dialog stays open with the edits. The early returns above also leave it open.
                if (saved)
                    this.Close();
            }
        }


        /// <summary>
        /// Hides the tip first, so a previous error is cleared. A blank member ID passes. A member
        /// ID that already belongs to this same contact also passes; only one owned by a different
        /// contact fails.
        /// </summary>
        private bool ValidateMemberID(string memberID)
        {
            lblErrorTip.Visible = false;
            if (!String.IsNullOrEmpty(memberID))
            {
                string linkmanID = LinkmanManager.GetLinkmanIDByMemberID(memberID);
                if (!String.IsNullOrEmpty(linkmanID) && !linkmanID.Equals(m_LinkmanInfo.ID))
                {
                    lblErrorTip.Text = "已经存在该会员编号，请填写其他会员编号";
                    lblErrorTip.Visible = true;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 判断两组Tag是否不同（不同时返回true）
        /// </summary>
        private bool SelectedTagChanged(List<TagItem> oldTags, List<TagItem> newTags)
        {
            // A missing list on either side counts as changed.
            if (oldTags == null || newTags == null)
                return true;

            // Checks containment in both directions using List.Contains, which relies on TagItem's
            // equality. Counts are ignored, so [A, A] against [A] counts as unchanged.
            foreach (TagItem item in oldTags)
            {
                if (!newTags.Contains(item))
                    return true;
            }

            foreach (TagItem item in newTags)
            {
                if (!oldTags.Contains(item))
                    return true;
            }
            return false;
        }

        private bool CompareTags(List<TagItem> TagsA, List<TagItem> TagsB)
        {
            bool bRes = true;

            if (TagsA.Count != TagsB.Count)
            {
                bRes = false;
                return bRes;
            }

            List<TagItem> lst1;
            List<TagItem> lst2;

            if (TagsA.Count == TagsB.Count)
            {
                lst1 = TagsA;
                lst2 = TagsB;
            }
            else
            {
                lst1 = TagsB;
                lst2 = TagsA;
            }

            foreach (TagItem item1 in lst1)
            {
                if (bContainsSelect(lst2, item1))
                {
                    continue;

                }
                else
                {
                    bRes = false;
                    return bRes;
                }
            }
            return bRes;
        }
        /// <summary>
        /// Matches by ID rather than by reference, scanning the list linearly.
        /// </summary>
        private bool bContainsSelect(List<TagItem> select, TagItem item)
        {
            bool bRes = false;

            foreach (TagItem item1 in select)
            {
                if (item1.ID == item.ID)
                    return true;
            }
            return bRes;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Picks the page by comparing the item's text with four fixed captions; any other text
        /// shows nothing new.
        /// </summary>
        private void listBoxEx3_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ListBoxExItem lbi = (ListBoxExItem)this.listBoxEx3.SelectedItem;
                string ssel = lbi.Text;

                if (ssel.Equals("个人信息"))
                {
                    if (panelMain.Controls.Contains(m_PersonForm))
                    {
                        m_PersonForm.BringToFront();
                        // The shared contact is assigned again before the page is shown, so the
                        // page reflects edits made on other pages.
                        m_PersonForm.LinkmanInfo = m_LinkmanInfo;
                        m_PersonForm.Focus();
                        m_PersonForm.SetFocusControl();
                    }
                }
                else if (ssel.Equals("工作信息"))
                {
                    if (panelMain.Controls.Contains(m_WorkForm))
                    {
                        m_WorkForm.BringToFront();
                        m_WorkForm.Focus();
                        m_WorkForm.LinkmanInfo = m_LinkmanInfo;
                        m_WorkForm.SetFocusControl();
                    }
                }
                else if (ssel.Equals("电话信息"))
                {
                    if (panelMain.Controls.Contains(m_PhoneForm))
                    {
                        m_PhoneForm.BringToFront();
                        m_PhoneForm.LinkmanInfo = m_LinkmanInfo;
                        m_PhoneForm.SetFocusControl();
                    }
                }
                else if (ssel.Equals("分组信息"))
                {
                    // The tag page is not reassigned; it keeps the manager it was given in
                    // initData.
                    if (panelMain.Controls.Contains(m_TagForm))
                    {
                        m_TagForm.BringToFront();
                        m_TagForm.Focus();
                        m_TagForm.SetFocusControl();
                    }
                }
            }
            catch (Exception err)
            {
                // A cleared selection throws when lbi.Text is read, and the exception is only
                // logged.
                CommonLogger.Logger.ERROR(err.StackTrace);
            }
        }

        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                this.OnMouseDown(e);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Only stores and returns m_SelectItem; nothing in this class acts on its value.
        /// </summary>
        public EditSelectType SelectItem
        {
            get
            {
                return m_SelectItem;
            }
            set
            {
                m_SelectItem = value;
            }
        }
        /// <summary>
        /// Frees the registry key so a later OpenWindow creates a new dialog. Add mode removes the
        /// shared m_OperateStr key, and Edit mode removes the key equal to the loaded contact's ID.
        /// </summary>
        private void EditContact_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (m_OperateType == OperateType.Add)
                {
                    if (InstanceStoreDic.ContainsKey(m_OperateStr))
                        InstanceStoreDic.Remove(m_OperateStr);
                }
                if (m_OperateType == OperateType.Edit)
                {
                    if (InstanceStoreDic.ContainsKey(m_LinkmanInfo.ID))
                        InstanceStoreDic.Remove(m_LinkmanInfo.ID);
                }
       
            }
            catch (Exception err)
            {
                CommonLogger.Logger.ERROR(err.StackTrace);
            }
        }
  
    }
}
