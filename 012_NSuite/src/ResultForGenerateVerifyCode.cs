/*
 * Result of a verification-code request: it extends ResultBase by copying the JSON "code" field
 * into VerifyCode in its ExtendParse override.
 */
using ElraTra.Common.JSON;
using System.ComponentModel;
namespace NSuite
{
    public class ResultForGenerateVerifyCode : ResultBase
    {
        /// <summary>
        /// App返回的验证码
        /// </summary>
        [Category("ExReturnInfo")]
        [Description("返回的校验码.")]
        public string VerifyCode
        {
            get { return m_VerifyCode; }
            set { m_VerifyCode = value; }
        }
        private string m_VerifyCode = string.Empty;
        public ResultForGenerateVerifyCode() { }
        /// <summary>
        /// Returns true even if reading "code" throws, and VerifyCode then keeps its previous
        /// value, which is empty on a new instance.
        /// </summary>
        public override bool ExtendParse(JSONObject jsonObject)
        {
            try
            {
                VerifyCode = jsonObject["code"].ToString();
            }
            catch { }
            return true;
        }
    }
}
