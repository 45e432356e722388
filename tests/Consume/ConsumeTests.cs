using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using ElraTra.NSuite.Common.Global;
using ElraTra.NSuite.Report;
using NSuite;
using NSuite.ConsumeManage;
using NSuite.LinkmanManage;
using NSuite.PointExchange;
using NSuite.ProductManage;
using Tests.Database;
using Xunit;

namespace Tests.Consume
{
    /// <summary>
    /// Consumption records, member points, the product catalogue and the
    /// reports, through their managers, windows and report classes against a fresh copy of
    /// the template database. They share the static pmSys.Connectstring, so they are in that
    /// collection.
    /// </summary>
    [Collection("NSuiteDatabase")]
    public class ConsumeTests
    {
        #region helpers

        private static string m_Connection;

        private static void NewDatabase()
        {
            // pmSys reads ConfigManager (internal), whose constructor looks for the settings files
            // beside Application.StartupPath, the SDK's folder under the test host: the copies
            // beside the tests are read instead, unless another test did so already.
            Type manager = typeof(pmSys).Assembly.GetType("NSuite.ConfigManager");
            FieldInfo instance = manager.GetField("instance", BindingFlags.Static | BindingFlags.NonPublic);
            if (instance.GetValue(null) == null)
            {
                string bin = AppDomain.CurrentDomain.BaseDirectory;
                manager.GetField("ConfigTypeDic").SetValue(null, new Dictionary<ConfigType, string>
                {
                    { ConfigType.System, Path.Combine(bin, "System.config") },
                    { ConfigType.User, Path.Combine(bin, "User.config") },
                    { ConfigType.Prox, Path.Combine(bin, "ProxyOption.config") },
                    { ConfigType.DataSyn, Path.Combine(bin, "DataSyn.config") },
                });
                object config = FormatterServices.GetUninitializedObject(manager);
                manager.GetMethod("GetAllConfig", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(config, null);
                instance.SetValue(null, config);
            }
            m_Connection = TemplateDatabase.Copy();
            // Through reflection: Mono runs pmSys's static constructor when it compiles a method
            // that names the field, which would be before the settings above are in place.
            typeof(pmSys).GetField("Connectstring").SetValue(null, m_Connection);
            DAOForSQLServerCE.Instance.Ini();
        }

        private static object Scalar(string sql)
        {
            using (SqlCeConnection connection = new SqlCeConnection(m_Connection))
            {
                connection.Open();
                using (SqlCeCommand command = new SqlCeCommand(sql, connection))
                    return command.ExecuteScalar();
            }
        }

        private static void AddContact(string id, string name, int points)
        {
            Scalar("INSERT INTO T_Linkman (ID, LastName, Points, IsDeleted) VALUES ('" + id + "', '" + name + "', " + points + ", 0)");
        }

        private static int Points(string id)
        {
            return Convert.ToInt32(Scalar("SELECT Points FROM T_Linkman WHERE ID = '" + id + "'"));
        }

        private static ConsumeRecord Line(string product, int count, decimal price, int points)
        {
            return new ConsumeRecord { Products = product, Count = count, TotalAmount = price, ShouldPay = price * count, PayAmount = price * count, Points = points * count, ConsumeTime = DateTime.Now };
        }

        /// <summary>
        /// Revokes a record as the list's 撤销 menu does: a cancel record copying the original.
        /// </summary>
        private static void Revoke(ConsumeRecord r)
        {
            ConsumeManager.AddCancelRecord(r.ID, r.LinkmanID, r.BoundLogID, r.MemberID, r.PayType, r.ConsumeTime, r.ShouldPay, r.PayAmount,
                r.MemberPayAmount, r.MemberPayCount, r.Points, r.Description, r.Products, r.Count, r.TotalAmount);
        }

        private static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static void Click(object target, string handler)
        {
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, new object[] { target, EventArgs.Empty });
        }

        #endregion

