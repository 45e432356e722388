/*
 * A dialog that creates or renames a contact group (CLabel) and sets whether the group is shown.
 * Setting ContactGroup fills the name box and check box. Confirm validates the input, writes the
 * name and the IsShow flag back into that same CLabel, and then calls LabelManager to add it when
 * its ID is empty or to modify it otherwise. On success it raises ContactGroupChangeHandler and
 * closes. Errors appear in a label that a timer flashes on and off.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace NSuite
{
    public class ViewForEditContactGroup : NSuite.ViewForDialog
    {
        #region 属性

        /// <summary>
        /// Raised only after a successful add or modify, just before the dialog closes.
        /// </summary>
        public event EventHandler ContactGroupChangeHandler;
        public void OnContactGroupChangeHandler()
        {
            if (ContactGroupChangeHandler != null) ContactGroupChangeHandler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Starts as a fresh CLabel until ContactGroup is set.
        /// </summary>
        private CLabel m_LabelInfo = new CLabel();
        public CLabel ContactGroup
        {
            get
            {
                return m_LabelInfo;
            }
            set
            {
                m_LabelInfo = value;

                // A null label or one with no ID clears the form, as for a new group.
                if (m_LabelInfo == null || string.IsNullOrEmpty(m_LabelInfo.ID))
                {
                    this.textBoxContactGroupName.Clear();
                    this.checkBoxVisible.Checked = false;
                }
                else
                {
                    this.textBoxContactGroupName.Text = m_LabelInfo.Name;
                    // Only the string "1" checks the box; any other IsShow value leaves it
                    // unchecked.
                    checkBoxVisible.Checked = (m_LabelInfo.IsShow == "1" ? true : false);
                }
            }
        }
        /// <summary>
        /// Tick counter for the error flash. Alert resets it to 0.
        /// </summary>
        int iCurCount = 0;
        #endregion

        private System.Windows.Forms.Label LabelPhoneNumber;
        private System.Windows.Forms.CheckBox checkBoxVisible;
        private System.Windows.Forms.TextBox textBoxContactGroupName;
        private System.Windows.Forms.Label lblErrorTip;
        private System.Windows.Forms.Timer timerForShowInfo;
        private System.ComponentModel.IContainer components = null;

        #region 初始化加载代码

        public ViewForEditContactGroup()
        {
            InitializeComponent();
        }

        private void ButtonExForConfirm_Click(object sender, System.EventArgs e)
        {
            if (VerifyData())
            {
                // An empty ID means the group does not exist yet, so it is added; otherwise it is
                // modified.
                if (string.IsNullOrEmpty(m_LabelInfo.ID))
                {
                    if (AddData(m_LabelInfo))
                    {
                        OnContactGroupChangeHandler();
                        this.Close();
                    }
                    else
                    {
                        Alert("保存联系人分组失败");
                    }
                }
                else
                {
                    if (ModifyData(m_LabelInfo))
                    {
                        OnContactGroupChangeHandler();
                        this.Close();
                    }
                    else
                    {
                        Alert("修改联系人分组失败");
                    }
                }
            }
        }

        #endregion

        #region 对话框逻辑
        private void ButtonExForCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private bool VerifyData()
        {
            string curLabelName = textBoxContactGroupName.Text;
            if (string.IsNullOrEmpty(curLabelName))
            {
                Alert("分组名称不允许为空。");
                textBoxContactGroupName.Focus();
                return false;
            }
            // The duplicate-name check runs only when editing. A true result from
            // ValidateGroupName is treated as the name already being used by another group.
            if (!string.IsNullOrEmpty(m_LabelInfo.ID))//修改
            {
                if (LabelManager.ValidateGroupName(m_LabelInfo.ID, curLabelName))
                {
                    Alert("您通讯薄中的其他分组已经使用此名称了。");
                    return false;
                }
            }
            // Writes the form values into the caller's CLabel before saving, so that object is
            // changed even if the save later fails.
            this.m_LabelInfo.Name = curLabelName;
            this.m_LabelInfo.IsShow = checkBoxVisible.Checked ? "1" : "0";
            return true;
        }
        private bool AddData(CLabel label)
        {
            // Success is a nonempty returned ID. The new ID is not copied back into label.
            string newLabelID = LabelManager.AddData(label.Name, label.IsShow, "1");
            return (!string.IsNullOrEmpty(newLabelID));
        }
        private bool ModifyData(CLabel label)
        {
            // Success is a non-null edited CLabel.
            CLabel oEditedLabel = LabelManager.ModifyData(label.ID, label.Name, label.IsShow);
            return !(oEditedLabel == null);
        }

        #endregion

        /// <summary>
        /// Calling Alert again while the label is flashing restarts the sequence from count 0.
        /// </summary>
        private void Alert(string info)
        {
            lblErrorTip.Text = info;
            this.iCurCount = 0;
            timerForShowInfo.Start();
        }

        /// <summary>
        /// Even counts show the label for 800 ms and odd counts hide it for 80 ms. The first tick
        /// comes after the designer's 10 ms interval. Counts 0, 2, 4, 6 and 8 show the label, and
        /// count 10 hides it and stops the timer, about 4.4 s in all.
        /// </summary>
        private void timerForShowInfo_Tick(object sender, System.EventArgs e)
        {
            if (this.iCurCount%2 == 0)
            {
                lblErrorTip.Visible = true;
                timerForShowInfo.Interval = 800;
            }
            else
            {
                lblErrorTip.Visible = false;
                timerForShowInfo.Interval = 80;
            }
            
            if (this.iCurCount >= 10)
            {
                lblErrorTip.Visible = false;
                timerForShowInfo.Stop();
            }
            this.iCurCount ++ ;
        }
        private void textBoxContactGroupName_TextChanged(object sender, EventArgs e)
        {
            // The confirm button is enabled only while the name is nonempty; VerifyData checks
            // this again.
            ButtonExForConfirm.Enabled = !string.IsNullOrEmpty(this.textBoxContactGroupName.Text);
        }


        /// <summary>
        /// The container owns timerForShowInfo, so disposing it stops and releases the timer.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.LabelPhoneNumber = new System.Windows.Forms.Label();
            this.textBoxContactGroupName = new System.Windows.Forms.TextBox();
            this.checkBoxVisible = new System.Windows.Forms.CheckBox();
            this.lblErrorTip = new System.Windows.Forms.Label();
            this.timerForShowInfo = new System.Windows.Forms.Timer(this.components);
            this.PanelWithFillStyleForTop.SuspendLayout();
            this.PanelWithFillStyleForFill.SuspendLayout();
            this.PanelWithFillStyleForBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // LabelText
            // 
            this.LabelText.Location = new System.Drawing.Point(13, 12);
            this.LabelText.Size = new System.Drawing.Size(105, 13);
            this.LabelText.Text = "编辑联系人分组";
            // 
            // ButtonExForCancel
            // 
            this.ButtonExForCancel.Click += new System.EventHandler(this.ButtonExForCancel_Click);
            // 
            // ButtonExForConfirm
            // 
            this.ButtonExForConfirm.Click += new System.EventHandler(this.ButtonExForConfirm_Click);
            // 
            // PanelWithFillStyleForFill
            // 
            this.PanelWithFillStyleForFill.Controls.Add(this.checkBoxVisible);
            this.PanelWithFillStyleForFill.Controls.Add(this.textBoxContactGroupName);
            this.PanelWithFillStyleForFill.Controls.Add(this.LabelPhoneNumber);
            this.PanelWithFillStyleForFill.Size = new System.Drawing.Size(445, 108);
            // 
            // PanelWithFillStyleForBottom
            // 
            this.PanelWithFillStyleForBottom.Controls.Add(this.lblErrorTip);
            this.PanelWithFillStyleForBottom.Location = new System.Drawing.Point(0, 147);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.ButtonExForConfirm, 0);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.ButtonExForCancel, 0);
            this.PanelWithFillStyleForBottom.Controls.SetChildIndex(this.lblErrorTip, 0);
            // 
            // LabelPhoneNumber
            // 
            this.LabelPhoneNumber.AutoSize = true;
            this.LabelPhoneNumber.Location = new System.Drawing.Point(38, 37);
            this.LabelPhoneNumber.Name = "LabelPhoneNumber";
            this.LabelPhoneNumber.Size = new System.Drawing.Size(65, 12);
            this.LabelPhoneNumber.TabIndex = 0;
            this.LabelPhoneNumber.Text = "分组名称：";
            // 
            // textBoxContactGroupName
            // 
            this.textBoxContactGroupName.Location = new System.Drawing.Point(109, 37);
            this.textBoxContactGroupName.Name = "textBoxContactGroupName";
            this.textBoxContactGroupName.Size = new System.Drawing.Size(283, 21);
            this.textBoxContactGroupName.TabIndex = 1;
            this.textBoxContactGroupName.TextChanged += new System.EventHandler(this.textBoxContactGroupName_TextChanged);
            // 
            // checkBoxVisible
            // 
            this.checkBoxVisible.AutoSize = true;
            this.checkBoxVisible.Location = new System.Drawing.Point(109, 64);
            this.checkBoxVisible.Name = "checkBoxVisible";
            this.checkBoxVisible.Size = new System.Drawing.Size(72, 16);
            this.checkBoxVisible.TabIndex = 2;
            this.checkBoxVisible.Text = "显示分组";
            this.checkBoxVisible.UseVisualStyleBackColor = true;
            // 
            // lblErrorTip
            // 
            this.lblErrorTip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblErrorTip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblErrorTip.ForeColor = System.Drawing.Color.Black;
            this.lblErrorTip.Image = global::NSuite.Properties.Resources.Warning_16;
            this.lblErrorTip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblErrorTip.Location = new System.Drawing.Point(12, 8);
            this.lblErrorTip.Name = "lblErrorTip";
            this.lblErrorTip.Size = new System.Drawing.Size(257, 21);
            this.lblErrorTip.TabIndex = 434;
            this.lblErrorTip.Text = "编辑联系人分组提示";
            this.lblErrorTip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblErrorTip.Visible = false;
            // 
            // timerForShowInfo
            // 
            this.timerForShowInfo.Interval = 10;
            this.timerForShowInfo.Tick += new System.EventHandler(this.timerForShowInfo_Tick);
            // 
            // ViewForEditContactGroup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(447, 186);
            this.Name = "ViewForEditContactGroup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.PanelWithFillStyleForTop.ResumeLayout(false);
            this.PanelWithFillStyleForTop.PerformLayout();
            this.PanelWithFillStyleForFill.ResumeLayout(false);
            this.PanelWithFillStyleForFill.PerformLayout();
            this.PanelWithFillStyleForBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion
    }
}
