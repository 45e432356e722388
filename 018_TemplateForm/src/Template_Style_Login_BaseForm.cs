/*
 * A base form for login windows that paints its own rounded body and uses TransparencyKey to hide
 * everything else. BackColor and TransparencyKey are both SystemColors.Control, so any area
 * OnPaint does not cover shows through, including the top 20 pixels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TemplateForm
{
	/// <summary>
	/// BaseForm 的摘要说明。
	/// </summary>
	public class Template_Style_Login_BaseForm: Template_BaseForm
	{
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // login
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BorderEffect = false;
            this.ClientSize = new System.Drawing.Size(352, 200);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "Template_Style_Login_BaseForm";
            this.Radius = 20;
            this.RoundStyleBorder = RoundStyleFlags.LeftTop;
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.ResumeLayout(false);

        }

		//构造函数
		public Template_Style_Login_BaseForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			this.SetStyle(ControlStyles.UserPaint,true);                      
			this.SetStyle(ControlStyles.AllPaintingInWmPaint,true);  
			this.SetStyle(ControlStyles.DoubleBuffer,true);                   
			// Replaces the single rounded corner set in InitializeComponent with all four corners.
			this.RoundStyleBorder = RoundStyleFlags.LeftTop|RoundStyleFlags.RightTop|RoundStyleFlags.LeftBottom|RoundStyleFlags.RightBottom;
			this.BorderEffect=false;
			
		}

		#region 属性
		private System.ComponentModel.IContainer components = null;
		public Color ColorFill
		{
			get {return m_ColorFill;}
			set
			{
				m_ColorFill=value;
				this.Invalidate();
			}
		}
		#endregion 属性

		#region 字段
		private Color	m_ColorFill= Color.FromArgb(176, 203, 239);
		#endregion 字段

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			try
			{
				Graphics g=e.Graphics;
				g.PageUnit=GraphicsUnit.Pixel;

				using(SmoothingModeGraphics smGraphics=new SmoothingModeGraphics(g, System.Drawing.Drawing2D.SmoothingMode.AntiAlias))
				{
					//Point有message标题栏
					Rectangle rectMain=new Rectangle(
						this.DisplayRectangle.X,this.DisplayRectangle.Y+20,
						this.DisplayRectangle.Width,Math.Max(this.DisplayRectangle.Height-20,0));

					// rectMain starts 20 pixels down. A 352x200 display area gives (0,20,352,180),
					// and Math.Max keeps the height at 0 when the form is shorter than 20.
					using(System.Drawing.Drawing2D.GraphicsPath path=
							  GraphicsPathHelper.CreatePath(rectMain, this.Radius, this.RoundStyleBorder))
					{
						//fill背景
						using(Pen pen=new Pen(
								  ColorBorder,(float)WidthFormBorder))			
						{
							// Fills before outlining, so the inherited ColorBorder pen at
							// WidthFormBorder draws on top of the fill.
							g.FillPath(new SolidBrush(ColorFill), path);
							g.DrawPath(pen, path);
						}
					}
				}
			}
			catch{}
		}



	}
}
