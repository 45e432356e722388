/*
 * Checks the SQL that the report objects from FactoryForReport build, and the dates that
 * ReportForm's quick-period buttons write. The report tests call MakeUpQuerySQL or
 * MakeUpQuerySQLForTotal with a period kind and two instants. They then look for fragments in the
 * returned text, which pins the period boundaries, grouping expressions and call-kind filters. The
 * form test reaches private pickers and radio buttons by reflection and reads back the dates a
 * quick period sets.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ElraTra.NSuite.Common.Global;
using ElraTra.NSuite.Report;
using NSuite;
using Xunit;

namespace Tests.Core
{
    public class ReportTests
    {
        /// <summary>
        /// Both instants carry a time of day, so the expected literals show the widening. By day,
        /// 15:30 on 14 March becomes '2026-03-14 00:00:00' and 09:00 on 20 December becomes
        /// midnight of the 21st. By month, they widen to 1 March and 1 January 2027.
        /// </summary>
        private static readonly DateTime Start = new DateTime(2026, 3, 14, 15, 30, 0);
        private static readonly DateTime End = new DateTime(2026, 12, 20, 9, 0, 0);

        [Theory]
        [InlineData(EnumReportQueryType.REPORT_FOR_SALE_STASTICS, "T_CONSUMERECORD")]
        [InlineData(EnumReportQueryType.REPORT_FOR_PRODUCT_RANKING, "GROUP BY PRODUCTS")]
        [InlineData(EnumReportQueryType.REPORT_FOR_CUSTOMER_RANKING, "T_LINKMAN")]
        public void EachReportMakesItsSqlForDayAndMonth(EnumReportQueryType type, string table)
        {
            IReport report = FactoryForReport.Instance.GetReport(type);
            // A second request for the same type returns the same object, so the factory hands out
            // one report per type.
            Assert.Same(report, FactoryForReport.Instance.GetReport(type));

            string byDay = report.MakeUpQuerySQL(EnumReportQueryTimeType.REPORT_FOR_SHORTCUT_DAY, Start, End);
            Assert.Contains(table, byDay);
            Assert.Contains(">= '2026-03-14 00:00:00'", byDay);
            Assert.Contains("<= '2026-12-21 00:00:00'", byDay);

            string byMonth = report.MakeUpQuerySQLForTotal(EnumReportQueryTimeType.REPORT_FOR_SHORTCUT_MONTH, Start, End);
            Assert.Contains(">= '2026-03-01 00:00:00'", byMonth);
            Assert.Contains("<= '2027-01-01 00:00:00'", byMonth);
            // Joining both queries lets one check cover them: neither may still hold an @#
            // sequence.
            Assert.DoesNotContain("@#", byDay + byMonth);
        }

        [Fact]
        public void SaleReportGroupsByDayOrMonthText()
        {
            IReport report = FactoryForReport.Instance.GetReport(EnumReportQueryType.Sale);
            Assert.IsType<SaleStatistics>(report);
            // Style 102 writes dates as yyyy.mm.dd, so 10 characters group by day and the first 7,
            // yyyy.mm, group by month.
            Assert.Contains("CONVERT(NVARCHAR(10), CONSUMETIME, 102)", report.MakeUpQuerySQL(EnumReportQueryTimeType.BYDAY, Start, End));
            Assert.Contains("CONVERT(NVARCHAR(7), CONSUMETIME, 102)", report.MakeUpQuerySQL(EnumReportQueryTimeType.MONTH, Start, End));
        }

        [Fact]
        public void BoundReportFiltersEachCallKind()
        {
            IReport report = FactoryForReport.Instance.GetReport(EnumReportQueryType.REPORT_FOR_BOUND_STASTICS);
            // Each call kind maps to a BOUNDTYPE value: talked inbound is '0', missed inbound '1',
            // and outbound either '2' or '3'.
            Assert.Contains("BOUNDTYPE = '0'", report.MakeUpQuerySQL(EnumReportQueryTimeType.BYDAY, Start, End, EnumBoundType.INBOUND_TALKED));
            string missed = report.MakeUpQuerySQL(EnumReportQueryTimeType.BYDAY, Start, End, EnumBoundType.INBOUND_NOTALKED);
            Assert.Contains("BOUNDTYPE = '1'", missed);
            Assert.Contains("STARTTIME >= '2026-03-14 00:00:00'", missed);
            string outbound = report.MakeUpQuerySQLForTotal(EnumReportQueryTimeType.MONTH, Start, End, EnumBoundType.OUTBOUND);
            Assert.Contains("BOUNDTYPE = '2' OR BOUNDTYPE =  '3'", outbound);
        }

        // after a custom period in the past, today's and this month's quick periods start today and on the 1st
        [Fact]
        public void QuickPeriodAfterPastCustomPeriodCoversTodayAndThisMonth()
        {
            using (ReportForm form = new ReportForm())
            {
                // Reads a private field of the form by name; a misspelled name makes GetField
                // return null and the call throw.
                Func<string, object> get = name => typeof(ReportForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                DateTimePicker start = (DateTimePicker)get("dateTimePickerForQueryStart");
                DateTimePicker end = (DateTimePicker)get("dateTimePickerForQueryEnd");

                ((RadioButton)get("radioButtonCustom")).Checked = true;
                start.Value = new DateTime(2020, 1, 1);
                end.Value = new DateTime(2020, 1, 10);
                ((RadioButton)get("radioButtonToDay")).Checked = true;
                Assert.Equal(DateTime.Today, start.Value.Date);
                Assert.Equal(DateTime.Today, end.Value.Date);

                ((RadioButton)get("radioButtonCustom")).Checked = true;
                start.Value = new DateTime(2020, 1, 1);
                end.Value = new DateTime(2020, 1, 10);
                ((RadioButton)get("radioButtonToMonth")).Checked = true;
                Assert.Equal(new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), start.Value);
                // Unlike the Today checks, which compare only dates, this compares whole values,
                // so the end must be today at midnight.
                Assert.Equal(DateTime.Today, end.Value);
            }
        }
    }
}
