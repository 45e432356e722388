/// <summary>
/// 用于弹出界面时的界面控件
/// 因此，使用时 界面大小应该为 （控件需要大小 + 2,控件需要大小 + 2）
/// </summary>
namespace NSuite
{
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using ElraTra.Common.UI;
    using System.Drawing.Drawing2D;
    using ElraTra.Common;

    /// <summary>
    /// 用户界面的公共基类
    /// </summary>
    public class ViewForPopupExBase : System.Windows.Forms.Form
    {
        #region
        public ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForTop;

        public ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForBottom;

        public Panel PanelWithFillStyleForFill;

        /// <summary>
        /// Docked to fill the form inside its 1-pixel padding, so the form's gray back color shows
        /// as a one-pixel border; this is why the form must be 2 pixels larger than the content in
        /// each dimension.
        /// </summary>
        public ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForClient;

        public ElraTra.Common.UI.PanelWithFillStyle PanelMainBg;

        private System.ComponentModel.IContainer components = null;

        #endregion
        /// <summary>
        /// 构造函数.
        /// </summary>
        public ViewForPopupExBase()
        {
            InitializeComponent();
        }

        #region  屏蔽双击标题栏事件
        /// <summary>
        /// Lets the 32-pixel top panel act as the title bar of this borderless form.
        /// </summary>
        private void PanelWithFillStyleForTop_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A double click arrives with Clicks of 2 and is skipped, so the top panel never
            // triggers caption double-click behavior.
            if (e.Clicks == 1)//双击事件被过滤掉
            {
                NativeMethods.ReleaseCapture();
                // Releasing capture, then sending SC_MOVE plus HTCAPTION, has Windows run a
                // caption drag that moves the form with the mouse.
                NativeMethods.SendMessage(this.Handle, ( uint )NativeMethods.WindowMessages.WM_SYSCOMMAND, ( uint )NativeMethods.CoreConstants.SC_MOVE + ( uint )NativeMethods.CoreConstants.HTCAPTION, 0);
            }
        }
        #endregion

