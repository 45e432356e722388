/*
 * Builds a borderless form from three styled panels: a filled client panel holds a top bar and a
 * bottom bar, and the one-pixel padding lets the gray form background show as a frame. A single
 * press on the top bar lets the user drag the window.
 */
using System.Windows.Forms;
using ElraTra.Common.UI;
using System.Data.SqlServerCe;

namespace NSuite
{
	public class ViewForPopupEx2Base : Form
	{
        public ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForTop;
        public ElraTra.Common.UI.PanelWithFillStyle PanelWithFillStyleForBottom;

		public PanelWithFillStyle PanelWithFillStyleForClient;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;
		
		#region 设计器初始化构件
		
		private void InitializeComponent()
		{
			PanelWithFillStyleForClient = new ElraTra.Common.UI.PanelWithFillStyle();
			PanelWithFillStyleForBottom = new ElraTra.Common.UI.PanelWithFillStyle();
			PanelWithFillStyleForTop = new ElraTra.Common.UI.PanelWithFillStyle();
			PanelWithFillStyleForClient.SuspendLayout();
			this.SuspendLayout();
			//
			// PanelWithFillStyleForClient
			//
			PanelWithFillStyleForClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(177)))), ((int)(((byte)(177)))));
			PanelWithFillStyleForClient.BasePosition = 1.0F;
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient ColorStructFor4LevelLinearGradientForClient = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            ColorStructFor4LevelLinearGradientForClient.ColorForBorderInner = System.Drawing.Color.Transparent;
            ColorStructFor4LevelLinearGradientForClient.ColorForBorderOuter = System.Drawing.Color.FromArgb(177,177,177);
            ColorStructFor4LevelLinearGradientForClient.ColorForBottomBegin = System.Drawing.Color.FromArgb(177, 177, 177);
            ColorStructFor4LevelLinearGradientForClient.ColorForBottomEnd = System.Drawing.Color.FromArgb(177, 177, 177);
            ColorStructFor4LevelLinearGradientForClient.ColorForTopBegin = System.Drawing.Color.FromArgb(177, 177, 177);
            ColorStructFor4LevelLinearGradientForClient.ColorForTopEnd = System.Drawing.Color.FromArgb(177, 177, 177);
            PanelWithFillStyleForClient.ColorStructFor4LevelLinearGradient = ColorStructFor4LevelLinearGradientForClient;
			PanelWithFillStyleForClient.Controls.Add(this.PanelWithFillStyleForBottom);
			PanelWithFillStyleForClient.Controls.Add(this.PanelWithFillStyleForTop);
			PanelWithFillStyleForClient.Dock = System.Windows.Forms.DockStyle.Fill;
			PanelWithFillStyleForClient.Location = new System.Drawing.Point(1, 1);
			PanelWithFillStyleForClient.Name = "PanelWithFillStyleForClient";
			PanelWithFillStyleForClient.Radius = 0;
			PanelWithFillStyleForClient.RoundStyle = ElraTra.Common.UI.RoundStyleEx.None;
			PanelWithFillStyleForClient.Size = new System.Drawing.Size(445, 314);
			PanelWithFillStyleForClient.TabIndex = 4;
			// 
			// PanelWithFillStyleForBottom
			// 
			PanelWithFillStyleForBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(237)))), ((int)(((byte)(243)))));
			PanelWithFillStyleForBottom.BasePosition = 1.0F;
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient ColorStructFor4LevelLinearGradientForBottom = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            ColorStructFor4LevelLinearGradientForBottom.ColorForBorderInner = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            ColorStructFor4LevelLinearGradientForBottom.ColorForBorderOuter = System.Drawing.Color.Gray;
            ColorStructFor4LevelLinearGradientForBottom.ColorForBottomBegin = System.Drawing.Color.FromArgb(232, 237, 243);
            ColorStructFor4LevelLinearGradientForBottom.ColorForBottomEnd = System.Drawing.Color.FromArgb(232, 237, 243);
            ColorStructFor4LevelLinearGradientForBottom.ColorForTopBegin = System.Drawing.Color.FromArgb(232, 237, 243);
            ColorStructFor4LevelLinearGradientForBottom.ColorForTopEnd = System.Drawing.Color.FromArgb(232, 237, 243);
			PanelWithFillStyleForBottom.ColorStructFor4LevelLinearGradient = ColorStructFor4LevelLinearGradientForBottom;
			PanelWithFillStyleForBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			PanelWithFillStyleForBottom.Location = new System.Drawing.Point(0, 281);
			PanelWithFillStyleForBottom.Name = "PanelWithFillStyleForBottom";
			PanelWithFillStyleForBottom.Radius = 0;
			PanelWithFillStyleForBottom.RoundStyle = ElraTra.Common.UI.RoundStyleEx.None;
			PanelWithFillStyleForBottom.Size = new System.Drawing.Size(445, 33);
			PanelWithFillStyleForBottom.TabIndex = 6;
			// 
			// PanelWithFillStyleForTop
			// 
			PanelWithFillStyleForTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(202)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
			PanelWithFillStyleForTop.BasePosition = 1.0F;
            ElraTra.Common.UI.ColorStructFor4LevelLinearGradient ColorStructFor4LevelLinearGradientForTop = new ElraTra.Common.UI.ColorStructFor4LevelLinearGradient();
            ColorStructFor4LevelLinearGradientForTop.ColorForBorderInner = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            ColorStructFor4LevelLinearGradientForTop.ColorForBorderOuter = System.Drawing.Color.Gray;
            ColorStructFor4LevelLinearGradientForTop.ColorForBottomBegin = System.Drawing.Color.FromArgb(202, 232, 255);
            ColorStructFor4LevelLinearGradientForTop.ColorForBottomEnd = System.Drawing.Color.FromArgb(202, 232, 255);
            ColorStructFor4LevelLinearGradientForTop.ColorForTopBegin = System.Drawing.Color.FromArgb(202, 232, 255);
            ColorStructFor4LevelLinearGradientForTop.ColorForTopEnd = System.Drawing.Color.FromArgb(202, 232, 255);
			PanelWithFillStyleForTop.ColorStructFor4LevelLinearGradient = ColorStructFor4LevelLinearGradientForTop;
			PanelWithFillStyleForTop.Dock = System.Windows.Forms.DockStyle.Top;
			PanelWithFillStyleForTop.Location = new System.Drawing.Point(0, 0);
			PanelWithFillStyleForTop.Name = "PanelWithFillStyleForTop";
			PanelWithFillStyleForTop.Radius = 0;
			PanelWithFillStyleForTop.RoundStyle = ElraTra.Common.UI.RoundStyleEx.None;
			PanelWithFillStyleForTop.Size = new System.Drawing.Size(445, 32);
			PanelWithFillStyleForTop.TabIndex = 5;
			PanelWithFillStyleForTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PanelWithFillStyleForTop_MouseDown);
			// 
			// ViewForEWAPInfoBase
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(177)))), ((int)(((byte)(177)))));
			this.ClientSize = new System.Drawing.Size(447, 316);
			this.Controls.Add(this.PanelWithFillStyleForClient);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ViewForEWAPInfoBase";
			this.Padding = new System.Windows.Forms.Padding(1);
			Text = "ViewForPopupBase";
			PanelWithFillStyleForClient.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#region 构造方法
        const int WM_SYSCOMMAND = 0x0112;
        const int SC_MOVE = 0xF010;
        const int HTCAPTION = 0x0002;

		public ViewForPopupEx2Base()
		{
			//
			// 设计器初始化控件
			//
			InitializeComponent();
		}

        private void PanelWithFillStyleForTop_MouseDown(object sender, MouseEventArgs e)
        {
            // Double-clicks have Clicks of 2 and do not start a move.
            if (e.Clicks == 1)  //在空白区，单击
            {
                ElraTra.Common.NativeMethods.ReleaseCapture();
                // Releasing capture first lets Windows run its own move loop, so the form follows
                // the cursor even without a title bar.
                ElraTra.Common.NativeMethods.SendMessage(this.Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
            }
        }

		#endregion
    }
}
