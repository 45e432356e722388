/*
 * Holds two plain data types: a struct whose constructor derives a connection value from server,
 * database, user and password and stores it in a static field shared by every instance, and a
 * class that carries one work record (an ID plus company name, part, duty, address and phone) as
 * string properties.
 */
using System.Data.SqlClient;

namespace NSuite
{
    /// <summary>
    /// 保存个人自定义联系人信息类
    /// </summary>
    public struct pmLastConn
    {
        /// <summary>
        /// Static, so one value is shared by every pmLastConn and holds whatever the most recently
        /// run constructor stored; it stays null until a constructor runs.
        /// </summary>
        public static string data_conn;

        public pmLastConn(string strDataServer, string strDataBase, string strUid, string strPwd)
        {
            // Builds a pmConn from the four arguments and copies its data_conn into the static
            // field; the struct itself keeps no per-instance state.
            pmConn pm = new pmConn(strDataServer, strDataBase, strUid, strPwd);
            data_conn = pm.data_conn;

        }
    }

    /// <summary>
    /// 工作信息管理类
    /// </summary>
    public class WorkInformationManager
    {
        private string m_Id = string.Empty;

        public string Id
        {
            get { return m_Id; }
            set { m_Id = value; }
        }

        private string m_CompanyName = string.Empty;

        public string CompanyName
        {
            get { return m_CompanyName; }
            set { m_CompanyName = value; }
        }
        private string m_CompanyPart = string.Empty;

        public string CompanyPart
        {
            get { return m_CompanyPart; }
            set { m_CompanyPart = value; }
        }
        private string m_CompanyDuty = string.Empty;

        public string CompanyDuty
        {
            get { return m_CompanyDuty; }
            set { m_CompanyDuty = value; }
        }
        private string m_CompanyAddress = string.Empty;

        public string CompanyAddress
        {
            get { return m_CompanyAddress; }
            set { m_CompanyAddress = value; }
        }

        private string m_CompanyPhone = string.Empty;

        public string CompanyPhone
        {
            get { return m_CompanyPhone; }
            set { m_CompanyPhone = value; }
        }

        public WorkInformationManager(string id, string companyname,string companypart,string companyduty,string companyaddress,string companyphone)
        {           
            // Assigns through the properties without checks, so a null argument replaces the
            // empty-string default of that field.
            Id = id;          
            CompanyName = companyname;
            CompanyPart = companypart;
            CompanyDuty = companyduty;
            CompanyAddress = companyaddress;
            CompanyPhone = companyphone;
        }

        public override string ToString()
        {
            // Returns only the ID, so anything that displays this object through ToString shows
            // the ID, not the company fields.
            return m_Id;
        }
    }

}
