/*
 * Fetches system bulletins from the backend after login and keeps their local state in XML files
 * under the user's data folder. GetBulletins() reads the last timestamp from TimeStamp.data and
 * passes it, with identity values from UserData, to the parameterised overload. That overload
 * posts the values to the bulletin URL and hands the JSON reply to ResultForSystemNotify.Parse.
 * WriteTimeStamp stores the parsed result's timestamp and a shown flag back into the same file, so
 * the next fetch sends that timestamp. RefreshBulletins writes the parsed bulletins and the
 * timestamp into a separate Bulletins.data dataset.
 */
using System;
using System.Windows.Forms;
using System.Collections.Specialized;
using ElraTra.Common.JSON;
using System.IO;
using System.Data;
using NSuite.User;
namespace NSuite
{
    /// <summary>
    /// Bulletins资讯
    /// 获取后台返回的系统公告
    /// </summary>
    public class ControllerForSystemNotify: ControllerBase
    {
        /// <summary>
        /// Created during type initialisation, which runs the private constructor once; every
        /// caller shares this instance and its parsed result.
        /// </summary>
        private static ControllerForSystemNotify m_Instance = new ControllerForSystemNotify();
        /// <summary>
        /// Created lazily by the ResultForSystemNotify getter, or replaced as a whole when a caller
        /// assigns the property.
        /// </summary>
        private ResultForSystemNotify m_ResultForSystemNotify;       
        private string BULLETIN = "bulletin/getBulletinsAfterLogin.action";
        /// <summary>
        /// Built once in the constructor from AppNodeUrl plus BULLETIN, so AppNodeUrl must already
        /// be set when the singleton is created; later changes to AppNodeUrl are not picked up.
        /// </summary>
        private readonly string URL_BULLETIN = string.Empty;

        public static ControllerForSystemNotify Instance
        {
            get { return m_Instance; }
        }

        /// <summary>
        /// 获取整体公告布局的解析结果
        /// </summary>
        [System.ComponentModel.Description("获取公告返回结果.")]
        [System.ComponentModel.Category("Result")]
        public ResultForSystemNotify ResultForSystemNotify
        {
            get
            {
                // The getter never returns null: a null field, including one just assigned through
                // the setter, is replaced by a fresh empty result.
                if (m_ResultForSystemNotify == null) m_ResultForSystemNotify = new ResultForSystemNotify();
                return m_ResultForSystemNotify;
            }
            set
            {
                m_ResultForSystemNotify = value;
            }
        }


        private ControllerForSystemNotify()
        {
            // No separator is inserted between the two parts, so AppNodeUrl must supply any
            // trailing slash itself.
            URL_BULLETIN = NSuite.User.UserData.Instance.AppNodeUrl + BULLETIN;
        }


        /// <summary>
        /// 获取公告
        /// </summary>
        /// <returns></returns>
        public bool GetBulletins()
        {
            // Starting values, which ReadTimeStamp overwrites through its out parameters.
            string timeStampTemp = "0";
            bool hadShow = false;
            // Only the timestamp from this read feeds the request. A failed read leaves it at "0"
            // unless the failure came after the stored value was read.
            bool bRet = this.ReadTimeStamp(out timeStampTemp, out hadShow);            
            // long.Parse runs outside any try, so a stored timestamp that is not a whole number
            // throws to the caller. A new user's empty file yields "0", which is sent as
            // timeStamp=0.
            return GetBulletins(UserData.Instance.EntID, UserData.Instance.AdId, UserData.Instance.AreaCode, System.Windows.Forms.Application.ProductVersion, UserData.Instance.EntProd.ProdId, long.Parse(timeStampTemp));
        }