        // lines of one product merge, the saved purchase earns points, a revoke gives them back and leaves the purchase list
        [Fact]
        public void PurchaseIsSavedRevokedAndItsSmsNamesTheAmount()
        {
            NewDatabase();
            AddContact("lm1", "张三", 0);
            DataAddConsumeRecord purchase = new DataAddConsumeRecord("lm1", "", "13800000001");
            purchase.AddConsumeRecord(Line("绿茶", 1, 28m, 3));
            purchase.AddConsumeRecord(Line("绿茶", 1, 28m, 3));
            purchase.AddConsumeRecord(Line("蛋糕", 1, 15m, 1));
            Assert.Equal(2, purchase.ConsumeRecordList.Count);
            Assert.Equal(71m, purchase.StatisShoudPay);

            Assert.True(purchase.SaveConsumeRecord());
            Assert.Equal(7, Points("lm1"));
            List<ConsumeRecord> paid = ConsumeManager.GetConsumeRecordByConsumeType(ConsumeType.Pay);
            ConsumeRecord tea = paid.Find(r => r.Products == "绿茶");
            Assert.Equal(2, paid.Count);
            Assert.Equal(56m, tea.PayAmount);

            Revoke(paid.Find(r => r.Products == "蛋糕"));
            Assert.Equal(6, Points("lm1"));
            Assert.Single(ConsumeManager.GetConsumeRecordByConsumeType(ConsumeType.Pay));
            Assert.Single(ConsumeManager.GetConsumeRecordByConsumeType(ConsumeType.CancelPay));
            Assert.Equal(3, ConsumeManager.GetAllConsumeRecord(DateTime.Today).Count);

            string sms = ConsumeManager.GetConsumeSmsContent(tea, LinkmanManager.GetLinkmanInfoByID("lm1"), "13800000001");
            Assert.StartsWith("张三", sms);
            Assert.Contains("绿茶2件，共56元，", sms);
        }

        // a member pays from the balance: merged lines of one product debit and save their sum at the unit price,
        // and a purchase above the balance is not reported as paid and earns no points
        [Fact]
        public void MemberBalancePurchaseDebitsMergedLinesAndRefusesShortBalance()
        {
            NewDatabase();
            Scalar("INSERT INTO T_Linkman (ID, LastName, MemberID, CashBalance, CountBalance, Points, IsDeleted) VALUES ('lm1', '张三', 'M001', 100, 0, 0, 0)");
            DataAddConsumeRecord purchase = new DataAddConsumeRecord("lm1", "", "M001");
            for (int i = 0; i < 2; i++)
            {
                ConsumeRecord line = Line("绿茶", 1, 28m, 3);
                line.PayType = PayType.MemberCashBalance;
                line.MemberPayAmount = 28;
                purchase.AddConsumeRecord(line);
            }
            Assert.True(purchase.SaveConsumeRecord());
            Assert.Equal(56, Convert.ToInt32(Scalar("SELECT MemberAmountPay FROM T_ConsumeRecord WHERE Products = '绿茶'")));
            Assert.Equal(28m, Convert.ToDecimal(Scalar("SELECT TotalAmount FROM T_ConsumeRecord WHERE Products = '绿茶'")));
            Assert.Equal(44, Convert.ToInt32(Scalar("SELECT CashBalance FROM T_Linkman WHERE ID = 'lm1'")));
            Assert.Equal(6, Points("lm1"));

            Assert.Equal(string.Empty, ConsumeManager.AddConsumeRecord("lm1", "", "M001", PayType.MemberCashBalance, DateTime.Now, 50m, 0m, 50, 0, 5, "", "蛋糕", 1, 50m));
            Assert.Equal(44, Convert.ToInt32(Scalar("SELECT CashBalance FROM T_Linkman WHERE ID = 'lm1'")));
            Assert.Equal(6, Points("lm1"));
        }

        // the points list holds members with points; an exchange of more than they have takes what they have
        [Fact]
        public void ExchangeTakesAtMostTheMembersPoints()
        {
            NewDatabase();
            AddContact("lm1", "张三", 8);
            AddContact("lm2", "李四", 0);
            Assert.Equal(new[] { "lm1" }, PointExchangeManager.GetAllLinkmanHasPoints().ConvertAll(l => l.ID));

            FormExchangePoint form = FormExchangePoint.Instance;
            bool exchanged = false;
            EventHandler<EventArgs> handler = delegate { exchanged = true; };
            form.ExchangePointEvent += handler;
            try
            {
                form.LoadData("lm1", "张三", 8);
                Get<NumericUpDown>(form, "NumericUpDownPoints").Text = "20";
                Click(form, "ButtonExForConfirm_Click");
            }
            finally
            {
                form.ExchangePointEvent -= handler;
                form.Hide();
            }

            Assert.True(exchanged);
            Assert.Equal(0, Points("lm1"));
            Assert.Empty(PointExchangeManager.GetAllLinkmanHasPoints());
        }

