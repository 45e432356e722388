namespace NSuite.PopUp
{
    partial class HelpFormEx
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HelpFormEx));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbl_clientService = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.LinkLabelCallAgent = new System.Windows.Forms.LinkLabel();
            this.pictureButton1 = new TemplateForm.PictureButton(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_clientServiceNo = new System.Windows.Forms.Label();
            this.lbl_qq = new System.Windows.Forms.Label();
            this.fillPanel1 = new TemplateForm.FillPanel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButton1)).BeginInit();
            this.fillPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbl_clientService);
            this.panel1.Controls.Add(this.pictureBox3);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.LinkLabelCallAgent);
            this.panel1.Controls.Add(this.pictureButton1);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lbl_clientServiceNo);
            this.panel1.Controls.Add(this.lbl_qq);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(387, 173);
            this.panel1.TabIndex = 0;
            // 
            // lbl_clientService
            // 
            this.lbl_clientService.AutoSize = true;
            this.lbl_clientService.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_clientService.Location = new System.Drawing.Point(73, 86);
            this.lbl_clientService.Name = "lbl_clientService";
            this.lbl_clientService.Size = new System.Drawing.Size(75, 14);
            this.lbl_clientService.TabIndex = 56;
            this.lbl_clientService.Text = "客服热线:";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::NSuite.Properties.Resources.在线客服;
            this.pictureBox3.Location = new System.Drawing.Point(27, 115);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(40, 40);
            this.pictureBox3.TabIndex = 55;
            this.pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::NSuite.Properties.Resources.客服;
            this.pictureBox2.Location = new System.Drawing.Point(27, 63);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(40, 40);
            this.pictureBox2.TabIndex = 54;
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::NSuite.Properties.Resources.qq;
            this.pictureBox1.Location = new System.Drawing.Point(27, 13);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.TabIndex = 53;
            this.pictureBox1.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(73, 141);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 14);
            this.label2.TabIndex = 51;
            this.label2.Text = "在线客服:";
            // 
            // LinkLabelCallAgent
            // 
            this.LinkLabelCallAgent.AutoSize = true;
            this.LinkLabelCallAgent.BackColor = System.Drawing.Color.Transparent;
            this.LinkLabelCallAgent.Font = new System.Drawing.Font("宋体", 10F);
            this.LinkLabelCallAgent.Location = new System.Drawing.Point(153, 141);
            this.LinkLabelCallAgent.Name = "LinkLabelCallAgent";
            this.LinkLabelCallAgent.Size = new System.Drawing.Size(63, 14);
            this.LinkLabelCallAgent.TabIndex = 50;
            this.LinkLabelCallAgent.TabStop = true;
            this.LinkLabelCallAgent.Text = "立即求助";
            this.LinkLabelCallAgent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelCallAgent_LinkClicked);
            // 
            // pictureButton1
            // 
            this.pictureButton1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureButton1.Image = global::NSuite.Properties.Resources.out_call;
            this.pictureButton1.ImageForDisable = global::NSuite.Properties.Resources.out_call;
            this.pictureButton1.Location = new System.Drawing.Point(247, 83);
            this.pictureButton1.MouseDownImage = global::NSuite.Properties.Resources.out_call;
            this.pictureButton1.MouseEnterImage = global::NSuite.Properties.Resources.out_call;
            this.pictureButton1.MouseLeaveImage = global::NSuite.Properties.Resources.out_call;
            this.pictureButton1.Name = "pictureButton1";
            this.pictureButton1.Size = new System.Drawing.Size(16, 16);
            this.pictureButton1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureButton1.TabIndex = 49;
            this.pictureButton1.TabStop = false;
            this.pictureButton1.Visible = false;
            this.pictureButton1.Click += new System.EventHandler(this.pictureButton1_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(153, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 14);
            this.label1.TabIndex = 48;
            this.label1.Text = "800000000";
            // 
            // lbl_clientServiceNo
            // 
            this.lbl_clientServiceNo.AutoSize = true;
            this.lbl_clientServiceNo.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_clientServiceNo.Location = new System.Drawing.Point(153, 86);
            this.lbl_clientServiceNo.Name = "lbl_clientServiceNo";
            this.lbl_clientServiceNo.Size = new System.Drawing.Size(87, 14);
            this.lbl_clientServiceNo.TabIndex = 47;
            this.lbl_clientServiceNo.Text = "4000000000";
            // 
            // lbl_qq
            // 
            this.lbl_qq.AutoSize = true;
            this.lbl_qq.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.lbl_qq.Location = new System.Drawing.Point(87, 36);
            this.lbl_qq.Name = "lbl_qq";
            this.lbl_qq.Size = new System.Drawing.Size(61, 14);
            this.lbl_qq.TabIndex = 46;
            this.lbl_qq.Text = "客服QQ:";
            // 
            // fillPanel1
            // 
            this.fillPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(245)))), ((int)(((byte)(249)))));
            this.fillPanel1.Controls.Add(this.panel1);
            this.fillPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fillPanel1.LinearGradientEndColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fillPanel1.LinearGradientStartColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(249)))), ((int)(((byte)(253)))));
            this.fillPanel1.Location = new System.Drawing.Point(3, 24);
            this.fillPanel1.Name = "fillPanel1";
            this.fillPanel1.Size = new System.Drawing.Size(387, 173);
            this.fillPanel1.TabIndex = 57;
            // 
            // HelpFormEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(393, 200);
            this.Controls.Add(this.fillPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HelpFormEx";
            this.Text = "帮助中心";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureButton1)).EndInit();
            this.fillPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel LinkLabelCallAgent;
        private TemplateForm.PictureButton pictureButton1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbl_clientServiceNo;
        private System.Windows.Forms.Label lbl_qq;
        private System.Windows.Forms.Label lbl_clientService;
        private TemplateForm.FillPanel fillPanel1;


    }
}
