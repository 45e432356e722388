/*
 * Imports contacts from a written .xls into a private copy of the template SQL Server Compact
 * database and checks the rows that land in it. xUnit runs the constructor before each test, so
 * each one gets its own database and resets the import controller's singleton state. Sheet then
 * writes rows to a file, reads them back and rebuilds the column mapping in the shared MapManager,
 * which has to happen before any import. Tests import either one row through
 * HelperForImport.ImportContact or a whole sheet through ControllerForImportExcel.Import, then
 * read the results with Scalar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using ElraTra.NSuite.Common.Global;
using ElraTra.NSuite.ImportAndExport;
using ElraTra.NSuite.ImportAndExport.Excel;
using ElraTra.NSuite.ImportAndExport.RelationMap;
using Tests.Database;
using Xunit;

namespace Tests.Excel
{
    /// <summary>
    /// Import of contacts from an .xls into a copy of the template database: the column mapping
    /// (MapManager), the row checks and the conflict policy of HelperForImport.
    /// </summary>
    public class HelperForImportTests
    {
        private readonly string m_ConnectionString;

        public HelperForImportTests()
        {
            m_ConnectionString = TemplateDatabase.Copy();
            LocalDataSource.Instance.Init(m_ConnectionString);
            // The controller is a singleton that outlives a test, so the conflict policy and both
            // selection lists are put back to their starting values. Without this, a test that
            // switches to Override would leak into the next.
            ControllerForImportExcel.Instance.ConflictProcessPolicy = EnumConflictProcessPolicy.PrimaryTarget;
            ControllerForImportExcel.Instance.MutileSelectSourceList.Clear();
            ControllerForImportExcel.Instance.LabelListForChecked.Clear();
        }

        /// <summary>
        /// Writes the rows to an .xls, reads the sheet back as the import view does and maps
        /// 姓名, 手机号码, 电子邮件 and 性别 by their captions.
        /// </summary>
        private static DataTable Sheet(params object[][] rows)
        {
            DataTable table = new DataTable("联系人");
            // These captions equal the Caption of the matching import targets, which is how the
            // loop below pairs them.
            foreach (string column in new[] { "姓名", "手机号码", "电子邮件", "性别" })
                table.Columns.Add(column);
            foreach (object[] row in rows)
                table.Rows.Add(row);
            string file = HelperForExcelTests.NewFile();
            // The round trip through a file means blank cells reach the import as DBNull rather
            // than as empty strings.
            Assert.True(HelperForExcel.InsertTableToWorksheet(file, "联系人", table, true, true));
            DataTable read;
            Assert.True(HelperForExcel.LoadDataFromExcel(file, "联系人", true, out read));

            List<ItemSource> sources;
            Assert.True(HelperForImport.ConvertDataTableToList(read, out sources));
            // Clearing first drops relations left by an earlier Sheet call; a target whose caption
            // has no column stays unmapped.
            MapManager.Instance.Clear();
            foreach (ItemTarget target in MapManager.Instance.TargetList)
            {
                ItemSource source = sources.Find(s => s.SourceFieldName == target.Caption);
                if (source != null)
                    MapManager.Instance.AddRelation(source, target);
            }
            return read;
        }

        private object Scalar(string sql)
        {
            using (SqlCeConnection connection = new SqlCeConnection(m_ConnectionString))
            {
                connection.Open();
                // ExecuteScalar returns the first column of the first row, or null when there is
                // none. The tests also pass an UPDATE through it, which runs the statement.
                return new SqlCeCommand(sql, connection).ExecuteScalar();
            }
        }

        private EnumResultImport ImportOne(DataTable sheet)
        {
            string exceptionInfo = string.Empty;
            // Only the first data row is imported; on a refusal ImportContact writes its reason
            // into exceptionInfo.
            return HelperForImport.ImportContact(sheet.Rows[0], ref exceptionInfo);
        }

        [Fact]
        public void ImportRefusesAnEmptyNameAndKeepsAnExistingContact()
        {
            Assert.Equal(EnumResultImport.Sucess, ImportOne(Sheet(new object[] { "张三", "13800000001", "zs@example.com", "男" })));

            DataTable sheet = Sheet(
                new object[] { "李四", "13800000002", "ls@example.com", "女士" },
                new object[] { "", "13800000003", "", "" },
                new object[] { "张三", "13800000001", "new@example.com", "" });
            List<string> failures;
            // Of the three rows only 李四 is written. The empty-name row is refused, and under
            // PrimaryTarget the repeat of 张三 keeps the existing contact, giving a count of 1 and
            // two failure texts.
            Assert.Equal(1, ControllerForImportExcel.Instance.Import(sheet, out failures));
            Assert.Equal(2, failures.Count);
            // Failures are numbered from the first data row, so the empty-name row, second in the
            // sheet, reads 第2行.
            Assert.StartsWith("第2行", failures[0]);
            Assert.StartsWith("第3行", failures[1]);
            Assert.Contains("保留已有联系人", failures[1]);

            Assert.Equal(2, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM T_Linkman")));
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM T_Phone WHERE Phone0 = '13800000003'")));
            // The e-mail is still the first import's, which shows the conflicting row changed
            // nothing.
            Assert.Equal("zs@example.com", Scalar("SELECT EMail1 FROM T_Internet i INNER JOIN T_Linkman l ON l.ID = i.ID WHERE l.LastName = '张三'"));
            // Gender text is unified, and the pinyin columns that the contact list sorts by are filled.
            Assert.Equal((int)EnumGender.Male, Convert.ToInt32(Scalar("SELECT Gender FROM T_Linkman WHERE LastName = '张三'")));
            // '女士' is unified to Female just as '男' is to Male; PYM takes the initials LS and
            // FullPYM the whole pinyin.
            Assert.Equal((int)EnumGender.Female, Convert.ToInt32(Scalar("SELECT Gender FROM T_Linkman WHERE LastName = '李四'")));
            Assert.Equal("LS", Scalar("SELECT PYM FROM T_Linkman WHERE LastName = '李四'"));
            Assert.Equal("lisi", Scalar("SELECT FullPYM FROM T_Linkman WHERE LastName = '李四'"));
        }

        /// <summary>
        /// The export view lists the contacts when shown; its table carries the captions the
        /// import recognises, gender as text, and reads back from the written sheet.
        /// </summary>
        [Fact]
        public void ExportedContactsReadBackUnderTheImportCaptions()
        {
            List<string> failures;
            Assert.Equal(2, ControllerForImportExcel.Instance.Import(Sheet(
                new object[] { "张三", "13800000001", "zs@example.com", "男" },
                new object[] { "李四", "13800000002", "", "女" }), out failures));

            DataTable table;
            using (ViewForExportExcelEX view = new ViewForExportExcelEX())
            {
                view.Show();
                table = view.MakeupExportTable();
            }
            string file = HelperForExcelTests.NewFile();
            Assert.True(HelperForExcel.InsertTableToWorksheet(file, "联系人", table, true, true));
            DataTable read;
            Assert.True(HelperForExcel.LoadDataFromExcel(file, "联系人", true, out read));
            // The assertions expect 李四 in the first exported row and 张三 in the second.
            Assert.Equal(2, read.Rows.Count);
            Assert.Equal("李四", read.Rows[0]["姓名"]);
            Assert.Equal("女", read.Rows[0]["性别"]);
            Assert.Equal("13800000001", read.Rows[1]["手机号码"]);
            Assert.Equal("zs@example.com", read.Rows[1]["电子邮件"]);
        }

        [Fact]
        public void OverridePolicyUpdatesTheExistingContact()
        {
            Assert.Equal(EnumResultImport.Sucess, ImportOne(Sheet(new object[] { "张三", "13800000001", "zs@example.com", "男" })));
            string id = Convert.ToString(Scalar("SELECT ID FROM T_Linkman"));
            // Marking the row with SyncStat 2 first makes the later 0 prove that the override
            // reset it.
            Scalar("UPDATE T_Internet SET SyncStat = 2");

            ControllerForImportExcel.Instance.ConflictProcessPolicy = EnumConflictProcessPolicy.Override;
            Assert.Equal(EnumResultImport.Sucess, ImportOne(Sheet(new object[] { "张三", "13800000001", "new@example.com", "" })));

            // One contact under the same ID shows that the override updated the row instead of
            // adding a second.
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM T_Linkman")));
            Assert.Equal("new@example.com", Scalar("SELECT EMail1 FROM T_Internet WHERE ID = '" + id + "'"));
            // The updated row waits for the next synchronisation.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT SyncStat FROM T_Internet WHERE ID = '" + id + "'")));
        }

        [Fact]
        public void RowWithNeitherNameNorPhoneIsRefused()
        {
            string exceptionInfo = string.Empty;
            DataTable sheet = Sheet(new object[] { "", "", "x@example.com", "男" });
            Assert.Equal(EnumResultImport.InvalidDataForNameAndPhoneAreBothNull, HelperForImport.ImportContact(sheet.Rows[0], ref exceptionInfo));
            Assert.NotEqual(string.Empty, exceptionInfo);
        }

        [Fact]
        public void InvalidEmailRefusesTheWholeRow()
        {
            Assert.Equal(EnumResultImport.EmailInfoInvalid, ImportOne(Sheet(new object[] { "王五", "13800000005", "not-an-address", "" })));
            // A bad address refuses the row as a whole: even the valid name and phone are not
            // stored.
            Assert.Equal(0, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM T_Linkman")));
        }

        [Fact]
        public void SeveralMobileNumbersAreSpreadOverTheExtraPhoneColumns()
        {
            Assert.Equal(EnumResultImport.Sucess, ImportOne(Sheet(new object[] { "赵六", "13800000006;13900000006", "", "" })));
            Assert.Equal("13800000006", Scalar("SELECT Phone0 FROM T_Phone"));
            // The two numbers, separated by a semicolon, go to Phone0 and Phone4.
            Assert.Equal("13900000006", Scalar("SELECT Phone4 FROM T_Phone"));
        }

        /// <summary>
        /// Adds a 编号 column after the four of <see cref="Sheet"/> and maps it to the contact ID.
        /// </summary>
        private static DataTable SheetWithID(string id, params object[] row)
        {
            DataTable sheet = Sheet(row);
            sheet.Columns.Add("编号");
            sheet.Rows[0]["编号"] = id;
            List<ItemSource> sources;
            HelperForImport.ConvertDataTableToList(sheet, out sources);
            // The new 编号 column is the fifth source, index 4; it is added to the mapping Sheet
            // already built, without clearing it.
            MapManager.Instance.AddRelation(sources[4], new ItemTarget(EnumTargetTable.Contact, "ID", "编号"));
            return sheet;
        }

        [Fact]
        public void BlankMappedIDGivesTheContactTheGeneratedKey()
        {
            Assert.Equal(EnumResultImport.Sucess, ImportOne(SheetWithID("", "张三", "13800000001", "", "")));
            string id = Convert.ToString(Scalar("SELECT ID FROM T_Phone"));
            Assert.NotEqual(string.Empty, id);
            // With the mapped ID blank, the contact row shares the generated key with its phone
            // row.
            Assert.Equal(id, Scalar("SELECT ID FROM T_Linkman"));
        }

        [Fact]
        public void NameFromSeveralColumnsIsJoinedAndLabelsAreLinked()
        {
            DataTable sheet = Sheet(new object[] { "欧阳", "13800000007", "", "" });
            sheet.Columns.Add("名");
            sheet.Rows[0]["名"] = "锋";
            List<ItemSource> sources;
            HelperForImport.ConvertDataTableToList(sheet, out sources);
            ControllerForImportExcel.Instance.MutileSelectSourceList.Add(sources[0]);
            // 姓名 and 名 are both put in the multi-select list, and their values are joined in that
            // order: 欧阳 plus 锋 gives 欧阳锋, with initials OYF.
            ControllerForImportExcel.Instance.MutileSelectSourceList.Add(sources[4]);
            // A checked label is linked to the imported contact through a row in
            // T_LabelLinkmanRelation.
            ControllerForImportExcel.Instance.LabelListForChecked.Add("L1");

            Assert.Equal(EnumResultImport.Sucess, ImportOne(sheet));
            Assert.Equal("欧阳锋", Scalar("SELECT LastName FROM T_Linkman"));
            Assert.Equal("OYF", Scalar("SELECT PYM FROM T_Linkman"));
            Assert.Equal(1, Convert.ToInt32(Scalar("SELECT COUNT(*) FROM T_LabelLinkmanRelation WHERE LabelID = 'L1'")));
        }
    }
}
