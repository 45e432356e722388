/*
 * A resizable popup control that lists a linkman's enabled phone numbers and lets the user filter
 * and pick one. Popup rebuilds the list from LinkMan and then shows the control through the
 * PopupWindow created in the constructor, so LinkMan must be set before Popup is called.
 * m_ItemsAll keeps every number, and the filter box derives m_ItemsFilter from it. Both lists go
 * through Refresh(List), which fills the list box with items tagged by their PhoneWapper.
 * Double-clicking a nonempty, all-digit number raises BoundSpecialPhone.
 */
using System;
using System.Collections.Generic;
using RalreRio;
using NSuite.LinkmanManage;

namespace NSuite
{
    public class UCItemSelect : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private RalreRio.ButtonEx ButtonRun;
        private System.Windows.Forms.ToolTip toolTipInfo;
        /// <summary>
        /// Designer container; it owns toolTipInfo and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;//必需的设计器变量。
        private TemplateForm.CustomControl.PanelControl.BorderPanelEx borderPanelEx1;
        private WatermarkTextBox TextBoxFilter;
        private System.Windows.Forms.PictureBox PBButtonSearch;
        private System.Windows.Forms.Label lblInfo;
        private RalreRio.ListBoxEx ItemListBox;
 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCItemSelect));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolTipInfo = new System.Windows.Forms.ToolTip(this.components);
            this.borderPanelEx1 = new TemplateForm.CustomControl.PanelControl.BorderPanelEx();
            this.TextBoxFilter = new NSuite.WatermarkTextBox();
            this.PBButtonSearch = new System.Windows.Forms.PictureBox();
            this.ItemListBox = new RalreRio.ListBoxEx();
            this.ButtonRun = new RalreRio.ButtonEx();
            this.borderPanelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBButtonSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Location = new System.Drawing.Point(6, 33);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(172, 7);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInfo.ForeColor = System.Drawing.Color.FromArgb(((int) (((byte) (0)))), ((int) (((byte) (0)))), ((int) (((byte) (192)))));
            this.lblInfo.Location = new System.Drawing.Point(17, 287);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(149, 24);
            this.lblInfo.TabIndex = 8;
            this.lblInfo.Text = "请在列表中选择电话号码";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(6, 270);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(173, 7);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // borderPanelEx1
            // 
            this.borderPanelEx1.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.borderPanelEx1.BackColor = System.Drawing.Color.White;
            this.borderPanelEx1.BoardWidth = 1F;
            this.borderPanelEx1.BorderColor = System.Drawing.Color.FromArgb(((int) (((byte) (68)))), ((int) (((byte) (68)))), ((int) (((byte) (68)))));
            this.borderPanelEx1.Controls.Add(this.TextBoxFilter);
            this.borderPanelEx1.Controls.Add(this.PBButtonSearch);
            this.borderPanelEx1.Location = new System.Drawing.Point(3, 7);
            this.borderPanelEx1.Name = "borderPanelEx1";
            this.borderPanelEx1.Radius = 1;
            this.borderPanelEx1.Size = new System.Drawing.Size(177, 26);
            this.borderPanelEx1.TabIndex = 10;
            // 
            // TextBoxFilter
            // 
            this.TextBoxFilter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TextBoxFilter.Font = new System.Drawing.Font("宋体", 9F);
            this.TextBoxFilter.Location = new System.Drawing.Point(14, 6);
            this.TextBoxFilter.Name = "TextBoxFilter";
            this.TextBoxFilter.Size = new System.Drawing.Size(138, 14);
            this.TextBoxFilter.TabIndex = 2;
            this.TextBoxFilter.WatermarkTextTip = "搜索";
            this.TextBoxFilter.TextChanged += new System.EventHandler(this.TextBoxFilter_TextChanged);
            // 
            // PBButtonSearch
            // 
            this.PBButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("PBButtonSearch.Image")));
            this.PBButtonSearch.Location = new System.Drawing.Point(159, 6);
            this.PBButtonSearch.Name = "PBButtonSearch";
            this.PBButtonSearch.Size = new System.Drawing.Size(14, 14);
            this.PBButtonSearch.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PBButtonSearch.TabIndex = 0;
            this.PBButtonSearch.TabStop = false;
            // 
            // ItemListBox
            // 
            this.ItemListBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ItemListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ItemListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ItemListBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ItemListBox.FormattingEnabled = true;
            this.ItemListBox.ItemHeight = 24;
            this.ItemListBox.Location = new System.Drawing.Point(6, 45);
            this.ItemListBox.Name = "ItemListBox";
            this.ItemListBox.RowBackColor2 = System.Drawing.Color.White;
            this.ItemListBox.SelectedColor = System.Drawing.Color.FromArgb(((int) (((byte) (154)))), ((int) (((byte) (223)))), ((int) (((byte) (254)))));
            this.ItemListBox.Size = new System.Drawing.Size(172, 222);
            this.ItemListBox.TabIndex = 7;
            this.ItemListBox.SelectedIndexChanged += new System.EventHandler(this.ItemListBox_SelectedIndexChanged);
            this.ItemListBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ItemListBox_MouseDoubleClick);
            // 
            // ButtonRun
            // 
            this.ButtonRun.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonRun.BackColor = System.Drawing.Color.Silver;
            this.ButtonRun.BaseColor = System.Drawing.Color.Gray;
            this.ButtonRun.IsFocusEffect = false;
            this.ButtonRun.Location = new System.Drawing.Point(42, 283);
            this.ButtonRun.Name = "ButtonRun";
            this.ButtonRun.Size = new System.Drawing.Size(23, 23);
            this.ButtonRun.TabIndex = 0;
            this.ButtonRun.UseVisualStyleBackColor = false;
            this.ButtonRun.Visible = false;
            this.ButtonRun.Click += new System.EventHandler(this.ButtonRun_Click);
            // 
            // UCItemSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.borderPanelEx1);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.ItemListBox);
            this.Controls.Add(this.ButtonRun);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "UCItemSelect";
            this.Size = new System.Drawing.Size(186, 317);
            this.borderPanelEx1.ResumeLayout(false);
            this.borderPanelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PBButtonSearch)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Receives the raising control, the current m_LinkMan and the chosen number string.
        /// </summary>
        public delegate void BoundEventHandler(object sender, NSuite.LinkmanManage.Linkman linkman, string boundPhone);

        /// <summary>
        /// Raised only for a nonempty number whose every character passes char.IsDigit; otherwise
        /// an error tooltip is shown instead.
        /// </summary>
        public event BoundEventHandler BoundSpecialPhone;
      
        public UCItemSelect()
        {
            InitializeComponent();
            // Size limits are taken from the designer size, 186x317. Width and height may at most
            // double, to 372x634.
            this.MinimumSize = this.Size;
            this.MaximumSize = new System.Drawing.Size(this.Size.Width*2, this.Size.Height*2);

            this.DoubleBuffered = true;
            this.ResizeRedraw = true;

            // The control is hosted in this PopupWindow, and WndProc relies on Parent being that
            // window. Resizable lets the user drag the grip painted in UCItemSelect_Paint.
            complex = new CommonPopup.PopupWindow(this);
            complex.Resizable = true;
         
            // The tooltip is used only to show validation errors, with an error icon.
            toolTipInfo.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Error;
            toolTipInfo.UseAnimation = true;
            toolTipInfo.UseFading = true;
            toolTipInfo.BackColor = System.Drawing.Color.FromArgb(174, 210, 255);
            toolTipInfo.ForeColor = System.Drawing.Color.Blue; ;

            this.Paint += new System.Windows.Forms.PaintEventHandler(UCItemSelect_Paint);
        }

        private void UCItemSelect_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                // Draws a 14x14 grip with its left edge 16 px from the right edge, e.g. at x=170
                // when the width is 186. Any drawing exception is swallowed.
                e.Graphics.DrawImage(Properties.Resources.SizeGrip, new System.Drawing.Rectangle(this.Width - 16, this.Height - 16, 14, 14));
            }
            catch
            {
                
            }
           
        }

        /// <summary>
        /// Lets the hosting PopupWindow handle resize messages first. When it reports the message
        /// as handled, base processing is skipped.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            try
            {
                if ((this.Parent as CommonPopup.PopupWindow).ProcessResizing(ref m))
                {
                    return;
                }
                base.WndProc(ref m);
            }
            catch
            {
            }
           
        }
        private CommonPopup.PopupWindow complex;

        private System.Windows.Forms.Control m_Control;
        /// <summary>
        /// Refreshes from LinkMan before showing. If LinkMan is null, Refresh throws, the catch
        /// swallows it and the popup is not shown.
        /// </summary>
        public void Popup(System.Windows.Forms.Control control)
        {
            try
            {
                Refresh(this.LinkMan);
                m_Control = control;
                complex.Show();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same as Popup(Control), but shows the popup at the given point.
        /// </summary>
        public void Popup(System.Windows.Forms.Control control, System.Drawing.Point point)
        {
            try
            {
                Refresh(this.LinkMan);
                m_Control = control;
                complex.Show(point);
            }
            catch
            {
            }
        }

        private NSuite.LinkmanManage.Linkman m_LinkMan;
        public NSuite.LinkmanManage.Linkman LinkMan
        {
            get
            {
                return m_LinkMan;
            }
            set
            {
                m_LinkMan = value;
            }
        }

        private string m_Type;
        public string Type
        {
            get
            {
                return m_Type;
            }
            set
            {
                m_Type = value;
            }
        }

        /// <summary>
        /// Pairs a display name with a number. ToString gives "name : number", e.g. "Home : 123",
        /// and that text is both shown in the list and searched by the filter.
        /// </summary>
        public class PhoneWapper
        {
            public string PhoneName;
            public string PhoneNum;
            public PhoneWapper(string phonename,string phonenum)
            {
                PhoneName = phonename;
                PhoneNum = phonenum;
            }
            public override string ToString()
            {
                return PhoneName + " : " + PhoneNum;
            }
        }

        //保存待选用的phoneInfolist
        private List<PhoneWapper> m_ItemsAll = null;
        //保存过滤后的phoneInfoList
        private List<PhoneWapper> m_ItemsFilter = null;

        //根据联系人刷新
        public void Refresh(NSuite.LinkmanManage.Linkman linkman)
        {
            // Replaces the full list on every refresh, dropping any earlier linkman's numbers.
            m_ItemsAll = new List<PhoneWapper>();

            // The dictionary key becomes PhoneName and the value becomes PhoneNum. Item order
            // follows the dictionary's enumeration.
            Dictionary<string, string> phoneKeyIDValue = linkman.phone.GetEnablePhoneDic();

            foreach (KeyValuePair<string, string> kvp in phoneKeyIDValue)
            {
                m_ItemsAll.Add(new PhoneWapper(kvp.Key,kvp.Value));
            }

            if (m_ItemsAll.Count==0)
            {
                lblInfo.Text = "无号码信息";
            }
            else
            {
                lblInfo.Text = "请双击选择列表中的号码";
            }

            // Shows the full list; text already in the filter box is not reapplied here.
            Refresh(m_ItemsAll);
            
        }

        //根据phoneinfolist刷新
        public void Refresh(List<PhoneWapper> itemsList)
        {
            // Clears the list first so repeated refreshes don't duplicate rows. Each row's Tag
            // keeps its PhoneWapper for the double-click handler.
            ItemListBox.Items.Clear();
 
            foreach (PhoneWapper item in itemsList)
            {
                RalreRio.ListBoxExItem listItem = new RalreRio.ListBoxExItem(item.ToString());
                listItem.Tag = item;
                
                ItemListBox.Items.Add(listItem);
               
            }
          
        }

    /// <summary>
    /// Refilters on every text change. Exceptions are swallowed, e.g. typing before any Refresh
    /// leaves m_ItemsAll null.
    /// </summary>
    private void TextBoxFilter_TextChanged(object sender, EventArgs e)
    {
        try
        {
            FilterItems(TextBoxFilter.Text);

        }
        catch
        {
            
        }
      
    }


    //对phoneUseList进行过滤
    private void FilterItems(string strFilter)
    {
        // An emptied filter box restores the full list.
        if (string.IsNullOrEmpty(strFilter))
        {
            //刷新,显示所有item
            Refresh(m_ItemsAll);

        }
        else
        {
            m_ItemsFilter = new List<PhoneWapper>();
             //过滤IndexOf,
            foreach (PhoneWapper item in m_ItemsAll)
            {
                // Case-insensitive substring match on the "name : number" text. For example, "ho"
                // matches "Home : 123", and so does "12".
                if (item.ToString().IndexOf(strFilter,StringComparison.OrdinalIgnoreCase)>=0)
                {
                    m_ItemsFilter.Add(item);
                   
                }
            }
            Refresh(m_ItemsFilter);
        }
    }


    private void TextBoxFilter_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
    {
       
    }

 

    /// <summary>
    /// ButtonRun is hidden by the designer. When clicked, it takes the filter box text itself as
    /// the number to raise.
    /// </summary>
    private void ButtonRun_Click(object sender, System.EventArgs e)
    {
        try
        {
            // The IsNullOrEmpty test is needed because IsNumberText returns true for an empty
            // string.
            if (!string.IsNullOrEmpty(TextBoxFilter.Text) && IsNumberText(TextBoxFilter.Text))
            {
                Console.WriteLine("//执行发起外拨{0}的逻辑", TextBoxFilter.Text);
                if (BoundSpecialPhone != null)
                {
                    BoundSpecialPhone(this, m_LinkMan, TextBoxFilter.Text);
                }
            }
            else
            {
                string strInfo = "请确认输入的呼叫号码是否正确?";
                // Shows the error just below the filter box for 2000 ms.
                this.toolTipInfo.Show(strInfo, this.TextBoxFilter, TextBoxFilter.Left, TextBoxFilter.Height, 2000);
            }
        }
        catch
        {
            
        }
      
   }

    /// <summary>
    /// 双击选中的电话号码
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void ItemListBox_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
    {
        try
        {
            // With nothing selected, SelectedIndex is -1, the Items lookup throws, and the catch
            // ignores the double-click.
            if (!string.IsNullOrEmpty((this.ItemListBox.Items[this.ItemListBox.SelectedIndex].Tag as PhoneWapper).PhoneNum) && IsNumberText((this.ItemListBox.Items[this.ItemListBox.SelectedIndex].Tag as PhoneWapper).PhoneNum))
            {
                if (BoundSpecialPhone != null)
                {
                    BoundSpecialPhone(this, m_LinkMan, (this.ItemListBox.Items[this.ItemListBox.SelectedIndex].Tag as PhoneWapper).PhoneNum);
                }
            }
            else
            {
                string strInfo = "请确认选择的号码是否正确?";
                // Shows the error at the current mouse position inside the list box for 2000 ms.
                this.toolTipInfo.Show(strInfo, this.ItemListBox, this.ItemListBox.PointToClient(System.Windows.Forms.Cursor.Position), 2000);
            }
        }
        catch
        {
            
        }
        
    }
    /// <summary>
    /// 判断是否为数字
    /// </summary>
    /// <param name="content"></param>
    /// <returns></returns>
    private bool IsNumberText(string content)
    {
        // Starts true and flips on the first non-digit, so "" returns true and "010-1234" returns
        // false because of '-'. char.IsDigit accepts any Unicode decimal digit, not only ASCII.
        bool bSuccess = true;
        foreach (char c in content)
        {
            if (!char.IsDigit(c))
            {
                bSuccess = false;
                break;
            }
        }
        return bSuccess;
    }
    private void ItemListBox_SelectedIndexChanged(object sender, System.EventArgs e)
    {
        // A new selection removes any error tooltip left from an earlier double-click.
        this.toolTipInfo.Hide(this.ItemListBox);
    }
    }

}
