/*
 * Reads the enterprise, region, core-network, terminal, user and product fields of a login reply's
 * extension object into private fields, which read/write properties expose. DecodeExtInfo
 * overrides the BaseHttpResult hook and does all the parsing in one pass. Scalar keys are read by
 * name and turned into strings. The role code is mapped to a UserRole value, and the
 * comma-separated binding list is split into an array. The two optional product sub-objects are
 * handed to ProdInfo.Decode.
 */
using System;
using ElraTra.Common.JSON;

namespace NSuite.Login
{
    class ClientLoginResult : BaseHttpResult
    {
        #region 成员属性定义

        //所属企业信息
        private string entId;
        private string entName;
        private string entAlias;
        private string entShortName;
        private string entType;

        //地区信息
        private string sdId;
        private string adId;
        private string areaCode;

        //核心网信息
        private string telCode;
        private string weatherCode;
        private string agentTel;
        private string agentTelCount;
        /// <summary>
        /// Filled by splitting a comma-separated string on each decode. For enterprise type "1" the
        /// string comes from AgentTel rather than from the bindingTels key.
        /// </summary>
        private string[] bindingTels;

        //终端类型
        private string terminalType;

        //其他信息
        private string loginName;
        private string userId;
        /// <summary>
        /// Derived from the "userRole" code. It is never taken from the JSON directly.
        /// </summary>
        private UserRole userRole;

        
        //外呼产品
        private ProdInfo entProd;
        //电话通产品
        private ProdInfo telProd;

        #endregion

        /// <summary>
        /// 解析返回的扩展数据
        /// </summary>
        /// <param name="extInfo">扩展数据</param>
        /// <returns></returns>
        protected override bool DecodeExtInfo(JSONObject extInfo)
        {

            JSONObject jso = extInfo;
            // A null extension object returns false before any field is touched, so every field
            // keeps its earlier value.
            if (jso == null)
                return false;

            //所属企业信息
            this.entId = extInfo["entId"].ToString();
            this.entName = extInfo["entName"].ToString();
            this.entAlias = extInfo["entAlias"].ToString();
            this.entShortName = extInfo["entShortName"].ToString();
            this.entType = extInfo["entType"].ToString();

            //地区信息
            this.sdId = extInfo["sdId"].ToString();
            this.adId = extInfo["adId"].ToString();
            this.areaCode = extInfo["areaCode"].ToString();

            //核心网信息
            this.telCode = extInfo["telCode"].ToString();
            this.weatherCode = extInfo["weatherCode"].ToString();
            this.agentTel = extInfo["agentTel"].ToString();
            this.agentTelCount = extInfo["agentTelCount"].ToString();
            this.terminalType = extInfo["terminalType"].ToString();

            //其他信息
            this.loginName = extInfo["loginName"].ToString();
            this.userId = extInfo["userId"].ToString();
            String role = extInfo["userRole"].ToString();
            // String.Equals here is ordinal and exact. "0" gives Admin and "1" gives Monitor. Any
            // other text, such as "2", " 0" or "", falls to Normal.
            if (role.Equals("0"))
            {
                this.userRole = UserRole.Admin;
            }
            else if (role.Equals("1"))
            {
                this.userRole = UserRole.Monitor;
            }
            else
            {
                this.userRole = UserRole.Normal;
            }
            string bindTels = extInfo["bindingTels"].ToString();

            //代理商本身的电话
            if (this.entType != null && this.entType.Equals("1"))
            {
                bindTels = this.AgentTel;
            }
            // A list like "a,b" gives ["a", "b"]. An empty string gives a one-element array
            // holding "", not an empty array.
            this.bindingTels = bindTels.Split(',');

            //外呼产品
            if (extInfo.ContainsKey("entProd"))
            {
                if (!String.IsNullOrEmpty(extInfo["entProd"].ToString()))
                {
                    this.entProd = new ProdInfo();
                    this.entProd.Decode((JSONObject)extInfo["entProd"]);
                }
            }

            //电话通产品
            if (extInfo.ContainsKey("telProd"))
            {
                if (!String.IsNullOrEmpty(extInfo["telProd"].ToString()))
                {
                    this.telProd = new ProdInfo();
                    this.telProd.Decode((JSONObject)extInfo["telProd"]);
                }
            }
            // Reaching here means every key was read; no partial result is reported as false.
            return true;
        }

        #region 属性定义

        public string EntId
        {
            get { return entId; }
            set { entId = value; }
        }

        public string EntName
        {
            get { return entName; }
            set { entName = value; }
        }

        public string EntAlias
        {
            get { return entAlias; }
            set { entAlias = value; }
        }

        public string EntShortName
        {
            get { return entShortName; }
            set { entShortName = value; }
        }

        public string EntType
        {
            get { return entType; }
            set { entType = value; }
        }

        public string SdId
        {
            get { return sdId; }
            set { sdId = value; }
        }

        public string AdId
        {
            get { return adId; }
            set { adId = value; }
        }

        public string AreaCode
        {
            get { return areaCode; }
            set { areaCode = value; }
        }

        public string TelCode
        {
            get { return telCode; }
            set { telCode = value; }
        }

        public string WeatherCode
        {
            get { return weatherCode; }
            set { weatherCode = value; }
        }

        public string AgentTel
        {
            get { return agentTel; }
            set { agentTel = value; }
        }

        public string AgentTelCount
        {
            get { return agentTelCount; }
            set { agentTelCount = value; }
        }

        /// <summary>
        /// The setter replaces the whole array, and DecodeExtInfo overwrites it again on the next
        /// decode.
        /// </summary>
        public string[] BindingTels
        {
            get { return bindingTels; }
            set { bindingTels = value; }
        }

        public string TerminalType
        {
            get { return terminalType; }
            set { terminalType = value; }
        }

        public string LoginName
        {
            get { return loginName; }
            set { loginName = value; }
        }

        public string UserId
        {
            get { return userId; }
            set { userId = value; }
        }

        public UserRole UserRole
        {
            get { return userRole; }
            set { userRole = value; }
        }

        public ProdInfo EntProd
        {
            get { return entProd; }
            set { entProd = value; }
        }

        public ProdInfo TelProd
        {
            get { return telProd; }
            set { telProd = value; }
        }
        #endregion 属性定义
    }
}