        /// <summary>
        /// 获取公告
        /// </summary>
        /// <param name="entId"></param>
        /// <param name="adId"></param>
        /// <param name="areaCode"></param>
        /// <param name="clientVersion"></param>
        /// <param name="productId"></param>
        /// <param name="timeStamp"></param>
        /// <returns></returns>
        public bool GetBulletins(string entId, string adId ,string areaCode, string clientVersion, string productId, long timeStamp)
        {
            bool bSuccess = false;
            try
            {
                // The capacity of 5 is only an initial size; the collection grows to hold the
                // sixth key.
                NameValueCollection paras = new NameValueCollection(5);
                paras.Add("entId", entId);
                paras.Add("adId", adId);                
                paras.Add("areaCode", areaCode);
                paras.Add("clientVersion", clientVersion);
                paras.Add("productId", productId);
                paras.Add("timeStamp", timeStamp.ToString());

                // DoRequest comes from ControllerBase; a null reply leaves bSuccess false and does
                // not touch the existing result.
                JSONObject oJson = DoRequest(URL_BULLETIN, paras);

                if (oJson != null)
                {
                    // Parse fills the shared ResultForSystemNotify, so a later WriteTimeStamp or
                    // property read sees this reply's data.
                    bSuccess = this.ResultForSystemNotify.Parse(oJson);
                }
            }
            catch (System.Exception ex)
            {
                // Any exception, including one thrown inside Parse, is logged and reported to the
                // caller only as false.
                CommonLogger.Logger.ERROR("ResultForSystemNotify", "GetBulletins".PadRight(30), ex.Message, ex.StackTrace);
            }

            return bSuccess;
        }

        /// <summary>
        /// 读取时间戳及公告弹框是否已展示
        /// </summary>
        public bool ReadTimeStamp(out string strTimeStamp, out bool hadShow)
        {
            // Returns true when the file was read or created without error. The out values start
            // as "0" and false, so they are defined even when an exception ends the method early.
            bool bRet = false;

            strTimeStamp = "0";
            hadShow = false;
            try
            {
                string strTimeStampPath = Path.Combine(UserData.Instance.UserDataFolder, "TimeStamp.data");
                DataTable dt = new DataTable("TIMESTAMP");
                // On first run this creates TimeStamp.data with the two-column schema and no rows,
                // so the row check below keeps the defaults.
                if (File.Exists(strTimeStampPath))
                {
                    dt.ReadXml(strTimeStampPath);
                }
                else
                {
                    dt.Columns.Add("TIMESTAMP", System.Type.GetType("System.String"));
                    dt.Columns.Add("HADSHOWED", System.Type.GetType("System.Boolean"));
                    // WriteSchema embeds the column types in the file, which lets ReadXml rebuild
                    // the typed table on the next call.
                    dt.WriteXml(strTimeStampPath, XmlWriteMode.WriteSchema);
                }

                if (dt.Rows.Count != 0)
                {
                    strTimeStamp = dt.Rows[0]["TIMESTAMP"].ToString();

                    // Going through ToString and bool.Parse accepts only "True"/"False" text in
                    // any case. A DBNull value turns into an empty string, which throws and makes
                    // the method return false.
                    hadShow = bool.Parse(dt.Rows[0]["HADSHOWED"].ToString());
                }

                bRet = true;
            }
            catch
            { }

            return bRet;
        }

        /// <summary>
        /// 写时间戳及公告弹框是否已展示
        /// </summary>
        /// <param name="bResult"></param>
        public void WriteTimeStamp(bool bResult)
        {
            // Keeps the file at a single row: it adds the row when the table is empty, otherwise
            // overwrites row 0, then saves with the schema. Errors are swallowed, so the caller is
            // never told that a write failed.
            try
            {
                string strTimeStampPath = Path.Combine(UserData.Instance.UserDataFolder, "TimeStamp.data");
                DataTable dt = new DataTable("TIMESTAMP");
                if (File.Exists(strTimeStampPath))
                {
                    dt.ReadXml(strTimeStampPath);
                }
                else
                {
                    dt.Columns.Add("TIMESTAMP", System.Type.GetType("System.String"));
                    dt.Columns.Add("HADSHOWED", System.Type.GetType("System.Boolean"));

                    dt.WriteXml(strTimeStampPath, XmlWriteMode.WriteSchema);
                }

                if (dt.Rows.Count == 0)
                {
                    // The array follows column order, TIMESTAMP then HADSHOWED. The timestamp
                    // comes from the shared result, so this only stores a real value after a
                    // successful GetBulletins; otherwise it stores whatever a fresh empty result
                    // holds.
                    dt.LoadDataRow(new object[] { ResultForSystemNotify.TimeStamp, bResult }, false);
                }
                else
                {
                    dt.Rows[0]["TIMESTAMP"] = ResultForSystemNotify.TimeStamp;
                    dt.Rows[0]["HADSHOWED"] = bResult;
                }

                dt.WriteXml(strTimeStampPath, XmlWriteMode.WriteSchema);
            }
            catch
            { }
        }

