/*
 * A borderless notice window that reports how many new SMS templates there are and closes itself
 * after 30 seconds. Silver is both the back colour and the transparency key, so the silver parts
 * of the background image show through. The countdown starts in the constructor. Clicking the link
 * opens the template view through NSuiteFormEx before closing, and the close picture closes the
 * window at once.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace NSuite
{
	public class ToolTipForSMSTemplate : System.Windows.Forms.Form
    {		
		private System.Windows.Forms.PictureBox PictureBoxForType;
		private System.Windows.Forms.Label LabelContent;
		private System.Windows.Forms.LinkLabel LinkLabelToTarget;
		private System.Windows.Forms.PictureBox PictureBoxClose;
        private System.Windows.Forms.Timer timerForSelfKill;

		/// <summary>
		/// Clean up any resources being used 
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

		#region Windows Form Generated Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolTipForSMSTemplate));
            this.PictureBoxForType = new System.Windows.Forms.PictureBox();
            this.LabelContent = new System.Windows.Forms.Label();
            this.LinkLabelToTarget = new System.Windows.Forms.LinkLabel();
            this.PictureBoxClose = new System.Windows.Forms.PictureBox();
            this.timerForSelfKill = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxForType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxClose)).BeginInit();
            this.SuspendLayout();
            // 
            // PictureBoxForType
            // 
            this.PictureBoxForType.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxForType.Image = ((System.Drawing.Image)(resources.GetObject("PictureBoxForType.Image")));
            this.PictureBoxForType.Location = new System.Drawing.Point(22, 12);
            this.PictureBoxForType.Name = "PictureBoxForType";
            this.PictureBoxForType.Size = new System.Drawing.Size(22, 22);
            this.PictureBoxForType.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PictureBoxForType.TabIndex = 0;
            this.PictureBoxForType.TabStop = false;
            // 
            // LabelContent
            // 
            this.LabelContent.AutoSize = true;
            this.LabelContent.BackColor = System.Drawing.Color.Transparent;
            this.LabelContent.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelContent.ForeColor = System.Drawing.Color.Maroon;
            this.LabelContent.Location = new System.Drawing.Point(49, 20);
            this.LabelContent.Name = "LabelContent";
            this.LabelContent.Size = new System.Drawing.Size(142, 12);
            this.LabelContent.TabIndex = 1;
            this.LabelContent.Text = "您有0个新的短信模板！";
            // 
            // LinkLabelToTarget
            // 
            this.LinkLabelToTarget.AutoSize = true;
            this.LinkLabelToTarget.BackColor = System.Drawing.Color.Transparent;
            this.LinkLabelToTarget.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LinkLabelToTarget.Location = new System.Drawing.Point(163, 42);
            this.LinkLabelToTarget.Name = "LinkLabelToTarget";
            this.LinkLabelToTarget.Size = new System.Drawing.Size(57, 12);
            this.LinkLabelToTarget.TabIndex = 2;
            this.LinkLabelToTarget.TabStop = true;
            this.LinkLabelToTarget.Text = "立即查看";
            this.LinkLabelToTarget.Click += new System.EventHandler(this.LinkLabelToTarget_Click);
            // 
            // PictureBoxClose
            // 
            this.PictureBoxClose.BackColor = System.Drawing.Color.Transparent;
            this.PictureBoxClose.Location = new System.Drawing.Point(216, 4);
            this.PictureBoxClose.Name = "PictureBoxClose";
            this.PictureBoxClose.Size = new System.Drawing.Size(14, 14);
            this.PictureBoxClose.TabIndex = 3;
            this.PictureBoxClose.TabStop = false;
            this.PictureBoxClose.Click += new System.EventHandler(this.PictureBoxClose_Click);
            // 
            // timerForSelfKill
            // 
            this.timerForSelfKill.Interval = 30000;
            this.timerForSelfKill.Tick += new System.EventHandler(this.timerForSelfKill_Tick);
            // 
            // ToolTipForSMSTemplate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(242, 67);
            this.Controls.Add(this.PictureBoxClose);
            this.Controls.Add(this.LinkLabelToTarget);
            this.Controls.Add(this.LabelContent);
            this.Controls.Add(this.PictureBoxForType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ToolTipForSMSTemplate";
            this.ShowInTaskbar = false;
            this.Text = "ToolTipForBirthday";
            this.TransparencyKey = System.Drawing.Color.Silver;
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxForType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBoxClose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

        #region Members
		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Stored only as text; it is never checked to be a number.
        /// </summary>
        private string m_Count = string.Empty;
        #endregion

        #region Constructors

        public ToolTipForSMSTemplate()
		{
            InitializeComponent();
            timerForSelfKill.Start();
        }
        #endregion

        private void PictureBoxClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        #region Properties
        public string Count
        {
            get
            {
                return m_Count;
            }
            set
            {
                m_Count = value;
                // Rewrites the label on every set, so the text always matches the last value
                // given.
                this.LabelContent.Text = "您有" + m_Count + "个新的短信模板！";
                
            }
        }
        #endregion

        private void LinkLabelToTarget_Click(object sender, System.EventArgs e)
        {
            NSuiteFormEx.GetInstance().OpenSMSForSMSTemplateNofity();
            this.Close();
        }

        private void timerForSelfKill_Tick(object sender, System.EventArgs e)
        {
            // Stopped before Close so the timer ticks only once.
            timerForSelfKill.Stop();
            this.Close();
        }
	}
}
