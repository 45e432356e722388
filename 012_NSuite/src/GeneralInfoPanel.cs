/*
 * Builds a vertical stack of per-day call summary rows, one for each of the last N days counting
 * back from today, where N is read from configuration. For each day it queries the database for
 * answered, outgoing and unanswered call counts and labels the row "today" or with the weekday
 * name. Each reload first removes the rows it added before. Resizing stretches every row to the
 * panel width, and the panel's height is set to fit the stack.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ElraTra.Common.UI;
using CommonLogger;
using ElraTra.NSuite.Common.Global;
using ElraTra.NSuite.Tools;

namespace NSuite
{
    public partial class GeneralInfoPanel : UserControl
    {
        const int arrageMinWidth = 200;
        const int minPaintHeight = 250;
        const int titlePanelHeight = 20;
        const int controlLeftMargin = 12;
        /// <summary>
        /// Vertical offset of the first row inside the panel.
        /// </summary>
        const int controlTopMargin = 5;

        /// <summary>
        /// Rows currently added to Controls, kept so a reload can remove them and a resize can
        /// widen them.
        /// </summary>
        private List<GeneralInfoItem> generalList = new List<GeneralInfoItem>();

        public GeneralInfoPanel()
        {
            InitializeComponent();

            this.BackColor = Color.Transparent ;
            this.Resize += new EventHandler(GeneralInfoPanel_Resize);
        }

        private void titleLabel_Click(object sender, EventArgs e)
        {
            NSuiteFormEx.GetInstance().OpenBoundHistory("所有通话");
        }

        void GeneralInfoPanel_Resize(object sender, EventArgs e)
        {
            foreach (GeneralInfoItem item in generalList)
            {
                // Only the width follows the panel; each row keeps its own height.
                item.Size = new Size(this.Width, item.Height);
            }

        }

        /// <summary>
        /// 加载默认信息
        /// </summary>
      
        public void LoadGeneranlInfos()
        {
            int days = 3;
            int count = 0;

            // TryParse sets days to 0 on failure, so the fallback of 3 must be assigned again
            // afterwards.
            if( ! Int32.TryParse(ConfigManager.Instance.contactHistoryDays, out days))
            {
                Logger.ERROR(this.GetType().ToString(), "LoadGeneranlInfos", "ConfigManager.Instance.TaskDelayDays 出错".PadRight(30), "");
                days = 3;
            }
            
            DateTime now = DateTime.Now;

            GeneralInfoItem item;

            // Old rows are taken out of Controls before the list is cleared, so repeated loads
            // don't pile up rows.
            foreach (GeneralInfoItem item_del in generalList)
            {
               item = item_del;
                this.Controls.Remove(item);
            }
            generalList.Clear();
            int top = controlTopMargin;
            for (int i = 0; i < days; ++i)
            {
                // i counts back from now: i = 0 is today and i = 2 is two days ago.
                DateTime day = now.AddDays(-1 * i);
                item = new GeneralInfoItem();
               
                // The same count variable receives each query's result in turn, and each result is
                // applied before the next query.
                DBQuery.QueryCountInAnsweredByDate(day, out count);
                item.SetAnswerCallCount(count);

                DBQuery.QueryCountOutBoundByeDate(day, out count);
                item.SetMakeCallCount(count);

                DBQuery.QueryCountInNoAnswerByDate(day, out count);
                item.SetMissCallCount(count);

       
                string displayMsg = null;
                if (i == 0)
                    displayMsg = "今天";
                else
                {
                    switch (day.DayOfWeek)
                    {
                        case DayOfWeek.Sunday:
                            displayMsg = "星期日";
                            break;
                        case DayOfWeek.Monday:
                            displayMsg = "星期一";
                            break;
                        case DayOfWeek.Tuesday:
                            displayMsg = "星期二";
                            break;
                        case DayOfWeek.Wednesday:
                            displayMsg = "星期三";
                            break;
                        case DayOfWeek.Thursday:
                            displayMsg = "星期四";
                            break;
                        case DayOfWeek.Friday:
                            displayMsg = "星期五";
                            break;
                        case DayOfWeek.Saturday:
                            displayMsg = "星期六";
                            break;
                        default:
                            break;
                    }
                }

                item.SetTitle(displayMsg);
                
                item.Location = new Point(0, top);
                item.Size = new Size(this.Width, item.Height);
                generalList.Add(item);
                this.Controls.Add(item);
                // Rows are spaced with a 1-pixel gap, so with 3 rows of height 40 the tops are 5,
                // 46 and 87, and top ends at 128.
                top += item.Height + 1;
            }
            // The panel grows to fit its rows. If days is 0 or negative, no rows are built and the
            // height is just the top margin.
            this.Height = top;
        }
    }
}