        /// <summary>
        /// 存储获取到的公告信息
        /// </summary>
        /// <param name="resultForSystemNotify"></param>
        private void RefreshBulletins(ResultForSystemNotify resultForSystemNotify)
        {
            // Bulletins.data holds a dataset with a BulletinList table and a one-row TIMESTAMP
            // table. Every call resets that row's HADSHOWED to false and appends each bulletin
            // from the given result with HADSHOWED and HADREAD set to false.
            try
            {
                string strBulletinsPath = Path.Combine(UserData.Instance.UserDataFolder, "Bulletins.data");

                DataSet dsBulletins = new DataSet("Bulletins");
                DataTable dtBulletinList = new DataTable("BulletinList");
                DataTable dtTimeStamp = new DataTable("TIMESTAMP");

                if (File.Exists(strBulletinsPath))
                {
                    // ReadSchema relies on the schema written below on first run; both tables are
                    // then looked up by name in the loaded dataset.
                    dsBulletins.ReadXml(strBulletinsPath, XmlReadMode.ReadSchema);
                    dtBulletinList = dsBulletins.Tables["BulletinList"];
                    dtTimeStamp = dsBulletins.Tables["TIMESTAMP"];
                }
                else
                {
                    dtBulletinList.Columns.Add("ID", System.Type.GetType("System.String"));
                    dtBulletinList.Columns.Add("TITLE", System.Type.GetType("System.String"));
                    dtBulletinList.Columns.Add("CONTENT", System.Type.GetType("System.String"));
                    dtBulletinList.Columns.Add("URL", System.Type.GetType("System.String"));
                    dtBulletinList.Columns.Add("REMINDERTYPE", System.Type.GetType("System.String"));
                    dtBulletinList.Columns.Add("ISSHOWDETAIL", System.Type.GetType("System.String"));
                    dtBulletinList.Columns.Add("CREATETIME", System.Type.GetType("System.DateTime"));
                    dtBulletinList.Columns.Add("HADSHOWED", System.Type.GetType("System.Boolean"));
                    dtBulletinList.Columns.Add("HADREAD", System.Type.GetType("System.Boolean"));

                    dtTimeStamp.Columns.Add("TIMESTAMP", System.Type.GetType("System.String"));
                    dtTimeStamp.Columns.Add("HADSHOWED", System.Type.GetType("System.Boolean"));

                    dsBulletins.Tables.Add(dtBulletinList);
                    dsBulletins.Tables.Add(dtTimeStamp);

                    dsBulletins.WriteXml(strBulletinsPath, XmlWriteMode.WriteSchema);
                }


                // Same single-row rule as WriteTimeStamp: add the row when the table is empty,
                // otherwise overwrite row 0.
                if (dtTimeStamp.Rows.Count == 0)
                {
                    string[] strArray = new string[] { resultForSystemNotify.TimeStamp };
                    dtTimeStamp.LoadDataRow(new object[] { strArray[0], false }, false);
                }
                else
                {
                    dtTimeStamp.Rows[0]["TIMESTAMP"] = resultForSystemNotify.TimeStamp;
                    dtTimeStamp.Rows[0]["HADSHOWED"] = false;
                }

                if (dtBulletinList.Rows.Count == 0)
                {
                    for (int i = 0; i < resultForSystemNotify.BulletinList.Count; ++i)
                    {
                        Bulletin bulletin = resultForSystemNotify.BulletinList[i];

                        // Values are given in column order. BulletinList gets no primary key when
                        // it is created here, so LoadDataRow adds a new row rather than updating
                        // an existing one.
                        dtBulletinList.LoadDataRow(new object[] { bulletin.ID, bulletin.Title, bulletin.Content,
                                                                         bulletin.URL, bulletin.ReminderType,
                                                                         bulletin.IsShowDetail, bulletin.CreateTime, false,false }, false);
                    }
                }
                else
                {
                    for (int i = 0; i < resultForSystemNotify.BulletinList.Count; ++i)
                    {
                        Bulletin bulletin = resultForSystemNotify.BulletinList[i];

                        dtBulletinList.LoadDataRow(new object[] { bulletin.ID, bulletin.Title, bulletin.Content,
                                                                        bulletin.URL, bulletin.ReminderType,
                                                                        bulletin.IsShowDetail, bulletin.CreateTime,false,false }, false);
                    }
                }

                // Saved once at the end, so an exception partway through leaves the file as last
                // written (on first run, the empty schema-only file).
                dsBulletins.WriteXml(strBulletinsPath, XmlWriteMode.WriteSchema);
            }
            catch
            { }
        }
    }
}
