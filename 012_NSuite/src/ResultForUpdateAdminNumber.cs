/*
 * Result of an admin-number update. It extends ResultBase with MainTenantId, read from the
 * "mainTenantId" field of the JSON object passed to ExtendParse.
 */
using ElraTra.Common.JSON;
using System.ComponentModel;
namespace NSuite
{
    public class ResultForUpdateAdminNumber : ResultBase
    {
        /// <summary>
        /// 分组id
        /// </summary>
        [Category("ExReturnInfo")]
        [Description("拥有相同老板手机号码的企业id.")]
        public string MainTenantId
        {
            get { return m_MainTenantId; }
            set { m_MainTenantId = value; }
        }
        private string m_MainTenantId = string.Empty;

        /// <summary>
        /// ctor
        /// </summary>
        public ResultForUpdateAdminNumber()
        {
        }
        /// <summary>
        /// Any failure reading the field is swallowed and true is still returned, so MainTenantId
        /// then stays empty on a new instance.
        /// </summary>
        public override bool ExtendParse(JSONObject jsonObject)
        {
            try
            {
                MainTenantId = jsonObject["mainTenantId"].ToString();
            }
            catch { }
            return true;
        }
    }
}