        // a product is added with a typed points value, edited, and leaves the catalogue when deleted
        [Fact]
        public void ProductIsAddedEditedAndDeleted()
        {
            NewDatabase();
            ViewForEditProduceInfo view = new ViewForEditProduceInfo();
            view.Product = new Product();
            Get<TextBox>(view, "TextBoxName").Text = "绿茶";
            Get<TextBox>(view, "TextBoxPrice").Text = "28";
            Get<NumericUpDown>(view, "NumericUpDownCredits").Text = "3";
            Click(view, "ButtonExForConfirm_Click");
            Product tea = ProductManager.GetProductByName("绿茶");
            Assert.Equal(28m, tea.Price);
            Assert.Equal(3, tea.Credits);

            view = new ViewForEditProduceInfo();
            view.Product = tea;
            Get<TextBox>(view, "TextBoxPrice").Text = "30";
            Click(view, "ButtonExForConfirm_Click");
            Assert.Equal(30m, ProductManager.GetProductByID(tea.ID).Price);

            Assert.True(ProductManager.DeleteProduct(tea.ID));
            Assert.DoesNotContain(ProductManager.GetAllProductList(), p => p.ID == tea.ID);
        }

        // sales by day and month, product and customer rankings; each total row is the sum of its rows, revoked sales are left out,
        // averages and discount rates keep their fractions (2 items for 27 with 30 due: 13.5 and 90 %)
        [Fact]
        public void ReportTotalsMatchTheirRowsWithoutRevokedSales()
        {
            NewDatabase();
            AddContact("lm1", "张三", 0);
            AddContact("lm2", "李四", 0);
            DateTime today = DateTime.Today.AddHours(10);
            ConsumeManager.AddConsumeRecord("lm1", "", "", PayType.Cash, today.AddDays(-2), 30m, 27m, 0, 0, 6, "", "绿茶", 2, 15m);
            ConsumeManager.AddConsumeRecord("lm2", "", "", PayType.Cash, today.AddDays(-1), 40m, 40m, 0, 0, 4, "", "乌龙", 1, 40m);
            ConsumeManager.AddConsumeRecord("lm2", "", "", PayType.Cash, today, 28m, 28m, 0, 0, 3, "", "绿茶", 1, 28m);
            ConsumeManager.AddConsumeRecord("lm1", "", "", PayType.Cash, today, 15m, 15m, 0, 0, 1, "", "蛋糕", 1, 15m);
            Revoke(ConsumeManager.GetConsumeRecordByConsumeType(ConsumeType.Pay).Find(r => r.Products == "蛋糕"));

            Form host = new Form();
            DataGridView grid = new DataGridView();
            host.Controls.Add(grid);
            host.Show();
            try
            {
                DataTable byDay = Report(EnumReportQueryType.REPORT_FOR_SALE_STASTICS, EnumReportQueryTimeType.BYDAY, today.AddDays(-3), grid,
                    DAOForSQLServerCE.Instance.QueryReportDataForSale);
                Assert.Equal(4, byDay.Rows.Count);
                AssertTotalIsSumOfRows(byDay, 95m);
                DataTable byMonth = Report(EnumReportQueryType.REPORT_FOR_SALE_STASTICS, EnumReportQueryTimeType.MONTH, today, grid,
                    DAOForSQLServerCE.Instance.QueryReportDataForSale);
                Assert.Equal(today.AddDays(-2).Month == today.Month ? 2 : 3, byMonth.Rows.Count);
                AssertTotalIsSumOfRows(byMonth, 95m);

                DataTable products = Report(EnumReportQueryType.REPORT_FOR_PRODUCT_RANKING, EnumReportQueryTimeType.BYDAY, today.AddDays(-3), grid,
                    DAOForSQLServerCE.Instance.QueryReportDataForProduce);
                Assert.Equal("绿茶", products.Rows[0][0]);
                Assert.Equal("绿茶", grid.Rows[0].Cells["产品名称"].Value);
                AssertTotalIsSumOfRows(products, 95m);

                DataTable customers = Report(EnumReportQueryType.REPORT_FOR_CUSTOMER_RANKING, EnumReportQueryTimeType.BYDAY, today.AddDays(-3), grid,
                    DAOForSQLServerCE.Instance.QueryReportDataForCustomer);
                Assert.Equal(new object[] { "李四", "张三", "汇总数据" }, new[] { customers.Rows[0][0], customers.Rows[1][0], customers.Rows[2][0] });
                Assert.Equal(new[] { 13.5m, 0.9m }, new[] { Convert.ToDecimal(customers.Rows[1]["平均售价"]), Convert.ToDecimal(customers.Rows[1]["折扣率"]) });
                AssertTotalIsSumOfRows(customers, 95m);
            }
            finally
            {
                host.Close();
            }
        }

