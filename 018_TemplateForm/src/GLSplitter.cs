/*
 * Turns a Splitter into a 3D-looking bar by painting its whole background as a linear gradient
 * from the light color to the dark color at the paint angle, then outlining it in the border
 * color. Each color and angle property setter stores the value and invalidates, so
 * OnPaintBackground picks it up on the next paint. The resize cursor follows the Dock side: it is
 * set in the constructor and again on every DockChanged. A system color change resets the light
 * and dark colors to the ProfessionalColors separator colors.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace TemplateForm
{
	/// <summary>
	/// GLSplitter 的摘要说明。
	/// </summary>
	[ToolboxItem(true)]
	[Description("3D Style Splitter")]
	[ToolboxBitmap(typeof(Splitter))]
	public class GLSplitter : Splitter
	{
		/// <summary>
		/// Backing fields for the designer properties below; only OnPaintBackground reads them.
		/// </summary>
		private Color splitterLightColor;
		private Color splitterDarkColor;
		private Color splitterBorderColor;
		/// <summary>
		/// Degrees, passed straight to LinearGradientBrush, which measures clockwise from the
		/// x-axis, so 90 runs from light at the top edge to dark at the bottom.
		/// </summary>
		private float splitterPaintAngle;

		[DefaultValue(typeof(System.Drawing.Color), "ProfessionalColors.SeparatorLight")]
		[Category("GLSplitter")]
		[Browsable(true)]
		[Description("Splitter Light Color")]
		public Color SplitterLightColor
		{
			set
			{
				this.splitterLightColor = value;
				this.Invalidate();
			}
			get
			{
				return this.splitterLightColor;
			}
		}

		[DefaultValue(typeof(System.Drawing.Color), "ProfessionalColors.SeparatorDark")]
		[Browsable(true)]
		[Category("GLSplitter")]
		[Description("Splitter Dark Color")]
		public Color SplitterDarkColor
		{
			set
			{
				this.splitterDarkColor = value;
				this.Invalidate();
			}
			get
			{
				return this.splitterDarkColor;
			}
		}

		[Description("Splitter OutSide Border Color")]
		[Browsable(true)]
		[Category("GLSplitterl")]
		[DefaultValue(typeof(System.Drawing.Color), "ProfessionalColors.SeparatorDark")]
		public Color SplitterBorderColor
		{
			set
			{
				this.splitterBorderColor = value;
				this.Invalidate();
			}
			get
			{
				return this.splitterBorderColor;
			}
		}

		[Description("Splitter 绘制角度")]
		[Category("GLSplitter")]
		[Browsable(true)]
		public float SplitterPaintAngle
		{
			set
			{
				this.splitterPaintAngle = value;
				this.Invalidate();
			}
			get
			{
				return this.splitterPaintAngle;
			}
		}

		public GLSplitter()
		{
			// 必需支持此模样式
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
			//初始化变量
			this.splitterLightColor = Color.FromArgb(191, 219, 255);
			this.splitterDarkColor = Color.FromArgb(102, 146, 205);
			// Transparent by default, so the outline in OnPaintBackground draws nothing visible
			// until a color is assigned.
			this.splitterBorderColor = Color.Transparent;
			this.splitterPaintAngle = 90.0F;
			this.Size = new System.Drawing.Size(4, 100);//初始化把手长度4pix，高度100pix

			//设置鼠标形状
			SetCursorStyle();

			//相应事件
			this.DockChanged += delegate(object e, System.EventArgs l) { SetCursorStyle(); };
			// Goes through the property setters, so each reset also invalidates; any custom light
			// or dark color is overwritten here.
			this.SystemColorsChanged += delegate(object e, System.EventArgs l) { SplitterDarkColor = ProfessionalColors.SeparatorDark; SplitterLightColor = ProfessionalColors.SeparatorLight; };
			// The gradient is stretched over the full client rectangle, so a resize has to repaint
			// everything, not only the newly exposed strip.
			this.Resize += delegate(object sender, System.EventArgs e) { Invalidate(); };
		}

		//设置鼠标形状
		private void SetCursorStyle()
		{
			// A Left or Right docked splitter is dragged sideways and a Top or Bottom one
			// vertically; Fill and None get the default arrow.
			if (this.Dock == DockStyle.Left || this.Dock == DockStyle.Right)
				this.Cursor = Cursors.SizeWE;//SizeWE 鼠标处于东西方向移动状态
			else if (this.Dock == DockStyle.Bottom || this.Dock == DockStyle.Top)
				this.Cursor = Cursors.SizeNS;//Cursors.SizeNS 鼠标处于南北方向移动状态
			else
				this.Cursor = Cursors.Default;//默认的鼠标形式
		}

		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			base.OnPaintBackground(pevent);

			Rectangle clientRect = this.ClientRectangle;

			// LinearGradientBrush throws ArgumentException for an empty rectangle, which a
			// collapsed splitter of width or height 0 would produce.
			if (clientRect.Width <= 0 || clientRect.Height <= 0)
				return;

			// 创建刷子
			using (Brush brush = new LinearGradientBrush(clientRect, this.SplitterLightColor, this.SplitterDarkColor, this.SplitterPaintAngle))
			{
				pevent.Graphics.FillRectangle(brush, clientRect);
			}
			//绘制边框
			pevent.Graphics.DrawRectangle(new Pen(this.SplitterBorderColor), new Rectangle(0, 0, this.Width - 1, this.Height));
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
		}
	}
}
