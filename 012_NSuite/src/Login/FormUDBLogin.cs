/*
 * Hosts a login page in an embedded browser and turns the page's reply into a call that completes
 * sign-in. OpenAuthPage asks UDBHelpder for the request URL and navigates to it. Each
 * DocumentCompleted then looks for elements named returnCode, returnMsg and tokenId; on code "00"
 * with a token it passes the token to NSuiteContext.Instance.UDBLogin and disables the link so a
 * second login cannot start. The public status methods may be called from other threads: they
 * marshal onto the control's thread with BeginInvoke and write the message both to the status
 * label and into the page body.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace NSuite.Login
{
	/// <summary>
	/// Summary description for NSuiteFormUDBLogin.
	/// </summary>
	public class FormUDBLogin : global::TemplateForm.Template_BaseForm
	{
        private System.Windows.Forms.Panel panelBody;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label labelStatus;
        private TemplateForm.FillBorderPanel FillBorderPanelForTitle;
        private TemplateForm.PictureButton PictureButtonClose;
        private TemplateForm.StatusPanel PanelStatusInfo;
        private System.Windows.Forms.LinkLabel linkLabelUDBLogin;

        /// <summary>
        /// Last URL requested by OpenAuthPage; it is also copied into the hidden textBox1.
        /// </summary>
        private string udbAuthUrl = string.Empty;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        
        public FormUDBLogin()
		{	
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            // Page replies are processed only through this handler; it is attached after
            // InitializeComponent so that webBrowser1 already exists.
            this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webBrowser1_DocumentCompleted);
		}

		/// <summary>
		/// Can fire more than once per navigation when a page has frames, so every completion
		/// re-checks the fields; pages without a returnCode element are left untouched.
		/// </summary>
		private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Runs on every completed page, so the reply is visible even if other windows covered
            // the form.
            this.BringToFront();
            HtmlDocument HtmlDocumentToProcess = this.webBrowser1.Document;

            if (HtmlDocumentToProcess.All["returnCode"] != null)
            { //对返回页面进行解析
                string returnCode = HtmlDocumentToProcess.All["returnCode"].GetAttribute("value");
                string returnMsg = string.Empty;
                if (HtmlDocumentToProcess.All["returnMsg"] != null)
                {
                    returnMsg = HtmlDocumentToProcess.All["returnMsg"].GetAttribute("value");
                }
                //显示登录结果
                if (returnCode.Equals("00"))
                {
                    // A "00" reply without a tokenId element does nothing: no message is shown and
                    // the link keeps its state.
                    if (HtmlDocumentToProcess.All["tokenId"] != null)
                    {
                        //防止再次登录，置灰登录控件
                        this.linkLabelUDBLogin.Enabled = false;
                        string tokenId = HtmlDocumentToProcess.All["tokenId"].GetAttribute("value");
                        // The page body is overwritten before the token is handed off, replacing
                        // the service's reply with a wait message.
                        HtmlDocumentToProcess.Body.InnerText = "用户认证成功，正在登录...";
                        NSuiteContext.Instance.UDBLogin( tokenId );
                    }
                }
                else
                {
                    // Any code other than "00" shows the service's message, which is empty if
                    // returnMsg is absent, and re-enables the link so the user can switch login
                    // method.
                    HtmlDocumentToProcess.Body.InnerText = returnMsg;
                    linkLabelUDBLogin.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Touches textBox1 and webBrowser1 directly, so it must run on the UI thread; the reply is
        /// handled later in webBrowser1_DocumentCompleted.
        /// </summary>
        public void OpenAuthPage()
        {
            udbAuthUrl = NSuite.UDB.UDBHelpder.GetRequestUrl();
            this.textBox1.Text = udbAuthUrl;
            this.webBrowser1.Navigate(udbAuthUrl);
            
        }		

        #region Unsafe Control Method
        /// <summary>
        /// 显示登录状态
        /// </summary>
        /// <param name="loginStatus"></param>
        public void ShowLoginStatus( string loginStatus )
        {	
            this.SafeShowInfoToControl( loginStatus, this.labelStatus );
        }

        /// <summary>
        /// Re-enables the link so that after a failure the user can leave for the other login form.
        /// </summary>
        public void OnLoginFailed( string errorInfo )
        {
            this.SafeShowInfoToControl( errorInfo, this.labelStatus );
            this.SafeEnableControl(this.linkLabelUDBLogin);
        }

        public void OnLoginSuccess( string strInfo )
        {
            this.SafeShowInfoToControl( strInfo , this.labelStatus );
        }

        private void SafeEnableControl(Control control)
        {
            // BeginInvoke queues the change and returns at once, so the caller does not wait for
            // the control to update.
            if (control.InvokeRequired)
                control.BeginInvoke(new MethodInvoker(delegate() { control.Enabled = true; }));
            else
            {
                control.Enabled = true;
            }
        }

        /// <summary>
        /// 线程安全地显示信息到指定的控件上，同时显示在浏览器页面中。
        /// </summary>
        /// <param name="info">控件要显示的信息</param>
        /// <param name="control">显示信息的控件</param>
        private void SafeShowInfoToControl( string info, Control control )
        {
            // Both branches set the label and the page body; the off-thread branch defers all the
            // steps to the control's thread, where webBrowser1 may be touched.
            if ( control.InvokeRequired )
                control.BeginInvoke( new MethodInvoker( delegate() 
                                { 
                                    control.Text = info; 
                                    control.Refresh();
                                    this.webBrowser1.Document.Body.InnerText = info;
                                })
                            );
            else
            {
                control.Text = info;
                this.webBrowser1.Document.Body.InnerText = info;
                control.Refresh();
            }
        }

        /// <summary>
        /// 安全退出本窗体
        /// </summary>
        public void SafeClose()
        {
            MethodInvoker methodCloseForSafeInvokeTest = null;
            // From other threads, Close is posted with BeginInvoke, so SafeClose returns before
            // the form has closed.
            if (this.InvokeRequired)
            {
                if ( methodCloseForSafeInvokeTest == null )
                    methodCloseForSafeInvokeTest = new MethodInvoker ( 
                        delegate() {
                            this.Close();
                        });
				this.BeginInvoke(
                    methodCloseForSafeInvokeTest
                    );
			}
			else
            {
                this.Close();
            }
        }
        #endregion Unsafe Control Method

        #region UI act
        private void button1_Click(object sender, System.EventArgs e)
        {
            NSuiteContext.Instance.ShowLoginForm( false );
        }

        private void buttonLogin_Click(object sender, System.EventArgs e)
        {
            this.OpenAuthPage();
        }

        private void linkLabelUDBLogin_Click(object sender, EventArgs e)
        {
            // Leaves this browser login by asking the context for the other login form, passing
            // false.
            NSuiteContext.Instance.ShowLoginForm(false);
        }
        #endregion

        private void PictureButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FillBorderPanelForTitle_MouseDown(object sender, MouseEventArgs e)
        {
            // Forwards presses on the title panel to the form's own mouse-down handling, so the
            // title bar reacts as the form itself does.
            this.OnMouseDown(e);
        }

        private void FormUDBLogin_Load(object sender, EventArgs e)
        {
            // Centres on the primary screen's working area with integer division: a 1366 by 728
            // area and a 402 by 281 form give (482, 223).
            this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2,
                (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2);
            // Overrides the link text set in InitializeComponent.
            this.linkLabelUDBLogin.Text = "使用旺铺助手登录";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                // components holds PictureButtonClose, which was created with it, so disposing it
                // releases that button.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUDBLogin));
            this.panelBody = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.labelStatus = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.FillBorderPanelForTitle = new TemplateForm.FillBorderPanel();
            this.PictureButtonClose = new TemplateForm.PictureButton(this.components);
            this.PanelStatusInfo = new TemplateForm.StatusPanel();
            this.linkLabelUDBLogin = new System.Windows.Forms.LinkLabel();
            this.panelBody.SuspendLayout();
            this.FillBorderPanelForTitle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonClose)).BeginInit();
            this.PanelStatusInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBody
            // 
            this.panelBody.BackColor = System.Drawing.Color.DarkGray;
            this.panelBody.Controls.Add(this.webBrowser1);
            this.panelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBody.Location = new System.Drawing.Point(1, 25);
            this.panelBody.Name = "panelBody";
            this.panelBody.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.panelBody.Size = new System.Drawing.Size(400, 222);
            this.panelBody.TabIndex = 0;
            // 
            // webBrowser1
            // 
            this.webBrowser1.AllowWebBrowserDrop = false;
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 1);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScrollBarsEnabled = false;
            this.webBrowser1.Size = new System.Drawing.Size(400, 220);
            this.webBrowser1.TabIndex = 0;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoEllipsis = true;
            this.labelStatus.BackColor = System.Drawing.Color.Transparent;
            this.labelStatus.Location = new System.Drawing.Point(8, 9);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(245, 23);
            this.labelStatus.TabIndex = 0;
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox1.Location = new System.Drawing.Point(61, 2);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(203, 21);
            this.textBox1.TabIndex = 2;
            this.textBox1.Visible = false;
            // 
            // FillBorderPanelForTitle
            // 
            this.FillBorderPanelForTitle.BackColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelForTitle.Controls.Add(this.PictureButtonClose);
            this.FillBorderPanelForTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.FillBorderPanelForTitle.InBoardBorderColor = System.Drawing.Color.Transparent;
            this.FillBorderPanelForTitle.InBoardWidth = 1F;
            this.FillBorderPanelForTitle.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(53)))), ((int)(((byte)(125)))), ((int)(((byte)(201)))));
            this.FillBorderPanelForTitle.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(149)))), ((int)(((byte)(188)))), ((int)(((byte)(229)))));
            this.FillBorderPanelForTitle.Location = new System.Drawing.Point(1, 1);
            this.FillBorderPanelForTitle.Name = "FillBorderPanelForTitle";
            this.FillBorderPanelForTitle.OutBoardBorderColor = System.Drawing.Color.White;
            this.FillBorderPanelForTitle.OutBoardWidth = 1F;
            this.FillBorderPanelForTitle.Radius = 1;
            this.FillBorderPanelForTitle.Size = new System.Drawing.Size(400, 24);
            this.FillBorderPanelForTitle.TabIndex = 58;
            this.FillBorderPanelForTitle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.FillBorderPanelForTitle_MouseDown);
            // 
            // PictureButtonClose
            // 
            this.PictureButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PictureButtonClose.BackColor = System.Drawing.Color.Transparent;
            this.PictureButtonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.PictureButtonClose.Image = global::NSuite.Properties.Resources.cancel1;
            this.PictureButtonClose.ImageForDisable = null;
            this.PictureButtonClose.Location = new System.Drawing.Point(372, 2);
            this.PictureButtonClose.MouseDownImage = global::NSuite.Properties.Resources.cancel3;
            this.PictureButtonClose.MouseEnterImage = global::NSuite.Properties.Resources.cancel2;
            this.PictureButtonClose.MouseLeaveImage = global::NSuite.Properties.Resources.cancel1;
            this.PictureButtonClose.Name = "PictureButtonClose";
            this.PictureButtonClose.Size = new System.Drawing.Size(20, 20);
            this.PictureButtonClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureButtonClose.TabIndex = 0;
            this.PictureButtonClose.TabStop = false;
            this.PictureButtonClose.Click += new System.EventHandler(this.PictureButtonClose_Click);
            // 
            // PanelStatusInfo
            // 
            this.PanelStatusInfo.ColorBottomBegin = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(225)))), ((int)(((byte)(250)))));
            this.PanelStatusInfo.ColorBottomBorder = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(225)))), ((int)(((byte)(250)))));
            this.PanelStatusInfo.ColorBottomEnd = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(225)))), ((int)(((byte)(250)))));
            this.PanelStatusInfo.ColorTopBegin = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(225)))), ((int)(((byte)(250)))));
            this.PanelStatusInfo.ColorTopBorder = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(225)))), ((int)(((byte)(250)))));
            this.PanelStatusInfo.ColorTopEnd = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(225)))), ((int)(((byte)(250)))));
            this.PanelStatusInfo.Controls.Add(this.linkLabelUDBLogin);
            this.PanelStatusInfo.Controls.Add(this.labelStatus);
            this.PanelStatusInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelStatusInfo.Location = new System.Drawing.Point(1, 247);
            this.PanelStatusInfo.Name = "PanelStatusInfo";
            this.PanelStatusInfo.PaintAngle = 90F;
            this.PanelStatusInfo.PaintRatio = 1F;
            this.PanelStatusInfo.Radius = 1;
            this.PanelStatusInfo.Size = new System.Drawing.Size(400, 33);
            this.PanelStatusInfo.TabIndex = 57;
            // 
            // linkLabelUDBLogin
            // 
            this.linkLabelUDBLogin.AutoSize = true;
            this.linkLabelUDBLogin.BackColor = System.Drawing.Color.Transparent;
            this.linkLabelUDBLogin.Location = new System.Drawing.Point(251, 10);
            this.linkLabelUDBLogin.Name = "linkLabelUDBLogin";
            this.linkLabelUDBLogin.Size = new System.Drawing.Size(125, 12);
            this.linkLabelUDBLogin.TabIndex = 23;
            this.linkLabelUDBLogin.TabStop = true;
            this.linkLabelUDBLogin.Text = "使用旺铺助手帐号登录";
            this.linkLabelUDBLogin.Click += new System.EventHandler(this.linkLabelUDBLogin_Click);
            // 
            // FormUDBLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(402, 281);
            this.Controls.Add(this.panelBody);
            this.Controls.Add(this.PanelStatusInfo);
            this.Controls.Add(this.FillBorderPanelForTitle);
            this.Controls.Add(this.textBox1);
            this.DBClkEffect = false;
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FormUDBLogin";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Text = "电信通行证登录";
            this.Load += new System.EventHandler(this.FormUDBLogin_Load);
            this.panelBody.ResumeLayout(false);
            this.FillBorderPanelForTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PictureButtonClose)).EndInit();
            this.PanelStatusInfo.ResumeLayout(false);
            this.PanelStatusInfo.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
	}
}
