namespace NSuite
{
    partial class SelectTemplateControl
    {
        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SelectTemplateControl
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(236)))));
            this.Name = "SelectTemplateControl";
            this.Size = new System.Drawing.Size(408, 30);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
