/*
 * Turns the extended part of a reply to saving agent telephone settings into one hang-up SMS
 * period object. ExtendParse reads four JSON fields as strings and returns whether all four were
 * read.
 */
using ElraTra.Common.JSON;
namespace NSuite
{
    public class ResultForSaveAgentTelConfigs : ResultBase
    {
        private HangUpSmsPeriod m_HangUpSmsPeriod;
        /// <summary>
        /// 挂机短信控制策略
        /// </summary>
        [System.ComponentModel.Category("ExReturnInfo")]
        [System.ComponentModel.Description("挂机短信控制策略")]
        public HangUpSmsPeriod HangUpSmsPeriod
        {
            get {
                // Creating the object on first read means callers never get null from this
                // property.
                if (m_HangUpSmsPeriod == null)
                    m_HangUpSmsPeriod = new HangUpSmsPeriod(); 
                return m_HangUpSmsPeriod; }
            set { m_HangUpSmsPeriod = value; }
        }
        public ResultForSaveAgentTelConfigs()
        {

        }
        /// <summary>
        /// 扩展返回参数的解析，采用单个对象的方式进行解析
        /// </summary>
        public override bool ExtendParse(JSONObject jsonObject)
        {
            bool nResult = false;
            try
            {
                // The property is reset before parsing, so a failed parse leaves it empty rather
                // than holding earlier values.
                HangUpSmsPeriod = new HangUpSmsPeriod();
                // Fields are filled on a local object and assigned only after all four reads
                // succeed.
                HangUpSmsPeriod oHangUpSmsPeriod = new HangUpSmsPeriod();
                oHangUpSmsPeriod.AgentTel = jsonObject["agentTel"].ToString();
                oHangUpSmsPeriod.BeginDate = jsonObject["beginDate"].ToString();
                oHangUpSmsPeriod.EndDate = jsonObject["endDate"].ToString();
                oHangUpSmsPeriod.MonthlyLimit = jsonObject["monthlyLimit"].ToString();
                HangUpSmsPeriod = oHangUpSmsPeriod;
                nResult = true;
            }
            catch
            { }
            // Any exception during the reads is swallowed, so false here is the only sign of
            // failure.
            return nResult;
        }
    }

}
