/*
 * Holds a label record as three strings: an identifier, a name and a display flag. Each starts as
 * an empty string, not null, and the properties simply read and write their fields.
 */
namespace NSuite
{
    public class CLabel
    {
        public CLabel()
        { 
        }

        private string id=string.Empty;

        /// <summary>
        /// 标志
        /// </summary>
        public string ID
        {
            get { return id; }
            set { id = value; }
        }
        private string name=string.Empty;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// The display flag is stored as a string, so any text is accepted and nothing here checks
        /// or converts it.
        /// </summary>
        private string isShow = string.Empty;
        /// <summary>
        /// 是否显示
        /// </summary>
        public string IsShow
        {
            get { return isShow; }
            set { isShow = value; }
        }
    }

}