        private static DataTable Report(EnumReportQueryType type, EnumReportQueryTimeType time, DateTime start, DataGridView grid, QueryReport query)
        {
            IReport report = FactoryForReport.Instance.GetReport(type);
            report.CreateReport(time, start, DateTime.Today, "REPORT", query, grid);
            return report.DataTableForReport;
        }

        private static void AssertTotalIsSumOfRows(DataTable table, decimal expected)
        {
            decimal sum = 0;
            for (int i = 0; i < table.Rows.Count - 1; i++)
                sum += Convert.ToDecimal(table.Rows[i]["销售总额"]);
            DataRow total = table.Rows[table.Rows.Count - 1];
            Assert.Equal("汇总数据", total[0]);
            Assert.Equal(expected, sum);
            Assert.Equal(expected, Convert.ToDecimal(total["销售总额"]));
        }

        // a search in the list of one day, cleared again, keeps to that day's purchases
        [Fact]
        public void ClearedSearchKeepsToTheChosenDay()
        {
            NewDatabase();
            // the logged-in user's edition (not the SMS-only one), which the history panel reads
            typeof(NSuite.User.UserData).GetField("adId", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(NSuite.User.UserData.Instance, "3");
            AddContact("lm1", "张三", 0);
            DateTime today = DateTime.Today.AddHours(10);
            ConsumeManager.AddConsumeRecord("lm1", "", "", PayType.Cash, today.AddDays(-1), 28m, 28m, 0, 0, 3, "", "绿茶", 1, 28m);
            ConsumeManager.AddConsumeRecord("lm1", "", "", PayType.Cash, today, 15m, 15m, 0, 0, 1, "", "蛋糕", 1, 15m);

            using (FormConsumeListEx list = new FormConsumeListEx())
            {
                list.Show();
                list.LoadData(ConsumeListSearchType.All);
                list.LoadData(today.AddDays(-1));
                TextBox filter = Get<TextBox>(list, "WMTextBoxFilter");
                filter.Text = "绿茶";
                list.GetType().GetMethod("WMTextBoxFilter_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { filter, new KeyEventArgs(Keys.Enter) });
                filter.Text = "";
                int shown = 0;
                foreach (DataGridViewRow row in Get<DataGridView>(list, "outlookGrid1").Rows)
                    if (!((OutlookStyleControls.OutlookGridRow)row).IsGroupRow)
                        shown++;
                Assert.Equal(1, shown);
            }
        }

        // the purchase history of a customer without a name is titled by the number, not by the customer shown before
        [Fact]
        public void HistoryOfUnnamedCustomerIsNotTitledByTheCustomerBefore()
        {
            NewDatabase();
            // the logged-in user's edition (not the SMS-only one), which the history panel reads
            typeof(NSuite.User.UserData).GetField("adId", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(NSuite.User.UserData.Instance, "3");
            AddContact("lm1", "张三", 0);
            AddContact("lm2", "", 0);
            using (Form window = new Form())
            {
                NSuite.ConsumeHistoryControl.ControlContactHistory details = new NSuite.ConsumeHistoryControl.ControlContactHistory(NSuite.ConsumeHistoryControl.ShowType.ConsumeHist);
                window.Controls.Add(details);
                window.Show();
                details.loadData("lm1", "13800000001");
                details.loadData("lm2", "13900000002");
                Label title = Get<Label>(Get<NSuite.ConsumeHistoryControl.ControlConsumeHistory>(details, "consumeListControl"), "labelTitle");
                Assert.StartsWith("13900000002 的消费记录", title.Text);
            }
        }
    }
}
