/*
 * Holds the enterprise details decoded from a login-time query response. DecodeExtInfo reads the
 * JSON payload and copies each value into a private field, and the read-only properties hand those
 * fields out unchanged. Top-level keys carry the phone, admin number, custom function data and the
 * mode flag. The optional "merger" and "prod" sub-objects fill the merge and product fields. Only
 * DecodeExtInfo writes the fields, so until it runs every property returns null or false.
 */
using System;
using ElraTra.Common.JSON;

namespace NSuite.Login
{
    /// <summary>
    /// 获取企业信息请求结果
    /// </summary>
    class QueryEntInfoResult : BaseHttpResult
    {
        string linkTel;//绑定手机号码（以前的BindTelephone）
        /// <summary>
        /// Kept as the raw JSON array; it is null when the "bindingTel" value is not an array,
        /// because it is read with as.
        /// </summary>
        JSONArray bindingTel;
        string adminNo;//企业管理号码（以前的AdminNumber）
        string prodId;//物料类型
        string prodFuncs;//功能列表
        bool merged;//主体企业是否是合并企业
        bool isMergedEnt;//客户端号码是否是关联企业号码
        string mergedEntId;//主体企业ID
        string mergedEntCatalog;//主体企业编码

        /// <summary>
        /// True only when the response's "opened" text is "true" in any letter case; if the key is
        /// absent it stays false.
        /// </summary>
        bool opened;//高级模式还是一般模式
        JSONObject funcInfo;//定制功能信息
        string funcExt;//定制功能的扩展属性

        public string LinkTel
        {
            get
            {
                return this.linkTel;
            }
        }

        public JSONArray BindingTel
        {
            get
            {
                return this.bindingTel;
            }
        }

        public string AdminNo
        {
            get
            {
                return this.adminNo;
            }
        }

        public string ProdId
        {
            get
            {
                return this.prodId;
            }
        }

        public string ProdFuncs
        {
            get
            {
                return this.prodFuncs;
            }
        }

        public bool Merged
        {
            get
            {
                return this.merged;
            }
        }

        public bool IsMergedEnt
        {
            get
            {
                return this.isMergedEnt;
            }
        }

        public string MergedEntId
        {
            get
            {
                return this.mergedEntId;
            }
        }

        public string MergedEntCatalog
        {
            get
            {
                return this.mergedEntCatalog;
            }
        }

        public bool Opened
        {
            get
            {
                return this.opened;
            }
        }

        public JSONObject FuncInfo
        {
            get
            {
                return this.funcInfo;
            }
        }

        public string FuncExt
        {
            get
            {
                return this.funcExt;
            }
        }

        protected override bool DecodeExtInfo(JSONObject jsObj)
        {
            // A null payload decodes nothing and reports false; every other path that completes
            // reports true.
            if (jsObj == null) return false;
            this.linkTel = jsObj["linkTel"].ToString();
            this.adminNo = jsObj["adminNo"].ToString();
            this.bindingTel = jsObj["bindingTel"] as JSONArray;
            // This is a direct cast, unlike the as used for bindingTel, so a value of another type
            // is not quietly turned into null.
            this.funcInfo = (JSONObject)jsObj["funcInfo"];
            // The funcExt object is serialised back into JSON text, so FuncExt gives callers a
            // string rather than an object tree.
            this.funcExt = new JSONConvert().SerializeObject((JSONObject)jsObj["funcExt"]);
            // ContainsKey guards the lookup, and upper-casing makes "True", "TRUE" and "true" all
            // count; any other text, such as "1", gives false.
            this.opened = jsObj.ContainsKey("opened") && jsObj["opened"].ToString().ToUpper().Equals("TRUE");
            //merger
            JSONObject merger = (JSONObject)jsObj["merger"];
            // merger is optional: without it the four merge fields keep their defaults of false
            // and null. Inside it each key is checked on its own, so a partial object sets only
            // the fields it carries.
            if (merger != null)
            {
                if (merger.ContainsKey("merged")) this.merged = merger["merged"] != null && merger["merged"].ToString().ToUpper().Equals("TRUE");
                if (merger.ContainsKey("isMergedEnt")) this.isMergedEnt = merger["isMergedEnt"] != null && merger["isMergedEnt"].ToString().ToUpper().Equals("TRUE");
                if (merger.ContainsKey("mergedEntId")) this.mergedEntId = merger["mergedEntId"].ToString();
                if (merger.ContainsKey("mergedEntCatalog")) this.mergedEntCatalog = merger["mergedEntCatalog"].ToString();
            }
            JSONObject prod = (JSONObject)jsObj["prod"];
            if (prod != null)
            {
                this.prodId = prod["prodId"].ToString();
                // RawContent keeps the funcs array as raw text, so ProdFuncs is a JSON string, not
                // a list.
                this.prodFuncs = ((JSONArray)prod["funcs"]).RawContent;
            }
            return true;
        }
    }
}