        #region  外形
        /// <summary>
        /// 资源清理
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is only disposed when disposing explicitly; base disposal
            // then handles the child controls.
            if ( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructForClient = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructForMainBg = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructForBottom = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient colorStructForTop = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            this.PanelWithFillStyleForClient = new ElraTra.Common.UI.PanelWithFillStyle();
            this.PanelMainBg = new ElraTra.Common.UI.PanelWithFillStyle();
            this.PanelWithFillStyleForFill = new System.Windows.Forms.Panel();
            this.PanelWithFillStyleForBottom = new ElraTra.Common.UI.PanelWithFillStyle();
            this.PanelWithFillStyleForTop = new ElraTra.Common.UI.PanelWithFillStyle();
            this.PanelWithFillStyleForClient.SuspendLayout();
            this.PanelMainBg.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelWithFillStyleForClient
            // 
            this.PanelWithFillStyleForClient.BackColor = System.Drawing.Color.FromArgb(177, 177, 177);
            this.PanelWithFillStyleForClient.BasePosition = 1F;
            colorStructForClient.ColorForBorderInner = System.Drawing.Color.Transparent;
            colorStructForClient.ColorForBorderOuter = System.Drawing.Color.FromArgb(177, 177, 177);
            colorStructForClient.ColorForBottomBegin = System.Drawing.Color.FromArgb(177, 177, 177);
            colorStructForClient.ColorForBottomEnd = System.Drawing.Color.FromArgb(177, 177, 177);
            colorStructForClient.ColorForTopBegin = System.Drawing.Color.FromArgb(177, 177, 177);
            colorStructForClient.ColorForTopEnd = System.Drawing.Color.FromArgb(177, 177, 177);
            this.PanelWithFillStyleForClient.ColorStructFor4LevelLinearGradient = colorStructForClient;
            this.PanelWithFillStyleForClient.Controls.Add(this.PanelMainBg);
            this.PanelWithFillStyleForClient.Controls.Add(this.PanelWithFillStyleForBottom);
            this.PanelWithFillStyleForClient.Controls.Add(this.PanelWithFillStyleForTop);
            this.PanelWithFillStyleForClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleForClient.Location = new System.Drawing.Point(1, 1);
            this.PanelWithFillStyleForClient.Name = "PanelWithFillStyleForClient";
            this.PanelWithFillStyleForClient.Radius = 0;
            this.PanelWithFillStyleForClient.RoundStyle = ElraTra.Common.UI.RoundStyleEx.None;
            this.PanelWithFillStyleForClient.Size = new System.Drawing.Size(582, 337);
            this.PanelWithFillStyleForClient.TabIndex = 4;
            // 
            // PanelMainBg
            // 
            this.PanelMainBg.BackColor = System.Drawing.Color.FromArgb(177, 177, 177);
            this.PanelMainBg.BasePosition = 1F;
            colorStructForMainBg.ColorForBorderInner = System.Drawing.Color.FromArgb(230, 238, 248);
            colorStructForMainBg.ColorForBorderOuter = System.Drawing.Color.Gray;
            colorStructForMainBg.ColorForBottomBegin = System.Drawing.Color.FromArgb(235, 235, 235);
            colorStructForMainBg.ColorForBottomEnd = System.Drawing.Color.FromArgb(235, 235, 235);
            colorStructForMainBg.ColorForTopBegin = System.Drawing.Color.FromArgb(235, 235, 235);
            colorStructForMainBg.ColorForTopEnd = System.Drawing.Color.FromArgb(235, 235, 235);
            this.PanelMainBg.ColorStructFor4LevelLinearGradient = colorStructForMainBg;
            this.PanelMainBg.Controls.Add(this.PanelWithFillStyleForFill);
            this.PanelMainBg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelMainBg.Location = new System.Drawing.Point(0, 32);
            this.PanelMainBg.Name = "PanelMainBg";
            this.PanelMainBg.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.PanelMainBg.Radius = 0;
            this.PanelMainBg.RoundStyle = ElraTra.Common.UI.RoundStyleEx.None;
            this.PanelMainBg.Size = new System.Drawing.Size(582, 272);
            this.PanelMainBg.TabIndex = 7;
            // 
            // PanelWithFillStyleForFill
            // 
            this.PanelWithFillStyleForFill.BackColor = System.Drawing.Color.FromArgb(242, 245, 250);
            this.PanelWithFillStyleForFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelWithFillStyleForFill.Location = new System.Drawing.Point(0, 1);
            this.PanelWithFillStyleForFill.Name = "PanelWithFillStyleForFill";
            this.PanelWithFillStyleForFill.Size = new System.Drawing.Size(582, 270);
            this.PanelWithFillStyleForFill.TabIndex = 8;
            // 
            // PanelWithFillStyleForBottom
            // 
            this.PanelWithFillStyleForBottom.BackColor = System.Drawing.Color.FromArgb(232, 237, 243);
            this.PanelWithFillStyleForBottom.BasePosition = 1F;
            colorStructForBottom.ColorForBorderInner = System.Drawing.Color.FromArgb(230, 238, 248);
            colorStructForBottom.ColorForBorderOuter = System.Drawing.Color.Gray;
            colorStructForBottom.ColorForBottomBegin = System.Drawing.Color.FromArgb(232, 237, 243);
            colorStructForBottom.ColorForBottomEnd = System.Drawing.Color.FromArgb(232, 237, 243);
            colorStructForBottom.ColorForTopBegin = System.Drawing.Color.FromArgb(232, 237, 243);
            colorStructForBottom.ColorForTopEnd = System.Drawing.Color.FromArgb(232, 237, 243);
            this.PanelWithFillStyleForBottom.ColorStructFor4LevelLinearGradient = colorStructForBottom;
            this.PanelWithFillStyleForBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelWithFillStyleForBottom.Location = new System.Drawing.Point(0, 304);
            this.PanelWithFillStyleForBottom.Name = "PanelWithFillStyleForBottom";
            this.PanelWithFillStyleForBottom.Radius = 0;
            this.PanelWithFillStyleForBottom.RoundStyle = ElraTra.Common.UI.RoundStyleEx.None;
            this.PanelWithFillStyleForBottom.Size = new System.Drawing.Size(582, 33);
            this.PanelWithFillStyleForBottom.TabIndex = 6;
            // 
            // PanelWithFillStyleForTop
            // 
            this.PanelWithFillStyleForTop.BackColor = System.Drawing.Color.FromArgb(202, 232, 255);
            this.PanelWithFillStyleForTop.BasePosition = 1F;
            colorStructForTop.ColorForBorderInner = System.Drawing.Color.FromArgb(230, 238, 248);
            colorStructForTop.ColorForBorderOuter = System.Drawing.Color.Gray;
            colorStructForTop.ColorForBottomBegin = System.Drawing.Color.FromArgb(202, 232, 255);
            colorStructForTop.ColorForBottomEnd = System.Drawing.Color.FromArgb(202, 232, 255);
            colorStructForTop.ColorForTopBegin = System.Drawing.Color.FromArgb(202, 232, 255);
            colorStructForTop.ColorForTopEnd = System.Drawing.Color.FromArgb(202, 232, 255);
            this.PanelWithFillStyleForTop.ColorStructFor4LevelLinearGradient = colorStructForTop;
            this.PanelWithFillStyleForTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.PanelWithFillStyleForTop.Location = new System.Drawing.Point(0, 0);
            this.PanelWithFillStyleForTop.Name = "PanelWithFillStyleForTop";
            this.PanelWithFillStyleForTop.Radius = 0;
            this.PanelWithFillStyleForTop.RoundStyle = ElraTra.Common.UI.RoundStyleEx.None;
            this.PanelWithFillStyleForTop.Size = new System.Drawing.Size(582, 32);
            this.PanelWithFillStyleForTop.TabIndex = 5;
            this.PanelWithFillStyleForTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelWithFillStyleForTop_MouseDown);
            // 
            // ViewForPopupExBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(177, 177, 177);
            this.ClientSize = new System.Drawing.Size(584, 339);
            this.Controls.Add(this.PanelWithFillStyleForClient);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ViewForPopupExBase";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.Text = "ViewForPopupBase";
            this.PanelWithFillStyleForClient.ResumeLayout(false);
            this.PanelMainBg.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
