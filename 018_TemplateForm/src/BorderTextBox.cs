/*
 * Draws a rounded border around an embedded borderless TextBox and changes the border's color by
 * state. Property setters store a value, then either re-run OnResize for values that affect layout
 * or just invalidate. Mouse and focus events from both the inner TextBox and the control itself
 * write the shared ControlState field, and OnPaint reads it to pick the border color. OnResize
 * ties the control's height to the inner box's height and insets the box by half the radius.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace TemplateForm
{
    /// <summary>
    /// 边框TextBox
    /// </summary>
    [ToolboxBitmap(typeof(TextBox))]
    [Description("BorderTextBox"), 
        ToolboxItem(true)]
    public class BorderTextBox:UserControl
	{
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Public field, also returned by TextBoxInner; both give the same instance created in
		/// InitializeComponent.
		/// </summary>
		public TextBox InnerTextBox;

		protected override void Dispose( bool disposing )
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 组件设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.InnerTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // InnerTextBox
            // 
            this.InnerTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.InnerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.InnerTextBox.Location = new System.Drawing.Point(1, 1);
            this.InnerTextBox.Name = "InnerTextBox";
            this.InnerTextBox.Size = new System.Drawing.Size(200, 14);
            this.InnerTextBox.TabIndex = 0;
            // 
            // BorderTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.InnerTextBox);
            this.Name = "TransparentUserControl";
            this.Size = new System.Drawing.Size(204, 16);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#region 属性
		private int m_Radius=4;
		public int Radius
		{
			get{return m_Radius;}
			set
			{
				m_Radius=value;
				// Re-runs layout instead of only invalidating, because the radius sets both the
				// inner box's inset and the control's height.
				this.OnResize(EventArgs.Empty);
			}
		}

		private bool m_IsBorderEffect=true;
		public bool IsBorderEffect
		{
			get{return m_IsBorderEffect;}
			set
			{
				m_IsBorderEffect=value;
				this.Invalidate();
			}
		}

		private bool m_IsFullEffect=true;
		public bool IsFullEffect
		{
			get{return m_IsFullEffect;}
			set
			{
				m_IsFullEffect=value;
				this.Invalidate();
			}
		}

		
		/// <summary>
		/// Written by the focus and mouse handlers and by the Enabled setter; OnPaint maps it to
		/// one of the four border colors.
		/// </summary>
		private ControlState ControlState=ControlState.Normal;


		private Color m_BorderColorNormal=Color.FromArgb(255,68,68,68);
		public Color BorderColorNormal
		{
			get{return m_BorderColorNormal;}
			set
			{
				m_BorderColorNormal=value;
				this.Invalidate();
			}
		}

		private Color m_BorderColorHover=Color.FromName("Blue");
		public Color BorderColorHover
		{
			get{return m_BorderColorHover;}
			set
			{
				m_BorderColorHover=value;
				this.Invalidate();
			}
		}
		
		private Color m_BorderColorFocus=Color.FromName("Navy");
		public Color BorderColorFocus
		{
			get{return m_BorderColorFocus;}
			set
			{
				m_BorderColorFocus=value;
				this.Invalidate();
			}
		}
		
		private Color m_BorderColorDisable=SystemColors.ControlDark;
		public Color BorderColorDisable
		{
			get{return m_BorderColorDisable;}
			set
			{
				m_BorderColorDisable=value;
				this.Invalidate();
			}
		}	
	
		/// <summary>
		/// Used only as the pen width of the drawn outline; changing it does not move or resize the
		/// inner box.
		/// </summary>
		private float m_BoardWidth=1.0f;	
		public float BoardWidth
		{
			get{return m_BoardWidth;}
			set
			{
				m_BoardWidth=value;
				this.Invalidate();
			}
		}
		
		private RoundStyleFlags m_RoundStyleFlags=
			RoundStyleFlags.LeftTop|RoundStyleFlags.RightTop|RoundStyleFlags.LeftBottom|RoundStyleFlags.RightBottom;
		public RoundStyleFlags RoundStyleFlags 
		{
			get
			{
				return m_RoundStyleFlags;
			}
			set
			{
				m_RoundStyleFlags = value;
				this.Invalidate();
			}
		}

		private string m_Text="";
		[DefaultValue(""),Browsable(true), 
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public new string	 Text 	
		{
			get{
				// Reads from the inner box on every call, so text the user typed is returned
				// rather than just the last assigned value.
				m_Text=this.InnerTextBox.Text;
				return m_Text;
			}
			set
			{
				m_Text = value;
				this.InnerTextBox.Text=m_Text;
				this.Invalidate();
			}
		}

		private bool m_Enabled=true;
		public bool Enabled 
		{
			get
			{
				return m_Enabled;
			}
			set
			{
				m_Enabled = value;
				// Only disabling sets the state here; enabling leaves ControlState as it is until
				// the next mouse or focus event changes it.
				if(!m_Enabled)
					this.ControlState = ControlState.Disable;
				this.InnerTextBox.Enabled=m_Enabled;
				this.Invalidate();
			}
		}
		
		private Font m_Font=new Font("宋体",9F);
		[DefaultValue("宋体, 9pt"), Browsable(true),
		 DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public new Font Font 
		{
			get
			{
				// Like Text, the getter refreshes the cached font from the inner box so it matches
				// what is actually shown.
				m_Font = this.InnerTextBox.Font;
				return m_Font;
			}
			set
			{
				m_Font = value;
				this.InnerTextBox.Font=m_Font;
				// A different font changes the inner box's height, so layout is redone to grow or
				// shrink the control around it.
				this.OnResize(EventArgs.Empty);
			}
		}

		public TextBox TextBoxInner 
		{
			get
			{
				return this.InnerTextBox;
			}
		}
		#endregion 属性

		#region 构造函数
		public BorderTextBox()
		{
			InitializeComponent ();
			// SupportsTransparentBackColor has to be on before BackColor is set to Transparent
			// below, since WinForms rejects a transparent back color without this style.
			SetStyle (ControlStyles.SupportsTransparentBackColor, true);
			SetStyle (ControlStyles.DoubleBuffer, true);  
			SetStyle (ControlStyles.OptimizedDoubleBuffer, true);  
			SetStyle (ControlStyles.AllPaintingInWmPaint, true);  
			SetStyle (ControlStyles.UserPaint, true);
			SetStyle (ControlStyles.Selectable, true);
			this.BackColor =Color.Transparent;

			// The inner box covers most of the control, so its own mouse and focus events are
			// tracked in addition to the control's.
			this.InnerTextBox.MouseEnter +=new EventHandler(InnerTextBox_MouseEnter);
			this.InnerTextBox.MouseLeave +=new EventHandler(InnerTextBox_MouseLeave);
			this.InnerTextBox.MouseHover +=new EventHandler(InnerTextBox_MouseHover);
			this.InnerTextBox.GotFocus +=new EventHandler(InnerTextBox_GotFocus);
			this.InnerTextBox.LostFocus +=new EventHandler(InnerTextBox_LostFocus);

		}
		#endregion 构造函数


		#region 内部跟踪Mouse
		private void InnerTextBox_LostFocus(object sender, EventArgs e)
		{
			if(this.m_Enabled)
				this.ControlState = ControlState.Normal;
			this.Invalidate();
		}

		private void InnerTextBox_GotFocus(object sender, EventArgs e)
		{
			if(this.m_Enabled)
				this.ControlState = ControlState.Focused;
			this.Invalidate();
		}

		private void InnerTextBox_MouseHover(object sender, EventArgs e)
		{
			if(this.m_Enabled)
			{
				// Focus outranks hover: a focused box keeps the focus color while the pointer is
				// over it.
				if(this.InnerTextBox.Focused)
					this.ControlState = ControlState.Focused;
				else
					this.ControlState = ControlState.Hover;
			}	
			this.Invalidate();
		}

		private void InnerTextBox_MouseLeave(object sender, EventArgs e)
		{
			if(this.m_Enabled)
			{
				// Leaving with the pointer falls back to Normal only when the inner box is not
				// focused.
				if(this.InnerTextBox.Focused)
					this.ControlState = ControlState.Focused;
				else
					this.ControlState = ControlState.Normal;
			}
			this.Invalidate();
		}

		private void InnerTextBox_MouseEnter(object sender, EventArgs e)
		{	
			if(this.m_Enabled)
			{
				if(this.InnerTextBox.Focused)
					this.ControlState = ControlState.Focused;
				else
					this.ControlState = ControlState.Hover;
			}
			this.Invalidate();
		}
		#endregion

		#region Override Event
		/// <summary>
		/// These mirror the inner box handlers for when the pointer is over the margin that the
		/// inner box does not cover.
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			if(this.m_Enabled)
			{
				if(this.InnerTextBox.Focused)
					this.ControlState = ControlState.Focused;
				else
					this.ControlState = ControlState.Hover;
			}
			this.Invalidate();
		}
		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
			if(this.m_Enabled)
			{
				if(this.InnerTextBox.Focused)
					this.ControlState = ControlState.Focused;
				else
					this.ControlState = ControlState.Hover;
			}
			this.Invalidate();
		}
		protected override void OnMouseLeave(EventArgs e)
		{	
			base.OnMouseLeave(e);
			if(this.m_Enabled)
			{
				if(this.InnerTextBox.Focused)
					this.ControlState = ControlState.Focused;
				else
					this.ControlState = ControlState.Normal;
			}
			this.Invalidate();
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			// Forwards focus to the inner box, so typing reaches it when the control itself is
			// tabbed to or clicked.
			this.InnerTextBox.Focus();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// With IsBorderEffect the extra height equals the radius, otherwise it is a fixed 2
			// pixels. Example: inner height 14 and radius 4 give a height of 18 with the box at
			// (2,2), and a 204-wide control gives the box a width of 200.
			int iHeight = this.IsBorderEffect?this.m_Radius:2;
            this.Height = InnerTextBox.Height + iHeight;
			this.InnerTextBox.Location= new Point(this.m_Radius/2,this.m_Radius/2);
			this.InnerTextBox.Width=this.Width-this.m_Radius;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				base.OnPaint(e);
				Graphics g = e.Graphics;
				g.PageUnit=GraphicsUnit.Pixel;
				using(SmoothingModeGraphics smGraphics=new SmoothingModeGraphics(g,SmoothingMode.HighQuality))
				{
					using(GraphicsPath path = 
							  GraphicsPathHelper.CreatePath(this.DisplayRectangle,this.m_Radius,this.m_RoundStyleFlags))
					{
						// Filling with the inner box's back color makes the margin around the box
						// match it, so the box reads as one field inside the border.
						if(this.IsFullEffect)
							g.FillPath(new SolidBrush(this.InnerTextBox.BackColor),path);
						// Starts at the disabled color, so a state not listed in the switch is
						// drawn with it.
						Color borderColor = m_BorderColorDisable;
						switch(this.ControlState)
						{
							case ControlState.Normal:
								borderColor = m_BorderColorNormal;
								break;
							case ControlState.Hover:
								borderColor = m_BorderColorHover;
								break;
							case ControlState.Focused:
								borderColor = m_BorderColorFocus;
								break;
							case ControlState.Disable:
								borderColor = m_BorderColorDisable;
								break;
						}
						using(Pen borderPen=new Pen(borderColor,this.m_BoardWidth))
						{
							g.DrawPath(borderPen,path);
						}
					}
				}
			}
			catch{}

		}
		#endregion
	}
}
