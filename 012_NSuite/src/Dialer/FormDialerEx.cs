/*
 * Provides one shared soft dialer window that hosts a DialerControl inside a panel filling the
 * form. Callers get it through Instance, which builds a new form on first use or after the
 * previous one was disposed, and ShowInstance brings an open window to the front or shows a hidden
 * one. Each time the form becomes visible, it is centred on the primary screen's working area.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElraTra.Common.Tools;
using ElraTra.Common.UI;

namespace NSuite.Dialer
{
    /// <summary>
    /// 软拨号键盘
    /// </summary>
    public class FormDialerEx : ElraTra.Common.UI.ViewForOneStateBase
    {
        private static FormDialerEx instance = null;
        private static object syncLock = new object();

        public static FormDialerEx Instance
        {
            get
            {
                // Double-checked locking: the outer test skips the lock on most calls, and the
                // inner test stops two threads that both saw null from each creating a form. A
                // closed and disposed form is replaced by a new one.
                if (instance == null || instance.IsDisposed)
                {
                    lock (syncLock)
                    {
                        if (instance == null || instance.IsDisposed)
                            instance = new FormDialerEx();
                    }
                }
                return instance;
            }
        }

        public void ShowInstance()
        {
            // Goes through Instance rather than this, so a call made on a disposed form still
            // reaches the live window.
            if (Instance.Visible)
                Instance.BringToFront();
            else
                Instance.Show();
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panelContainer;
        private DialerControl dialerControl1;

        private FormDialerEx()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.Renderer = new ElraTra.Common.UI.ProfessionalRender(new ColorTableForNSuite());
            this.VisibleChanged += new EventHandler(FormDialerEx_VisibleChanged);
        }

        private void FormDialerEx_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Integer division, for example a 1920×1040 working area and a 271×360 form give
                // (824, 340).
                this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - Height) / 2);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check lets Dispose run when no designer components were created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDialerEx));
            this.panelContainer = new System.Windows.Forms.Panel();
            this.dialerControl1 = new NSuite.Dialer.DialerControl();
            this.panelContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelContainer
            // 
            this.panelContainer.Controls.Add(this.dialerControl1);
            this.panelContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContainer.Location = new System.Drawing.Point(3, 24);
            this.panelContainer.Name = "panelContainer";
            this.panelContainer.Size = new System.Drawing.Size(259, 301);
            this.panelContainer.TabIndex = 0;
            // 
            // dialerControl1
            // 
            this.dialerControl1.AutoSize = true;
            this.dialerControl1.BackColor = System.Drawing.Color.Transparent;
            this.dialerControl1.Location = new System.Drawing.Point(0, 0);
            this.dialerControl1.Margin = new System.Windows.Forms.Padding(0);
            this.dialerControl1.Name = "dialerControl1";
            this.dialerControl1.Padding = new System.Windows.Forms.Padding(1, 0, 1, 1);
            this.dialerControl1.Size = new System.Drawing.Size(259, 298);
            this.dialerControl1.TabIndex = 0;
            // 
            // FormDialerEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(265, 328);
            this.Controls.Add(this.panelContainer);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormDialerEx";
            this.Text = "拨号盘";
            this.panelContainer.ResumeLayout(false);
            this.panelContainer.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }

}
