/*
 * Shows a pick list of PhoneWapper entries and hands the one the user double-clicks to the rest of
 * the program. RefreshDefault copies UserData.Instance.PhoneWapperList into m_ItemsAll, and
 * Refresh turns each entry into a ListBoxExItem whose Tag carries the wrapper. A double-click on
 * an entry whose PhoneNumber is non-empty and all digits stores it in
 * UserData.Instance.SpecifyPhoneWapper, raises SpecifyPhoneNumber and closes the form. The
 * FormClosing handler then uses m_IsMouseDoubleClick to decide whether that selection survives.
 * Colors come from BuiltInColorTable once, in the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TemplateForm;
using RalreRio;
using NSuite.User;

namespace NSuite
{
    public class FormPhonesSelect : TemplateForm.Template_Style_Dialog_OneStateForm, ICustomControl
    {
        //所筛选出来的号码集合
        private List<PhoneWapper> m_ItemsAll = null;
        //号码集合
        public List<PhoneWapper> ItemsAll
        {
            set
            {
                try
                {
                    // Only the reference is kept; the list box still shows the old items until
                    // Refresh or RefreshDefault is called.
                    m_ItemsAll = value;
                }
                catch (Exception)
                {
                    ;
                }
            }
            get
            {
                return m_ItemsAll;
            }
        }

        public delegate void SpecifyPhoneNumberEventHandler(object sender, PhoneWapper phoneWapper);
        /// <summary>
        /// Raised only from a valid double-click, before Close, with the same object just stored in
        /// UserData.Instance.SpecifyPhoneWapper.
        /// </summary>
        public event SpecifyPhoneNumberEventHandler SpecifyPhoneNumber;   
    
        //实例
        private static FormPhonesSelect m_Instance = new FormPhonesSelect();
        //实例
        public static FormPhonesSelect Instance
        {
            set { m_Instance = value; }
            get { return m_Instance; }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public FormPhonesSelect()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the panels and list box it recolors;
            // later changes to BuiltInColorTable.ColorTable reach this form only if IniColorTable
            // is called again.
            IniColorTable(BuiltInColorTable.Instance);
            FormClosing += new FormClosingEventHandler(FormPhonesSelect_FormClosing);
            LabelInfo.MouseDown += new MouseEventHandler(LabelInfo_MouseDown);
        }

        private void LabelInfo_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Presses on the title label are passed to the form's own MouseDown handling, with
                // the coordinates in e still relative to the label.
                OnMouseDown(e);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 关闭窗口时的处理过程
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FormPhonesSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close not caused by a successful double-click clears the chosen phone;
            // m_IsMouseDoubleClick is reset on every close.
            if (!m_IsMouseDoubleClick)
                UserData.Instance.SpecifyPhoneWapper = null;
            m_IsMouseDoubleClick = false;
            // User and owner closes are turned into Hide so the shared instance survives for
            // reuse; other reasons really close it. A modal one closes as it is (a closed dialog
            // stays usable), since Mono leaves the other windows disabled when it is hidden.
            if (!this.Modal && (e.CloseReason == CloseReason.FormOwnerClosing
                || e.CloseReason == CloseReason.UserClosing))
            {
                e.Cancel = true;
                Hide();
            }
        }

        /// <summary>
        /// 刷新
        /// </summary>
        /// <param name="itemsList"></param>
        public void Refresh(List<PhoneWapper> itemsList)
        {
            // The list box is emptied before the loop, so a null itemsList leaves it empty and
            // then throws at the foreach.
            ItemListBox.Items.Clear();
            ListBoxExItem item = null;
            foreach (PhoneWapper itemN in itemsList)
            {
                item = new ListBoxExItem(itemN.ToString());
                item.Tag = itemN;
                ItemListBox.Items.Add(item);
            }
        }

        /// <summary>
        /// 刷新(为默认数据)
        /// </summary>
        public void RefreshDefault()
        {
            // Builds a new list holding the same PhoneWapper objects, so later additions to or
            // removals from UserData's list do not change m_ItemsAll.
            m_ItemsAll = new List<PhoneWapper>(UserData.Instance.PhoneWapperList);
            Refresh(m_ItemsAll);
        }

        #region Component Designer generated code
        private TemplateForm.FillBorderPanel FillBorderPanelPhonesList;
        private System.Windows.Forms.Label LabelInfo;
        private ListBoxEx ItemListBox;
        private System.Windows.Forms.PictureBox AppICO;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPhonesSelect));
            this.FillBorderPanelPhonesList = new TemplateForm.FillBorderPanel();
            this.ItemListBox = new RalreRio.ListBoxEx();
            this.LabelInfo = new System.Windows.Forms.Label();
            this.AppICO = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).BeginInit();
            this.titlePanel.SuspendLayout();
            this.FillBorderPanelPhonesList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.AppICO)).BeginInit();
            this.SuspendLayout();
            // 
            // CloseControlButton
            // 
            this.CloseControlButton.Location = new System.Drawing.Point(199, 0);
            // 
            // titlePanel
            // 
            this.titlePanel.ColorTopBegin = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(239)))), ((int)(((byte)(252)))));
            this.titlePanel.ColorTopBorder = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.titlePanel.ColorTopEnd = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.titlePanel.Controls.Add(this.AppICO);
            this.titlePanel.Controls.Add(this.LabelInfo);
            this.titlePanel.PaintRatio = 1F;
            this.titlePanel.Radius = 1;
            this.titlePanel.Size = new System.Drawing.Size(220, 19);
            this.titlePanel.Controls.SetChildIndex(this.LabelInfo, 0);
            this.titlePanel.Controls.SetChildIndex(this.AppICO, 0);
            this.titlePanel.Controls.SetChildIndex(this.CloseControlButton, 0);
            // 
            // FillBorderPanelPhonesList
            // 
            this.FillBorderPanelPhonesList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.FillBorderPanelPhonesList.BackColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelPhonesList.Controls.Add(this.ItemListBox);
            this.FillBorderPanelPhonesList.InBoardBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(176)))), ((int)(((byte)(203)))), ((int)(((byte)(239)))));
            this.FillBorderPanelPhonesList.InBoardWidth = 1F;
            this.FillBorderPanelPhonesList.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(118)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.FillBorderPanelPhonesList.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(239)))), ((int)(((byte)(252)))));
            this.FillBorderPanelPhonesList.Location = new System.Drawing.Point(1, 21);
            this.FillBorderPanelPhonesList.Name = "FillBorderPanelPhonesList";
            this.FillBorderPanelPhonesList.OutBoardBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(216)))), ((int)(((byte)(232)))), ((int)(((byte)(240)))));
            this.FillBorderPanelPhonesList.OutBoardWidth = 1F;
            this.FillBorderPanelPhonesList.Radius = 1;
            this.FillBorderPanelPhonesList.Size = new System.Drawing.Size(220, 249);
            this.FillBorderPanelPhonesList.TabIndex = 2;
            // 
            // ItemListBox
            // 
            this.ItemListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ItemListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ItemListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ItemListBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ItemListBox.FormattingEnabled = true;
            this.ItemListBox.ItemHeight = 24;
            this.ItemListBox.Location = new System.Drawing.Point(4, 6);
            this.ItemListBox.Name = "ItemListBox";
            this.ItemListBox.RowBackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ItemListBox.SelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(223)))), ((int)(((byte)(254)))));
            this.ItemListBox.Size = new System.Drawing.Size(211, 237);
            this.ItemListBox.TabIndex = 8;
            this.ItemListBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ItemListBox_MouseDoubleClick);
            // 
            // LabelInfo
            // 
            this.LabelInfo.AutoSize = true;
            this.LabelInfo.BackColor = System.Drawing.Color.Transparent;
            this.LabelInfo.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelInfo.Location = new System.Drawing.Point(60, 1);
            this.LabelInfo.Name = "LabelInfo";
            this.LabelInfo.Size = new System.Drawing.Size(104, 17);
            this.LabelInfo.TabIndex = 14;
            this.LabelInfo.Text = "请双击绑定的号码";
            // 
            // AppICO
            // 
            this.AppICO.BackColor = System.Drawing.Color.Transparent;
            this.AppICO.Image = global::NSuite.Properties.Resources.AppICO_QuaroLix;
            this.AppICO.Location = new System.Drawing.Point(5, -1);
            this.AppICO.Name = "AppICO";
            this.AppICO.Size = new System.Drawing.Size(48, 20);
            this.AppICO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.AppICO.TabIndex = 15;
            this.AppICO.TabStop = false;
            // 
            // FormPhonesSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(222, 272);
            this.Controls.Add(this.FillBorderPanelPhonesList);
            this.DBClkEffect = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormPhonesSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            this.Controls.SetChildIndex(this.FillBorderPanelPhonesList, 0);
            this.Controls.SetChildIndex(this.titlePanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.CloseControlButton)).EndInit();
            this.titlePanel.ResumeLayout(false);
            this.titlePanel.PerformLayout();
            this.FillBorderPanelPhonesList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.AppICO)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// 是否为双击选择（默认false）
        /// </summary>
        private bool m_IsMouseDoubleClick = false;

        #region 列表框双击选择
        private void ItemListBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                // Cleared first so a rejected or failing pick leaves no earlier choice behind;
                // with no selection, SelectedIndex is -1, the indexer throws, the catch swallows
                // it and the form stays open.
                UserData.Instance.SpecifyPhoneWapper = null;

                // For example "13800138000" passes, while "138-0013" stops at '-' and nothing else
                // happens; char.IsDigit also accepts non-ASCII Unicode digits.
                if (!string.IsNullOrEmpty(((PhoneWapper)ItemListBox.Items[ItemListBox.SelectedIndex].Tag).PhoneNumber)
                    && IsNumberString(((PhoneWapper)ItemListBox.Items[ItemListBox.SelectedIndex].Tag).PhoneNumber))
                {
                    // Set before Close so that FormClosing keeps the stored phone instead of
                    // clearing it.
                    m_IsMouseDoubleClick = true;
                    UserData.Instance.SpecifyPhoneWapper = ((PhoneWapper)ItemListBox.Items[ItemListBox.SelectedIndex].Tag);
                    //委托调用
                    if (null != SpecifyPhoneNumber)
                    {
                        // If a handler throws, the catch below takes the exception and Close is
                        // never reached.
                        this.SpecifyPhoneNumber(this, UserData.Instance.SpecifyPhoneWapper);
                    }
                    Close();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 是否为数字串
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        private bool IsNumberString(string content)
        {
            // Starts true, so an empty string counts as digits; the caller rules that case out
            // with IsNullOrEmpty first.
            bool result = true;
            char ch;
            foreach (char enumerator in content)
            {
                ch = enumerator;
                if (!char.IsDigit(ch))
                {
                    result = false;
                    break;
                }
            }
            return result;
        }
        #endregion

        /// <summary>
        /// 实时颜色
        /// </summary>
        /// <param name="instance"></param>
        public void IniColorTable(BuiltInColorTable instance)
        {
            // Overrides the designer colors: the gradient begin color starts both gradients, the
            // middle-end color ends them, and ColorNormalBase becomes the list's selection
            // highlight.
            titlePanel.ColorTopBegin = instance.ColorTable.ColorGradientBegin;
            titlePanel.ColorTopEnd = instance.ColorTable.ColorGradientMiddleEnd;
            FillBorderPanelPhonesList.LinearGradientStartColor = instance.ColorTable.ColorGradientBegin;
            FillBorderPanelPhonesList.LinearGradientEndColor = instance.ColorTable.ColorGradientMiddleEnd;
            ItemListBox.SelectedColor = instance.ColorTable.ColorNormalBase;
        }
    }
}
