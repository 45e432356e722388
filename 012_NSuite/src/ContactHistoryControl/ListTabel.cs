/*
 * Turns lists of consume records or contact-history entries into DataTables through one shared
 * instance. Each converter first asks defaultDataTable for the column set of the given ShowType.
 * It then copies one record per row, writing to columns by the names AddDataColumn stored as
 * ColumnName.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using NSuite.ConsumeManage;
using NSuite.ConsumeHistoryControl;

namespace NSuite.ContactHistoryControl
{
    public class ListTabel
    {
        private static ListTabel instance = null;
        public static ListTabel Instance
        {
            get
            {
                // Created on first access; later calls return the same instance.
                if (instance == null) instance = new ListTabel();
                return instance;
            }
        }


        /// <summary>
        /// showType must be ConsumeHist. With any other value, some of the columns written below do
        /// not exist, and assigning to a missing column throws.
        /// </summary>
        public DataTable ListTransferTableOfConsumeRecord(List<ConsumeRecord> listObj, ShowType showType)
        {
            DataTable dt = defaultDataTable(showType);

            // Each element is cast back to ConsumeRecord, and rows keep the order of the input
            // list.
            foreach (Object obj in listObj)
            {
                ConsumeRecord obj1 = (ConsumeRecord)obj;
                DataRow dr = dt.NewRow();
                dr["ID"] = obj1.ID;
                dr["ConsumeTime"] = obj1.ConsumeTime;
                dr["PayAmount"] = obj1.PayAmount;
                dr["Products"] = obj1.Products;
                dr["TotalAmount"] = obj1.TotalAmount;
                dr["Count"] = obj1.Count;
                dr["Description"] = obj1.Description;
                dt.Rows.Add(dr);
            }

            return dt;
        }

        /// <summary>
        /// showType must be BoundHist, for the same reason as in ListTransferTableOfConsumeRecord.
        /// </summary>
        public DataTable ListTransferTableOfHistory(List<ContactHistory> listObj, ShowType showType) 
        {
            DataTable dt = defaultDataTable(showType);

            foreach (Object obj in listObj)
            {
                ContactHistory obj1 = (ContactHistory)obj;
                DataRow dr = dt.NewRow();
                dr["ID"] = obj1.ID;
                dr["BoundType"] = obj1.BoundType;
                dr["Phone"] = obj1.Phone;
                dr["MyNumber"] = obj1.MyNumber;
                dr["BoundTime"] = obj1.BoundTime;
                dr["Desc"] = obj1.Desc;
                dt.Rows.Add(dr);
            }
            return dt;
        }


        private DataTable defaultDataTable(ShowType showType)
        {
            DataTable dt = new DataTable();
            // SmsHist, and any value not listed, returns a table with no columns.
            switch (showType)
            {
                case ShowType.BoundHist:
                   
                    AddDataColumn(ref dt, "ID", "ID");
                    AddDataColumn(ref dt, "类型", "BoundType");
                    AddDataColumn(ref dt, "对方号码", "Phone");
                    AddDataColumn(ref dt, "本方号码", "MyNumber");
                    AddDataColumn(ref dt, "时间", "BoundTime");
                    AddDataColumn(ref dt, "便笺", "Desc");

                    break;
                case ShowType.ConsumeHist:
                 
                    AddDataColumn(ref dt, "ID", "ID");
                    AddDataColumn(ref dt, "消费时间", "ConsumeTime");
                    AddDataColumn(ref dt, "总金额（元）", "PayAmount");
                    AddDataColumn(ref dt, "产品", "Products");
                    AddDataColumn(ref dt, "单价", "TotalAmount");
                    AddDataColumn(ref dt, "数量", "Count");
                    AddDataColumn(ref dt, "说明", "Description");
                    break;
                case ShowType.SmsHist:
                    break;
            }
            return dt;
        }

        /// <summary>
        /// Caption holds the display text and ColumnName the key the converters write to. Renaming
        /// a propertyName here needs the same change in the matching converter.
        /// </summary>
        private void AddDataColumn(ref DataTable dt, string caption, string propertyName)
        {
            //Add Caption and ColumnName to a DataColumn.
            DataColumn dc = new DataColumn();
            dc.Caption = caption;
            dc.ColumnName = propertyName;
           
            dt.Columns.Add(dc);
        }
    }
}
