namespace NSuite
{
    /// <summary>
    /// The notes tab of the home page: the notes list of the notes module without its title bar.
    /// </summary>
    public class ResultFormNoteItemForHomePage : ResultFormNoteItem
    {
        #region 构造函数

        public ResultFormNoteItemForHomePage()
        {
            FBPanelTitle.Visible = false;
            this.BackColor = System.Drawing.Color.White;
        }

        #endregion
    }
}
