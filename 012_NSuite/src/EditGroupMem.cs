/*
 * Shows a dialog for creating or editing a contact group: it lists every contact, lets the user
 * tick members, and saves the group name and memberships through ODBC. Open keeps one window per
 * key in a static table. The key is a fixed tag for the add dialog and the group ID for an edit
 * dialog, and FormClosing removes that key again. The constructor fills the list, pre-selecting
 * current members when editing. The save button validates the name and calls AddNewGroup or
 * UpdateGroup, which write the label row and its contact relation rows, each with SyncStat set to
 * 0.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using RalreRio;
using System.IO.Compression;
using Microsoft.Win32;
using System.Net.Sockets;
using System.Data.Odbc;
using System.Xml.Serialization;
using System.Resources;
using ElraTra.Common.UI;
using Aga.Controls.Tree;
using Aga.Controls.Tree.NodeControls;
using CommonLogger;
namespace NSuite
{
    /// <summary>
    /// 7.0_通讯簿 编辑分组
    /// </summary>
    public class EditGroupMem : ViewForOneStateBase
    {
        /// <summary>
        /// Key in InstanceStoreList for the add window, so only one add dialog can be open at a
        /// time, whatever ID is passed to Open.
        /// </summary>
        private static string NewTag = "newTag";//新创建的 flag
        //记录已打开的新创建的编辑分组界面,返回的是控件对象
        static Hashtable InstanceStoreList = new Hashtable();
        /// <summary>
        /// 修改时的分组ID
        /// </summary>
        string Gid;
        private TemplateForm.FillBorderPanel FillBorderPanelTenantID;
        private TextBox txtgroup;
        private Label lblUserID;
        private ListBoxEx lstC;
        private Label label2;
        private RalreRio.ButtonEx btnCancel;
        private RalreRio.ButtonEx btnSave;
        private Label lblErrorTip;
        /// <summary>
        /// Either "ADD" or "EDIT". It picks the constructor's fill path, the branch btnSave_Click
        /// takes, and which key FormClosing removes.
        /// </summary>
        private string myType = "";
        /// <summary>
        /// Every contact, in the same order as the items added to lstC, so a list index and an
        /// index into this list refer to the same contact.
        /// </summary>
        private List<SimpleContactItem> Alllist = new List<SimpleContactItem>();
        /// <summary>
        /// The group's members as loaded when the window opened; UpdateGroup compares the final
        /// selection against this list to work out what changed.
        /// </summary>
        private List<SimpleContactItem> myList = new List<SimpleContactItem>();
        private IContainer components = null;

        /// <summary>
        /// Private so windows are only created through Open. Both lists are loaded before the mode
        /// check, because either fill method needs them and the edit path also reads the stored
        /// group name for TagID.
        /// </summary>
        private EditGroupMem(string TagID,string Type)
        {
            InitializeComponent();
            this.Renderer = new ElraTra.Common.UI.ProfessionalRender(new ColorTableForNSuite());
            myList = EditContactManager.GetSimpleCardList(TagID);
            Alllist = EditContactManager.GetSimpleAllLinMan("");
            this.VisibleChanged += new EventHandler(EditGroupMem_VisibleChanged);
            this.Gid = TagID;
            myType = Type;
            if (myType == "ADD")
            {
                this.Text = "增加分组";
                FillListDate(Alllist, myList);
                txtgroup.Text = "";
            }
            else if (myType == "EDIT")
            {
                this.Text = "编辑分组";
                FillGroupListDate(Alllist, myList);
                txtgroup.Text = DBQuery.GetGroupNameFromID(TagID);
            }
        }
        /// <summary>
        /// 窗口在屏幕居中显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void EditGroupMem_VisibleChanged(object sender, EventArgs e)
        {
            // Centres on the primary screen's working area each time the form becomes visible. For
            // example, a 1920-wide area and a 300-wide form give x = (1920 - 300) / 2 = 810.
            if (this.Visible)
            {
                this.Location = new System.Drawing.Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2,
                               (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
            }
        }
        /// <summary>
        /// Reuses an already open window for the same key by bringing it to front, or else creates
        /// one, shows it owned by the main NSuite form and records it. Types other than "ADD" and
        /// "EDIT" do nothing.
        /// </summary>
        public static void Open(string Id, string Type)
        {
            
            EditGroupMem win;
            if (Type == "ADD")
            {
                
                if (InstanceStoreList.Contains(NewTag))
                {
                    win = (EditGroupMem)InstanceStoreList[NewTag];
                    if (win != null)
                        win.BringToFront();
                }
                else
                {
                    win = new EditGroupMem(Id,Type);
                    win.Show(NSuiteFormEx.GetInstance());
                    InstanceStoreList.Add(NewTag, win);
                }
            }
            else if (Type == "EDIT")
            {
            
                // Edit windows are keyed by group ID, so editing two different groups opens two
                // windows, while reopening the same group reuses the existing one.
                if (InstanceStoreList.Contains(Id))
                {
                    win = (EditGroupMem)InstanceStoreList[Id];
                    if (win != null)
                        win.BringToFront();
                }
                else
                {
                    win = new EditGroupMem(Id, Type);
                    win.Show(NSuiteFormEx.GetInstance());
                    InstanceStoreList.Add(Id, win);
                }
            }
        }
        //填充联系人列表框，显示所有联系人
        private void FillListDate(List<SimpleContactItem> AllList, List<SimpleContactItem> myList)
        {
            ListBoxExItem _listBoxExItem;
            SimpleContactItem _linkMan;
            for (int i = 0; i < AllList.Count; i++)
            {
                _listBoxExItem = new ListBoxExItem();
                _linkMan = AllList[i];
                _listBoxExItem.Tag = _linkMan;
                _listBoxExItem.Text = _linkMan.Name;
                _listBoxExItem.Image = Properties.Resources.Mail_24;
                lstC.Items.Add(_listBoxExItem);
            }
        }
        /// <summary>
        /// 填充联系人列表框，并选中该组的成员
        /// </summary>
        private void FillGroupListDate(List<SimpleContactItem> AllList, List<SimpleContactItem> myList)
        {
            ListBoxExItem _listBoxExItem;
            SimpleContactItem _linkMan;
            for (int i = 0; i < AllList.Count; i++)
            {
                _listBoxExItem = new ListBoxExItem();
                _linkMan = AllList[i];
                _listBoxExItem.Tag = _linkMan;
                _listBoxExItem.Text = _linkMan.Name;
                _listBoxExItem.Image = Properties.Resources.Mail_24;
                lstC.Items.Add(_listBoxExItem);
                // Runs right after item i is added, so i is that contact's index in lstC; this
                // holds only because lstC starts empty and items are added in AllList order.
                if (JudgeIsGMember(myList, _linkMan.Id))
                {
                    lstC.SetSelected(i, true);
                }
            }
        }
        /// <summary>
        /// 判断该联系人是否为组的成员
        /// </summary>
        /// <param name="ht"></param>
        /// <param name="Id"></param>
        /// <returns></returns>
        private bool JudgeIsGMember(List<SimpleContactItem> ht, string Id)
        {
            // Scans the whole list without stopping at the first match. An empty list gives false.
            bool flag = false;
            SimpleContactItem _linkMan;
            for (int i = 0; i < ht.Count; i++)
            {
                _linkMan = (SimpleContactItem)ht[i];
                if (_linkMan.Id == Id)
                {
                    flag = true;
                }
            }
            return flag;
        }
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the value stays inside a quoted SQL string literal;
            // null becomes an empty string.
            return value == null ? string.Empty : value.Replace("'", "''");
        }
        /// <summary>
        /// 修改分组
        /// </summary>
        public void UpdateGroup()
        {
            // Saves in three steps: rename the label, soft-delete members that were deselected,
            // then revive or insert members that were newly selected. Finally it closes the form.
            string gname = txtgroup.Text.ToString();
            ListBoxExItem _listBoxExItem;
            SimpleContactItem _linkMan;
                //修改分组的名称
                my_odbc odbc = new my_odbc(pmSys.Connectstring);

                // The name and SyncStat are written only when a label row with this ID exists and
                // is not marked deleted.
                int _ok = odbc.my_odbc_find("select * from T_Label where ID='" + EscapeSql(Gid) + "' and IsDeleted=0");
                Logger.DEBUG("EditGroupMem", "UpdateGroup", "ID=" + Gid, "更新标签");
                if (_ok > 0)
                {
                    odbc.my_odbc_set_new();
                    odbc.my_odbc_set("Name", gname);
                    odbc.my_odbc_set("SyncStat", 0);
                    odbc.my_odbc_update("T_Label", "ID='" + EscapeSql(Gid) + "'");
                    odbc.my_odbc_disconnect();
                }
                //修改组中的成员
                List<string> lst2 = new List<string>();
                List<string> lst4 = new List<string>();
                my_odbc odbc2 = new my_odbc(pmSys.Connectstring);

                for (int i = 0; i < lstC.SelectedItems.Count; i++)
                {
                    _listBoxExItem = (ListBoxExItem)lstC.SelectedItems[i];
                    _linkMan = (SimpleContactItem)_listBoxExItem.Tag;
                    lst4.Add(_linkMan.Id);
                }
                for (int i = 0; i < myList.Count; i++)
                {
                    lst2.Add(myList[i].Id);
                }
                List<string> lst7 = new List<string>();
                List<string> lst8 = new List<string>();
                // lst8 collects contacts selected now but not in the original member list; the
                // next loop puts originally present but now deselected ones into lst7. Example:
                // original {A, B}, selected {B, C} gives lst7 = {A} and lst8 = {C}. B is left
                // untouched.
                for (int i = 0; i < lst4.Count; i++)
                {

                    if (!lst2.Contains(lst4[i]))
                    {
                        lst8.Add(lst4[i]);
                    }
                }
                for (int i = 0; i < lst2.Count; i++)
                {

                    if (!lst4.Contains(lst2[i]))
                    {
                        lst7.Add(lst2[i]);
                    }
                }

                for (int i = 0; i < lst7.Count; i++)
                {
                    // Removal is a soft delete: the relation row stays with IsDeleted=1, and
                    // SyncStat=0 marks it as changed.
                    odbc2.my_odbc_do("update T_labelLinkManRelation set IsDeleted=1,SyncStat=0 where LabelID='" + EscapeSql(Gid) + "' and RelatedID='" + EscapeSql(lst7[i].ToString()) + "'");
                }
                for (int i = 0; i < lst8.Count; i++)
                {
                    // This search has no IsDeleted filter, so a row soft-deleted earlier is found
                    // and revived by clearing IsDeleted. Only when no row exists at all is a new
                    // one inserted, which avoids duplicate relation rows.
                    int oks = odbc2.my_odbc_find("select * from T_LabelLinkmanRelation where  LabelID='" + EscapeSql(Gid) + "' and RelatedID='" + EscapeSql(lst8[i].ToString()) + "' ");
                    if (oks > 0)
                    {
                        odbc2.my_odbc_set_new();
                        odbc2.my_odbc_set("IsDeleted",0);
                        odbc2.my_odbc_set("SyncStat", 0);
                        odbc2.my_odbc_update("T_LabelLinkmanRelation", "LabelID='" + EscapeSql(Gid) + "' and RelatedID='" + EscapeSql(lst8[i].ToString()) + "'");
                    }
                    else
                    {
                        odbc2.my_odbc_set_new();
                        odbc2.my_odbc_set("LabelID", Gid);
                        odbc2.my_odbc_set("RelatedID", lst8[i].ToString());
                        odbc2.my_odbc_set("SyncStat", 0);
                        odbc2.my_odbc_addnew("T_LabelLinkmanRelation");
                    }

                }
                odbc2.my_odbc_disconnect();
                Logger.InfoLog("EditGroupMem.cs", "UpdateGroup()", "Name=" + gname + "ID=" + Gid, "更新标签");
                this.Close();
        }

        /// <summary>
        /// 新增分组
        /// </summary>
        public string AddNewGroup()
        {
            string gid = string.Empty;
            string gname;
            ListBoxExItem _listBoxExItem;
            SimpleContactItem _linkMan;
            ArrayList _array = new ArrayList();

                gname = txtgroup.Text.ToString();
                gid = Functions.GetUniqueKey();
                Logger.DEBUG("EditGroupMem", "AddNewGroup", "ID=" + gid, "增加标签");
                //新增分组
                my_odbc odbc = new my_odbc(pmSys.Connectstring);

                odbc.my_odbc_set_new();
                odbc.my_odbc_set("ID", gid);
                odbc.my_odbc_set("Name", gname);
                odbc.my_odbc_set("State", "1");
                odbc.my_odbc_set("visible", "1");
                odbc.my_odbc_set("LabelType", "1");
                odbc.my_odbc_set("HostType", "1");
                odbc.my_odbc_set("SyncStat", 0);
                odbc.my_odbc_addnew("T_Label");
                odbc.my_odbc_disconnect();


                //组和联系人关系
                my_odbc odbc2 = new my_odbc(pmSys.Connectstring);
                for (int i = 0; i < lstC.SelectedItems.Count; i++)
                {
                    _listBoxExItem = (ListBoxExItem)lstC.SelectedItems[i];
                    _linkMan = (SimpleContactItem)_listBoxExItem.Tag;
                    _array.Add(_linkMan);

                    odbc2.my_odbc_set_new();
                    odbc2.my_odbc_set("LabelID", gid);
                    odbc2.my_odbc_set("RelatedID", _linkMan.Id);
                    odbc2.my_odbc_set("SyncStat", 0);
                    odbc2.my_odbc_addnew("T_LabelLinkmanRelation");
                }
                odbc2.my_odbc_disconnect();
                this.Close();
                Logger.InfoLog("EditGroupMem.cs", "AddNewGroup()", "Name=" + gname + "ID=" + gid, "增加标签");
                return gid;
        }

        /// <summary>
        /// 保存按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string groupID = string.Empty;
            // The name checks use the trimmed text, but AddNewGroup and UpdateGroup read
            // txtgroup.Text as typed.
            string str = txtgroup.Text.Trim();
            string GroupName = string.Empty;
            GroupName = txtgroup.Text.ToString();
            if (GroupName.Trim() == "")
            {

                lblErrorTip.Visible = true;
                lblErrorTip.Text = "您的分组必须有一个名称。";
                FillBorderPanelTenantID.InBoardBorderColor = Color.Red;
            }
            else
            {
                if (myType == "ADD")
                {
                    // An empty group ID is passed when adding, since there is no existing label
                    // yet; when editing, Gid is passed along with the name.
                    if (ValidateGroupName("",str))
                    {
                        lblErrorTip.Visible = true;
                        lblErrorTip.Text = "您通讯薄中的其他标签已经使用此名称了。";
                        FillBorderPanelTenantID.InBoardBorderColor = Color.Red;
                    }
                    else
                    {
                        groupID = AddNewGroup();
                        // The navigation tree gets the new node only when AddNewGroup returned an
                        // ID.
                        if (!String.IsNullOrEmpty(groupID))
                            NavigationConatact.Instance.AddNewTag(groupID);
                    }
                }
                else if (myType == "EDIT")
                {
                    if (ValidateGroupName(Gid, str))
                    {
                        lblErrorTip.Visible = true;
                        lblErrorTip.Text = "您通讯薄中的其他分组已经使用此名称了。";
                        FillBorderPanelTenantID.InBoardBorderColor = Color.Red;
                    }
                    else
                    {
                        UpdateGroup();
                        NavigationConatact.Instance.UpdateTagNode();
                    }
                }
            }
        }
        /// <summary>
        /// 判断修改后的分组名称,是否存在
        /// </summary>
        /// <param name="gid"></param>
        /// <param name="gname"></param>
        /// <returns></returns>
        private bool ValidateGroupName(string gid,string gname)
        {
            bool flag = false;
            if (!EditContactManager.ValidateLabelName(gid,gname)
                &&gname!="所有联系人"&&gname!="最近通话联系人"
                &&gname!="最近修改联系人"&&gname!="未分组联系人")
            {
                flag = false;
            }
            else
                flag = true;
            return flag;
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                OnMouseDown(e);
            }
            catch
            {

            }
        }

        private void lstC_SelectedIndexChanged(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Each check also tests myType, so an add window never removes an edit window's entry, or
        /// the reverse. After removal, the next Open for that key builds a new window.
        /// </summary>
        private void EditGroupMem_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (InstanceStoreList.Contains(Gid) && myType == "EDIT")
                InstanceStoreList.Remove(Gid);
            if (InstanceStoreList.Contains(NewTag) && myType == "ADD")
                InstanceStoreList.Remove(NewTag);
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
        /// Layout setup. The group name text box is limited to 16 characters. The contact list uses
        /// MultiSimple selection, so each click toggles one contact, and the selected items are
        /// what the save methods read as members. Enter triggers save and Escape triggers cancel.
        /// The error tip starts hidden until btnSave_Click shows it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditGroupMem));
            this.FillBorderPanelTenantID = new TemplateForm.FillBorderPanel();
            this.txtgroup = new System.Windows.Forms.TextBox();
            this.lblUserID = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new RalreRio.ButtonEx();
            this.btnSave = new RalreRio.ButtonEx();
            this.lblErrorTip = new System.Windows.Forms.Label();
            this.lstC = new ListBoxEx();
            this.FillBorderPanelTenantID.SuspendLayout();
            this.SuspendLayout();
            // 
            // FillBorderPanelTenantID
            // 
            this.FillBorderPanelTenantID.BackColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelTenantID.Controls.Add(this.txtgroup);
            this.FillBorderPanelTenantID.InBoardBorderColor = System.Drawing.Color.FromArgb(176, 203, 239);
            this.FillBorderPanelTenantID.InBoardWidth = 1F;
            this.FillBorderPanelTenantID.LinearGradientEndColor = System.Drawing.Color.FromArgb(169, 233, 248);
            this.FillBorderPanelTenantID.LinearGradientStartColor = System.Drawing.Color.FromArgb(169, 233, 248);
            this.FillBorderPanelTenantID.Location = new System.Drawing.Point(17, 76);
            this.FillBorderPanelTenantID.Name = "FillBorderPanelTenantID";
            this.FillBorderPanelTenantID.OutBoardBorderColor = System.Drawing.Color.FromArgb(216, 232, 240);
            this.FillBorderPanelTenantID.OutBoardWidth = 1F;
            this.FillBorderPanelTenantID.Radius = 16;
            this.FillBorderPanelTenantID.Size = new System.Drawing.Size(261, 31);
            this.FillBorderPanelTenantID.TabIndex = 22;
            // 
            // txtgroup
            // 
            this.txtgroup.BackColor = System.Drawing.Color.FromArgb(231, 240, 249);
            this.txtgroup.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtgroup.Font = new System.Drawing.Font("宋体", 9F);
            this.txtgroup.ForeColor = System.Drawing.Color.Black;
            this.txtgroup.Location = new System.Drawing.Point(8, 9);
            this.txtgroup.MaxLength = 16;
            this.txtgroup.Name = "txtgroup";
            this.txtgroup.Size = new System.Drawing.Size(244, 14);
            this.txtgroup.TabIndex = 0;
            // 
            // lblUserID
            // 
            this.lblUserID.AutoSize = true;
            this.lblUserID.BackColor = System.Drawing.Color.Transparent;
            this.lblUserID.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUserID.Location = new System.Drawing.Point(17, 56);
            this.lblUserID.Name = "lblUserID";
            this.lblUserID.Size = new System.Drawing.Size(83, 12);
            this.lblUserID.TabIndex = 26;
            this.lblUserID.Text = "输入分组名称:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(16, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(167, 12);
            this.label2.TabIndex = 27;
            this.label2.Text = "选择要添加到该分组的联系人:";
            // 
            // btnCancel
            // 
            this.btnCancel.BaseColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F);
            this.btnCancel.ImageWidth = 16;
            this.btnCancel.Location = new System.Drawing.Point(165, 415);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 24);
            this.btnCancel.TabIndex = 79;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BaseColor = System.Drawing.Color.FromArgb(118, 226, 243);
            this.btnSave.Font = new System.Drawing.Font("宋体", 9F);
            this.btnSave.ImageWidth = 16;
            this.btnSave.Location = new System.Drawing.Point(59, 415);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(65, 24);
            this.btnSave.TabIndex = 81;
            this.btnSave.Text = "确定";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblErrorTip
            // 
            this.lblErrorTip.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.lblErrorTip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblErrorTip.ForeColor = System.Drawing.Color.Black;
            this.lblErrorTip.Image = Properties.Resources.Warning_16;
            this.lblErrorTip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblErrorTip.Location = new System.Drawing.Point(3, 29);
            this.lblErrorTip.Name = "lblErrorTip";
            this.lblErrorTip.Size = new System.Drawing.Size(285, 15);
            this.lblErrorTip.TabIndex = 82;
            this.lblErrorTip.Text = "您通讯薄中的其他分组已经使用此名称了。";
            this.lblErrorTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErrorTip.Visible = false;
            // 
            // lstC
            // 
            this.lstC.BorderColor = System.Drawing.SystemColors.Window;
            this.lstC.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lstC.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lstC.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lstC.FormattingEnabled = true;
            this.lstC.IsAutoWordEllipsis = true;
            this.lstC.ItemHeight = 24;
            this.lstC.Location = new System.Drawing.Point(13, 132);
            this.lstC.Name = "lstC";
            this.lstC.RowBackColor2 = System.Drawing.Color.FromArgb(231, 240, 249);
            this.lstC.SelectedColor = System.Drawing.Color.FromArgb(247, 190, 87);
            this.lstC.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.lstC.Size = new System.Drawing.Size(266, 268);
            this.lstC.TabIndex = 28;
            // 
            // EditGroupMem
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(169, 233, 248);
            this.CancelButton = this.btnCancel;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(289, 450);
            this.Controls.Add(this.lblErrorTip);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lstC);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblUserID);
            this.Controls.Add(this.FillBorderPanelTenantID);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditGroupMem";
            this.Text = "EditGroupMem";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditGroupMem_FormClosing);
            this.FillBorderPanelTenantID.ResumeLayout(false);
            this.FillBorderPanelTenantID.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
