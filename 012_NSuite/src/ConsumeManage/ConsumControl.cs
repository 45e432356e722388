/*
 * Shows a consumption summary for today and the two days before it, each as one row of clickable
 * labels. The rows hold a day name, the number of matching T_ConsumeRecord rows, a total-amount
 * caption and the summed PayAmount. A bold title link opens the full consume list. Clicking any
 * label in a row opens that list filtered to the row's date. LoadConsume runs the queries and
 * builds the labels. OnPaint reads queryDays, which LoadConsume sets, so separator lines appear
 * only after LoadConsume has run and the control repaints.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ElraTra.Control.Component;


namespace NSuite.ConsumeManage
{
    public class ConsumControl : CustomPaintControl
    {
        /// <summary>
        /// Sizes the title panel, vertically centers the title label in it, and feeds into where
        /// the first data row starts.
        /// </summary>
        const int titlePanelHeight = 20;
        const int controlLeftMargin = 12;
        const int controlTopMargin = 5;
        private Panel titlePanel;
        private LinkLabel titleLabel;
        /// <summary>
        /// OnPaint resets this to 25 before every use, so this starting value is not what the lines
        /// are drawn from.
        /// </summary>
        private int drawTop = 27;
        /// <summary>
        /// Stays zero until LoadConsume runs, so OnPaint draws no separator lines before that.
        /// </summary>
        private int queryDays = 0;
        public ConsumControl()
        {
            titlePanel = new Panel();
            titlePanel.Size = ClientRectangle.Size;
            titlePanel.BackColor = Color.FromArgb(236, 233, 216);
            titlePanel.Location = new Point(controlLeftMargin, controlTopMargin);
            titlePanel.Size = new Size(280, titlePanelHeight);
            this.Controls.Add(titlePanel);

            titleLabel = new LinkLabel();
            titleLabel.Text = "消费记录";
            titleLabel.Font = new Font("宋体", 9f,FontStyle.Bold);
            titleLabel.BackColor = titlePanel.BackColor;
            // Setting the link colors to the plain fore color makes the label look like ordinary
            // text, with only the underline on hover showing that it is clickable.
            titleLabel.ActiveLinkColor = titleLabel.LinkColor=titleLabel.ForeColor;
            titleLabel.LinkBehavior = LinkBehavior.HoverUnderline;
            titleLabel.LinkVisited = false;
            titleLabel.Click += new EventHandler(titleLabel_Click);
            titlePanel.Controls.Add(titleLabel);
            // Centers the label in the 20-pixel panel; e.g. a label 12 pixels tall gets Y = (20 -
            // 12) / 2 + 5 = 9.
            titleLabel.Location = new Point(5, (titlePanelHeight - titleLabel.Height) / 2 + controlTopMargin);

        }

        /// <summary>
        /// Opens the consume list with no date, unlike the row labels, which pass one.
        /// </summary>
        public void titleLabel_Click(object sender,object e)
        {
            NSuiteFormEx.GetInstance().OpenConsumeList();
        }
        public void LoadConsume()
        {
            // Fixed at three days: i = 0 is today, 1 is yesterday, 2 is the day before.
            queryDays = 3;
            DateTime now = DateTime.Now;
            LinkLabel currentLabel;
            LinkLabel label;
            // The first row starts below the title panel: 20 + 5 + 10 = 35.
            int labelTop = titlePanel.Height+ titlePanel.Location.Y + 10;
            int count = 0;
            Decimal sumPrice = 0;
            DateTime queryDate;
            string weekDay;
            for (int i = 0; i < queryDays; i++)
            {
                sumPrice = 0;
                // AddDays keeps the current time of day, so the queries and the click handlers use
                // .Date to get midnight.
                queryDate = now.AddDays(-i);
                count = 0;

                my_odbc ODBC = null;
                try
                {
                    ODBC = new my_odbc(pmSys.Connectstring);
                    // Counts rows that are neither deleted nor canceled whose ConsumeTime falls
                    // between midnight of the date and the next midnight.
                    string sql = "select count(*) from T_ConsumeRecord where T_ConsumeRecord.IsDeleted = 0 and T_ConsumeRecord.IsCanceled<>'1'and ConsumeTime between '" 
                        + queryDate.Date + "' and DateAdd(day,1,'" + queryDate.Date + "')";
                    count = ODBC.my_odbc_Scalar(sql);
                    sql = "select PayAmount from T_ConsumeRecord where T_ConsumeRecord.IsDeleted = 0 and T_ConsumeRecord.IsCanceled<>'1'and ConsumeTime between '" 
                        + queryDate.Date + "' and DateAdd(day,1,'" + queryDate.Date + "')";
                    // A positive return from my_odbc_find or my_odbc_nextrows is treated as "a row
                    // is current". Each row's PayAmount is added to the day's total.
                    int ret = ODBC.my_odbc_find(sql);
                    Decimal consumPrice=0;
                    while (ret > 0)
                    {
                        consumPrice = 0;
                        ODBC.my_odbc_result("PayAmount", out consumPrice);
                        sumPrice += consumPrice;
                        ret = ODBC.my_odbc_nextrows(1);
                    }

                }
                catch (Exception e)
                {
                    // A failure is only logged. The row is still drawn with whatever count and
                    // total had been reached, which is 0 if the first query failed.
                    CommonLogger.Logger.ERROR("DoConsumeControl", "DoQueryCallCountByDate", e.ToString(), null);
                }
                finally
                {
                    // Each day opens its own connection, and finally closes it even after an
                    // exception.
                    if (ODBC != null)
                        ODBC.my_odbc_disconnect();

                }
                weekDay = null;
                // Today gets a fixed label; the earlier days are named by weekday.
                if (i == 0)//今天
                    weekDay = "今天  ";
                else
                {
                    switch (queryDate.DayOfWeek)
                    {
                        case DayOfWeek.Sunday: weekDay = "星期日";
                            break;
                        case DayOfWeek.Monday: weekDay = "星期一";
                            break;
                        case DayOfWeek.Tuesday: weekDay = "星期二";
                            break;
                        case DayOfWeek.Wednesday: weekDay = "星期三";
                            break;
                        case DayOfWeek.Thursday: weekDay = "星期四";
                            break;
                        case DayOfWeek.Friday: weekDay = "星期五";
                            break;
                        case DayOfWeek.Saturday: weekDay = "星期六";
                            break;
                    }
                }
                currentLabel = new LinkLabel();
                currentLabel.Font = new Font("宋体", 9f, FontStyle.Regular);
                currentLabel.Text = weekDay + ":";
                currentLabel.LinkColor = currentLabel.ActiveLinkColor = currentLabel.ForeColor;
                currentLabel.Location = new Point(25, labelTop);
                currentLabel.Width = 65;
                currentLabel.LinkBehavior = LinkBehavior.HoverUnderline;
                currentLabel.LinkVisited = false;
                // The Tag keeps the queried date so the click handlers know which day to open.
                currentLabel.Tag = queryDate;
                currentLabel.Click += new EventHandler(currentLabel_Click);
                this.Controls.Add(currentLabel);

                label = new LinkLabel();
                label.Font = new Font("宋体", 9f,FontStyle.Regular);
                label.LinkColor=label.ActiveLinkColor = label.ForeColor;
                label.Width = 50;
                label.LinkVisited = false;
                label.LinkBehavior = LinkBehavior.HoverUnderline;
                label.Text = count.ToString();
                label.Click += new EventHandler(curLbl_Click);
                label.Tag = queryDate;
                // Width 65 fixes the layout: the count sits at x = 90, the caption at 140 and the
                // amount at 190.
                label.Location = new Point(currentLabel.Location.X + currentLabel.Size.Width, labelTop);
                this.Controls.Add(label);

                label = new LinkLabel();
                label.Font = new Font("宋体", 9f,FontStyle.Regular);
                label.LinkColor=label.ActiveLinkColor = label.ForeColor;
                label.Width = 50;
                label.LinkBehavior = LinkBehavior.HoverUnderline;
                label.Text = "总金额:";
                label.LinkVisited = false;
                label.Tag = queryDate;
                label.Click += new EventHandler(curLbl_Click);
                label.Location = new Point(currentLabel.Location.X + currentLabel.Size.Width + 50, labelTop);
                this.Controls.Add(label);

                label = new LinkLabel();
                label.Font = new Font("宋体", 9f,FontStyle.Regular);
                label.LinkColor=label.ActiveLinkColor = label.ForeColor;
                label.Location = new Point(currentLabel.Location.X + currentLabel.Size.Width + 100, labelTop);
                label.Text = sumPrice.ToString();
                label.AutoSize = true;
                label.LinkVisited =false;
                label.Tag = queryDate;
                label.Click += this.curLbl_Click;
                label.LinkBehavior = LinkBehavior.HoverUnderline;
                this.Controls.Add(label);
                // The next row moves down by the label height plus 10 pixels.
                labelTop = labelTop + currentLabel.Height + 10;
            }
        }

        private void curLbl_Click(object sender, EventArgs e)
        {
            // The Tag DateTime is turned into a string and parsed back, then .Date drops the time
            // of day before the list opens with the "全部" argument.
            DateTime lblTag = DateTime.Parse((((LinkLabel)sender).Tag).ToString());
            NSuiteFormEx.GetInstance().OpenConsumeList(lblTag.Date, "全部");
        }

        /// <summary>
        /// Same action as curLbl_Click, so the day name opens the same filtered list as the figures
        /// beside it.
        /// </summary>
        private void currentLabel_Click(object sender, EventArgs e)
        {
            DateTime lblTag = DateTime.Parse((((LinkLabel)sender).Tag).ToString());
            NSuiteFormEx.GetInstance().OpenConsumeList(lblTag.Date, "全部");
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            // Resetting on every paint stops the lines drifting down across repaints. With three
            // days they fall at y = 58, 91 and 124.
            drawTop = 25;
            Graphics g = pe.Graphics;
            for (int i = 0; i < queryDays; i++)
            {
                drawTop = drawTop + 33;
                g.DrawLine(new Pen(Color.LightGray), new Point(8, drawTop), new Point(300, drawTop));
           }
            Color color = Color.FromArgb(148, 180, 188);
            Pen pen1 = new Pen(color, 4.0f);
            // The 4-pixel pen is centered on x = 0, so only about half of its width lands inside
            // the control.
            g.DrawLine(pen1, new Point(0, 5), new Point(0, 250));
        }
    }
}
