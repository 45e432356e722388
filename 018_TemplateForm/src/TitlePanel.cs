/*
 * Draws a rounded, gradient title-bar panel by handing its colors, corner radius, angle and ratio
 * to GraphicsPathHelper.PaintGradientControl on every paint. The panel only stores these nine
 * settings; each setter invalidates, so a change shows on the next paint. The helper does all of
 * the drawing, and the panel itself never interprets the values it passes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace TemplateForm
{
	/// <summary>
	/// TitlePanel 的摘要说明。
	/// </summary>
	public class TitlePanel : Panel
	{
		/// <summary>
		/// Top and bottom gradient color pairs plus two border colors, passed in this order to the
		/// helper.
		/// </summary>
		private Color m_ColorTopBegin = Color.FromArgb(228, 235, 246);
		private Color m_ColorTopEnd = Color.FromArgb(217, 231, 249);
		private Color m_ColorBottomBegin = Color.FromArgb(204, 223, 248);
		private Color m_ColorBottomEnd = Color.FromArgb(219, 244, 254);
		private Color m_ColorTopBorder = Color.FromArgb(176, 207, 247);
		private Color m_ColorBottomBorder = Color.FromArgb(219, 232, 249);
		private float m_PaintAngle = 90.0F;
		/// <summary>
		/// Passed to the helper unchanged, like the angle and the radius.
		/// </summary>
		private float m_PaintRatio = 0.35F;
		private int m_Radius = 8;

		public TitlePanel()
		{
			// UserPaint with double buffering lets OnPaint draw the full surface off-screen, which
			// avoids flicker while resizing.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
			this.Size = new Size(100, 20);
		}
		[Browsable(true)]
		public Color ColorTopBegin
		{
			get { return m_ColorTopBegin; }
			set
			{
				m_ColorTopBegin = value;
				this.Invalidate();
			}
		}
		[Browsable(true)]
		public Color ColorTopEnd
		{
			get { return m_ColorTopEnd; }
			set
			{
				m_ColorTopEnd = value;
				this.Invalidate();
			}
		}
		[Browsable(true)]
		public Color ColorBottomBegin
		{
			get { return m_ColorBottomBegin; }
			set
			{
				m_ColorBottomBegin = value;
				this.Invalidate();
			}
		}
		[Browsable(true)]
		public Color ColorBottomEnd
		{
			get { return m_ColorBottomEnd; }
			set
			{
				m_ColorBottomEnd = value;
				this.Invalidate();
			}
		}
		[Browsable(true)]
		public Color ColorTopBorder
		{
			get { return m_ColorTopBorder; }
			set
			{
				m_ColorTopBorder = value;
				this.Invalidate();
			}
		}
		[Browsable(true)]
		public Color ColorBottomBorder
		{
			get { return m_ColorBottomBorder; }
			set
			{
				m_ColorBottomBorder = value;
				this.Invalidate();
			}
		}
		[Browsable(true)]
		public float PaintAngle
		{
			get { return m_PaintAngle; }
			set
			{
				m_PaintAngle = value;
				this.Invalidate();
			}
		}
		[Browsable(true)]
		public float PaintRatio
		{
			get { return m_PaintRatio; }
			set
			{
				m_PaintRatio = value;
				this.Invalidate();
			}
		}
		[Browsable(true)]
		public int Radius
		{
			get { return m_Radius; }
			set
			{
				m_Radius = value;
				this.Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				base.OnPaint(e);
				Rectangle rect = this.ClientRectangle;
				// Skips painting when the panel has no area, for example when it is collapsed to 0
				// height.
				if (rect.Width <= 0 || rect.Height <= 0)
					return;
				GraphicsPathHelper.PaintGradientControl(this,
					e.Graphics,
					m_ColorTopBegin,
					m_ColorTopEnd,
					m_ColorBottomBegin,
					m_ColorBottomEnd,
					m_ColorTopBorder,
					m_ColorBottomBorder,
					m_Radius,
					m_PaintAngle,
					m_PaintRatio);
			}
			catch (Exception exp)
			{
				// A failure while painting is only written to the console, so the panel stays
				// unpainted instead of the exception reaching the UI thread.
				Console.WriteLine(exp.Message);
			}
		}
		
		/// <summary>
		/// ResizeRedraw is not set, so without this a resize would repaint only newly exposed areas
		/// and leave the stretched gradient stale.
		/// </summary>
		protected override void OnResize(EventArgs eventargs)
		{
			base.OnResize(eventargs);
			this.Invalidate();
		}
	}
}
