/*
 * Backs the sent-SMS history window. It runs queries through ModelForSmsManager, filtered by the
 * current SmsClass, and keeps the last successful result table for the view to read. The other
 * methods format send times for display, delete a message and drop it from the cached table, and
 * open the send form to forward content.
 */
using System;
using System.Collections.Generic;
using SMSApplication.SmsManager;
using System.Data;

namespace NSuite.Sms
{
    /// <summary>
    /// 类名：ViewModelForSmsManager
    /// 说明：查看发送短信历史记录窗口类
    /// </summary>
    class ViewModelForSmsManager
    {
        /// <summary>
        /// 模块类
        /// </summary>
        private ModelForSmsManager modelForSmsManager;

        /// <summary>
        /// 短信信息类型
        /// </summary>
        private SmsClass currentSmsClass = SmsClass.All;

        /// <summary>
        /// 记录表
        /// </summary>
        private System.Data.DataTable currentDataTable;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ViewModelForSmsManager()
        {
            // DeleteSms calls a static method on ModelForSmsManager, so only the query methods use
            // this instance.
            modelForSmsManager = new ModelForSmsManager();
      }
        /// <summary>
        /// 短信信息类型
        /// </summary>
        public SmsClass CurrentSmsClass
        {
            // CurrentSmsClass should be set before querying. All selects the unfiltered model
            // calls, and any other class selects the class-filtered ones.
            set { currentSmsClass = value; }
            get { return currentSmsClass; }
        }

        /// <summary>
        /// 记录表
        /// </summary>
        public System.Data.DataTable CurrentData
        {
            // This is the table from the last successful query. It stays null until one succeeds,
            // and DeleteSms removes rows from it in place.
            get { return currentDataTable; }
        }

        /// <summary>
        /// 查询一年中的短信
        /// </summary>
        /// <returns>查询结果</returns>
        public bool ShowSmsOutboxInOneYear()
        {
            DataTable temp = null;
            if(currentSmsClass==SmsClass.All)
                temp = modelForSmsManager.GetSmsOutboxHistory();
            else
                temp = modelForSmsManager.GetSmsOutboxHistoryBySmsClass(currentSmsClass);

            // A null result leaves the previously loaded table in place and reports false. The
            // same rule applies in QuerySmsOutbox.
            if (temp != null)
            {
                currentDataTable = temp;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 查询短信
        /// </summary>
        /// <param name="phoneNumber">手机号码</param>
        /// <param name="linkmanName">联系人姓名</param>
        /// <param name="smsContent">短信内容</param>
        /// <param name="startTime">开始时间</param>
        /// <param name="endTime">结束时间</param>
        /// <returns>查询结果</returns>
        public bool QuerySmsOutbox(string phoneNumber, string linkmanName,
            string smsContent, DateTime startTime, DateTime endTime)
        {
            DataTable temp = null;
            if (currentSmsClass == SmsClass.All)
                temp = modelForSmsManager.QuerySmsOutBox(phoneNumber, linkmanName,
                                            smsContent, startTime, endTime);
            else
                temp = modelForSmsManager.QuerySmsOutBoxBySmsClass(phoneNumber, linkmanName,
                                            smsContent, startTime, endTime, currentSmsClass);

            if (temp != null)
            {
                currentDataTable = temp;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 根据指定日期 返回短信时间字符串
        /// 规则：今年的显示“月日 时分”
        /// 规则：今年以外的，显示“年月日 时分”
        /// </summary>
        /// <param name="value">时间</param>
        /// <returns>短信时间</returns>
        public string getShowTimeStr(string value)
        {
            string strDate = "";
            // DateTime.Parse throws FormatException when the text is not a date, and it throws
            // ArgumentNullException for null.
            DateTime dateTime = DateTime.Parse(value.ToString());

            if (dateTime.CompareTo(DateTime.MinValue) <= 0)
            {
                strDate = "未指定";
                return strDate;
            }
           
            // A date in the current year omits the year. The appended time text starts with a
            // space, giving "MM月dd日 HH时mm分" or "yyyy年MM月dd日 HH时mm分".
            if (DateTime.Today.Year.Equals(dateTime.Year))
            {
                strDate = dateTime.ToString("MM月dd日");
            }
            else
            {
                strDate = dateTime.ToString("yyyy年MM月dd日");
            }
            strDate += dateTime.ToString(" HH时mm分");
            return strDate;
        }

        /// <summary>
        /// 删除短信
        /// </summary>
        /// <param name="smsID">短信标识</param>
        /// <returns>删除结果</returns>
        public bool DeleteSms(string smsID)
        {
            bool result=false;
            result = ModelForSmsManager.DeleteSmsByID(smsID);
            if (result)
            {
                // The cached table is updated only after the delete succeeds. Rows whose ID
                // matches are removed so the view reflects the deletion without querying again.
                if (currentDataTable != null && currentDataTable.Rows.Count > 0)
                {
                    DataRow[] foundRows = currentDataTable.Select("ID='" + smsID + "'");
                    if (foundRows != null)
                        foreach (DataRow row in foundRows)
                            currentDataTable.Rows.Remove(row);
                }
            }
            return result;
        }

        /// <summary>
        /// 转发短信
        /// </summary>
        /// <param name="smsContent">短信内容</param>
        public void TranferSms(string smsContent)
        {
            // The send form opens with only the content filled in, always as SmsClass.Normal,
            // whatever CurrentSmsClass is.
            NSuite.Sms.SendSms.SendSmsController.Instance.ShowSmsSendForm("", smsContent, "", "", SmsClass.Normal);
        }
    }
}
