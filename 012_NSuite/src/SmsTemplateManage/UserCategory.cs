/*
 * Id and Name start as empty strings rather than null, and ToString returns Name, so a category
 * displays by its name.
 */
namespace NSuite.SmsTemplateManage
{
    /// <summary>
    /// 用户自定义的短信模板分类
    /// </summary>
    public class UserCategory
    {
        private string m_Id = string.Empty;
        private string m_Name = string.Empty;

        public string Id { get { return m_Id; } set { m_Id = value; } }
        public string Name { get { return m_Name; } set { m_Name = value; } }

        public override string ToString()
        {
            return m_Name;
        }
    }
}
