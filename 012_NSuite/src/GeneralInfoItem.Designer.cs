using System.Windows.Forms;
using System.Drawing;
using NSuite.User;




namespace NSuite
{
    partial class GeneralInfoItem 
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.daylabel = new System.Windows.Forms.Label();
            this.missedCallLabel = new System.Windows.Forms.LinkLabel();
            this.missCallCountLabel = new System.Windows.Forms.Label();
            this.answerCalllabel = new System.Windows.Forms.LinkLabel();
            this.answerCallCountlabel = new System.Windows.Forms.Label();
            this.makeCalllabel = new System.Windows.Forms.LinkLabel();
            this.makeCallCountLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // daylabel
            // 
            this.daylabel.AutoSize = true;
            this.daylabel.BackColor = System.Drawing.Color.Transparent;
            this.daylabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.daylabel.ForeColor = System.Drawing.Color.Black;
            this.daylabel.Location = new System.Drawing.Point(12, 6);
            this.daylabel.Name = "daylabel";
            this.daylabel.Size = new System.Drawing.Size(31, 12);
            this.daylabel.TabIndex = 0;
            this.daylabel.Text = "今日";
            // 
            // missedCallLabel
            // 
            this.missedCallLabel.AutoSize = true;
            this.missedCallLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.missedCallLabel.Location = new System.Drawing.Point(12, 28);
            this.missedCallLabel.Name = "missedCallLabel";
            this.missedCallLabel.Size = new System.Drawing.Size(59, 12);
            this.missedCallLabel.TabIndex = 1;
            this.missedCallLabel.TabStop = true;
            this.missedCallLabel.Text = "未接电话:";
            // 
            // missCallCountLabel
            // 
            this.missCallCountLabel.AutoSize = true;
            this.missCallCountLabel.ForeColor = System.Drawing.Color.Black;
            this.missCallCountLabel.Location = new System.Drawing.Point(86, 28);
            this.missCallCountLabel.Name = "missCallCountLabel";
            this.missCallCountLabel.Size = new System.Drawing.Size(11, 12);
            this.missCallCountLabel.TabIndex = 2;
            this.missCallCountLabel.Text = "0";
            // 
            // answerCalllabel
            // 
            this.answerCalllabel.AutoSize = true;
            this.answerCalllabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.answerCalllabel.Location = new System.Drawing.Point(12, 50);
            this.answerCalllabel.Name = "answerCalllabel";
            this.answerCalllabel.Size = new System.Drawing.Size(59, 12);
            this.answerCalllabel.TabIndex = 3;
            this.answerCalllabel.TabStop = true;
            this.answerCalllabel.Text = "已接电话:";
            // 
            // answerCallCountlabel
            // 
            this.answerCallCountlabel.AutoSize = true;
            this.answerCallCountlabel.ForeColor = System.Drawing.Color.Black;
            this.answerCallCountlabel.Location = new System.Drawing.Point(86, 50);
            this.answerCallCountlabel.Name = "answerCallCountlabel";
            this.answerCallCountlabel.Size = new System.Drawing.Size(11, 12);
            this.answerCallCountlabel.TabIndex = 4;
            this.answerCallCountlabel.Text = "0";
            // 
            // makeCalllabel
            // 
            this.makeCalllabel.AutoSize = true;
            this.makeCalllabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.makeCalllabel.Location = new System.Drawing.Point(12, 73);
            this.makeCalllabel.Name = "makeCalllabel";
            this.makeCalllabel.Size = new System.Drawing.Size(53, 12);
            this.makeCalllabel.TabIndex = 5;
            this.makeCalllabel.TabStop = true;
            this.makeCalllabel.Text = "呼出电话";
            // 
            // makeCallCountLabel
            // 
            this.makeCallCountLabel.AutoSize = true;
            this.makeCallCountLabel.ForeColor = System.Drawing.Color.Black;
            this.makeCallCountLabel.Location = new System.Drawing.Point(86, 73);
            this.makeCallCountLabel.Name = "makeCallCountLabel";
            this.makeCallCountLabel.Size = new System.Drawing.Size(11, 12);
            this.makeCallCountLabel.TabIndex = 6;
            this.makeCallCountLabel.Text = "0";
            // 
            // GeneralInfoItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.makeCallCountLabel);
            this.Controls.Add(this.makeCalllabel);
            this.Controls.Add(this.answerCallCountlabel);
            this.Controls.Add(this.answerCalllabel);
            this.Controls.Add(this.missCallCountLabel);
            this.Controls.Add(this.missedCallLabel);
            this.Controls.Add(this.daylabel);
            this.Name = "GeneralInfoItem";
            this.Size = new System.Drawing.Size(367, 94);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label daylabel;
        private System.Windows.Forms.LinkLabel missedCallLabel;
        private System.Windows.Forms.Label missCallCountLabel;
        private System.Windows.Forms.LinkLabel answerCalllabel;
        private System.Windows.Forms.Label answerCallCountlabel;
        private System.Windows.Forms.LinkLabel makeCalllabel;
        private System.Windows.Forms.Label makeCallCountLabel;
    }
}
