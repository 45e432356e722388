using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using ElraTra.NSuite.Common.Global;
using ElraTra.NSuite.ImportAndExport.Excel;
using Xunit;

namespace Tests.Excel
{
    /// <summary>
    /// HelperForExcel on .xls files through the Jet OLE DB stand-in (stubs/ExcelOleDb, NPOI).
    /// </summary>
    public class HelperForExcelTests
    {
        internal static string NewFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), "nsuite-excel-tests");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, Guid.NewGuid().ToString("N") + ".xls");
        }

        private static DataTable Contacts()
        {
            DataTable table = new DataTable("联系人");
            table.Columns.Add(DEFAULTFORIMPORTANDEXPORT.FIELD_CONTACTNAME);
            table.Columns.Add(DEFAULTFORIMPORTANDEXPORT.FIELD_PHONE0);
            table.Columns.Add(DEFAULTFORIMPORTANDEXPORT.FIELD_BIRTHDAY);
            table.Rows.Add("张三", "13800000001", "1985/3/7");
            table.Rows.Add("李四", "13800000002", "");
            table.Rows.Add("王五", "", "1990-12-31");
            return table;
        }

        [Fact]
        public void ExportedSheetReadsBackWithTheSameRows()
        {
            string file = NewFile();
            Assert.True(HelperForExcel.InsertTableToWorksheet(file, "联系人", Contacts(), true, true));

            List<string> sheets;
            Assert.True(HelperForExcel.GetSheets(file, out sheets));
            Assert.Equal(new[] { "联系人" }, sheets);
            // One schema row per column.
            Assert.Equal(3, HelperForExcel.GetSchemaFromExcel(file, "联系人", true).Rows.Count);

            DataTable read;
            Assert.True(HelperForExcel.LoadDataFromExcel(file, "联系人", true, out read));
            Assert.Equal(new[] { "姓名", "手机号码", "生日" }, new[] { read.Columns[0].ColumnName, read.Columns[1].ColumnName, read.Columns[2].ColumnName });
            Assert.Equal(3, read.Rows.Count);
            Assert.Equal(new object[] { "张三", "13800000001", "1985-03-07" }, read.Rows[0].ItemArray);
            // Empty cells come back as DBNull, as from Jet.
            Assert.Equal(new object[] { "李四", "13800000002", DBNull.Value }, read.Rows[1].ItemArray);
            Assert.Equal(new object[] { "王五", DBNull.Value, "1990-12-31" }, read.Rows[2].ItemArray);

            // The paged overload skips and limits rows below the header.
            DataTable page;
            Assert.True(HelperForExcel.LoadDataFromExcel(file, "联系人", true, 1, 1, out page));
            Assert.Single(page.Rows);
            Assert.Equal("李四", page.Rows[0][0]);
        }

        [Fact]
        public void ExportToAnExistingSheetAppendsWhileThePlainCreateRefusesIt()
        {
            string file = NewFile();
            Assert.True(HelperForExcel.InsertTableToWorksheet(file, "联系人", Contacts(), true, true));

            // The plain overload fails on a sheet that exists; the export overload takes Jet's
            // "already exists" error as success and adds its rows below the others.
            Assert.False(HelperForExcel.CreateTableByDataTable(file, "联系人", Contacts()));
            Assert.True(HelperForExcel.InsertTableToWorksheet(file, "联系人", Contacts(), true, true));

            DataTable read;
            Assert.True(HelperForExcel.LoadDataFromExcel(file, "联系人", true, out read));
            Assert.Equal(6, read.Rows.Count);
            Assert.Equal("张三", read.Rows[3][0]);
        }

        [Fact]
        public void RowsThatTheSheetCannotTakeMakeTheInsertFail()
        {
            string file = NewFile();
            DataTable withoutBirthday = Contacts();
            withoutBirthday.Columns.Remove(DEFAULTFORIMPORTANDEXPORT.FIELD_BIRTHDAY);
            Assert.True(HelperForExcel.InsertTableToWorksheet(file, "联系人", withoutBirthday, true, true));

            // The existing sheet has no 生日 column, so each row insert fails, as with Jet's
            // unknown field name; neither overload may then report the rows as written.
            Assert.False(HelperForExcel.InsertTableToWorksheet(file, "联系人", Contacts(), true, true));
            Assert.False(HelperForExcel.IntoTableByDataTable(file, "联系人", Contacts()));

            DataTable read;
            Assert.True(HelperForExcel.LoadDataFromExcel(file, "联系人", true, out read));
            Assert.Equal(3, read.Rows.Count);
        }

        [Fact]
        public void ReadingAMissingSheetFails()
        {
            string file = NewFile();
            Assert.True(HelperForExcel.InsertTableToWorksheet(file, "联系人", Contacts(), true, true));

            DataTable read;
            Assert.False(HelperForExcel.LoadDataFromExcel(file, "Sheet1", true, out read));
            Assert.Null(HelperForExcel.GetSchemaFromExcel(file, "Sheet1", true));
        }
    }
}
