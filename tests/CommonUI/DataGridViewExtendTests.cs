/*
 * Checks how DataGridViewExtend inserts a header row for each group of sorted rows and folds those
 * groups open and shut. Each test builds a fresh grid with two columns, sets City as the sort
 * column and then binds a four-person table. The grid then holds three group rows mixed in with
 * the four data rows. ObjectList is indexed in step with Rows, so the tests read group objects by
 * row index. A test subclass calls the protected double-click, mouse-down and begin-edit handlers
 * with made-up event arguments.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ElraTra.Common.UI;
using Xunit;

namespace Tests.CommonUI
{
    /// <summary>
    /// DataGridViewExtend groups the rows of its data source into collapsible outline groups.
    /// </summary>
    public class DataGridViewExtendTests
    {
        private class TestGrid : DataGridViewExtend
        {
            public void DoubleClickRow(int row) { OnCellDoubleClick(new DataGridViewCellEventArgs(0, row)); }
            /// <summary>
            /// The hit point is passed in as x, at height 5 in column 0. The tests show that x=7
            /// counts as a click on the group icon and x=60 does not.
            /// </summary>
            public void MouseDownAt(int row, int x) { OnCellMouseDown(new DataGridViewCellMouseEventArgs(0, row, x, 5, new MouseEventArgs(MouseButtons.Left, 1, x, 5, 0))); }
            public bool BeginEditCancelled(int row)
            {
                // The edit starts in column 1, and the method reports whether the grid cancelled
                // it.
                DataGridViewCellCancelEventArgs e = new DataGridViewCellCancelEventArgs(1, row);
                OnCellBeginEdit(e);
                return e.Cancel;
            }
        }

        private static TestGrid NewGrid()
        {
            TestGrid grid = new TestGrid();
            // Without the new-row placeholder, Rows.Count is exactly 4 data rows plus 3 group
            // rows, which gives 7.
            grid.AllowUserToAddRows = false;
            // These column names are the ones the tests look up with
            // SetSortColumnAndSortOrder("City") and Columns["Name"].
            grid.Columns.Add("Name", "Name");
            grid.Columns.Add("City", "City");
            return grid;
        }

        private static DataTable People()
        {
            DataTable table = new DataTable();
            table.Columns.Add("Name");
            table.Columns.Add("City");
            table.Rows.Add("Zhang", "Beijing");
            table.Rows.Add("Li", "Shanghai");
            table.Rows.Add("Wang", "Beijing");
            // Zhao has an empty city, so the test also covers the group for empty values.
            table.Rows.Add("Zhao", "");
            return table;
        }

        /// <summary>
        /// In a group row, column 0 holds "key (count)" and column 1 is empty, so it shows as
        /// "Beijing (2)|".
        /// </summary>
        private static string RowText(DataGridView grid, int row)
        {
            return grid.Rows[row].Cells[0].Value + "|" + grid.Rows[row].Cells[1].Value;
        }

        [Fact]
        public void RowsAreSortedAndGroupedByTheSortColumn()
        {
            using (TestGrid grid = NewGrid())
            {
                // Every test here sets the sort column before binding the table.
                grid.SetSortColumnAndSortOrder("City", SortOrder.Ascending);
                grid.DataSource = People();

                // The count is 4 people plus the groups for an empty city, Beijing and Shanghai: 4
                // + 3 = 7.
                Assert.Equal(7, grid.Rows.Count);
                // The empty city sorts first and gets its own group.
                Assert.Equal("(空) (1)|", RowText(grid, 0));
                Assert.Equal("Zhao|", RowText(grid, 1));
                Assert.Equal("Beijing (2)|", RowText(grid, 2));
                Assert.Equal("Zhang|Beijing", RowText(grid, 3));
                Assert.Equal("Wang|Beijing", RowText(grid, 4));
                Assert.Equal("Shanghai (1)|", RowText(grid, 5));
                Assert.Equal("Li|Shanghai", RowText(grid, 6));
                Assert.True(((DataGridViewRowExtend)grid.Rows[2]).IsGroupRow);
                Assert.False(((DataGridViewRowExtend)grid.Rows[3]).IsGroupRow);
                // Row 4 (Wang) points to the same object as ObjectList[2], which belongs to the
                // Beijing group row.
                Assert.Same(grid.ObjectList[2], ((DataGridViewRowExtend)grid.Rows[4]).HostedGroup);
            }
        }

        [Fact]
        public void DoubleClickOnAGroupRowCollapsesAndExpandsItsMembersOnly()
        {
            using (TestGrid grid = NewGrid())
            {
                grid.SetSortColumnAndSortOrder("City", SortOrder.Ascending);
                grid.DataSource = People();

                // Collapsing the Beijing group at row 2 hides only its members, rows 3 and 4. The
                // group row itself, Zhao in another group at row 1 and Li at row 6 all stay
                // visible.
                grid.DoubleClickRow(2);
                Assert.True(((IDataGridViewRowGroup)grid.ObjectList[2]).Collapsed);
                Assert.True(grid.Rows[2].Visible);
                Assert.False(grid.Rows[3].Visible);
                Assert.False(grid.Rows[4].Visible);
                Assert.True(grid.Rows[1].Visible);
                Assert.True(grid.Rows[6].Visible);

                grid.DoubleClickRow(2);
                Assert.True(grid.Rows[3].Visible);
                Assert.True(grid.Rows[4].Visible);
            }
        }

        [Fact]
        public void OnlyAClickOnTheGroupIconTogglesTheGroup()
        {
            using (TestGrid grid = NewGrid())
            {
                grid.SetSortColumnAndSortOrder("City", SortOrder.Ascending);
                grid.DataSource = People();

                // A mouse-down at x=60 is outside the icon, so the group stays open. The next
                // call, at x=7, collapses it.
                grid.MouseDownAt(2, 60);
                Assert.True(grid.Rows[3].Visible);

                grid.MouseDownAt(2, 7);
                Assert.False(grid.Rows[3].Visible);
                Assert.True(((IDataGridViewRowGroup)grid.ObjectList[2]).Collapsed);
            }
        }

        [Fact]
        public void DescendingAlphabeticSortGroupsByFirstLetter()
        {
            using (TestGrid grid = NewGrid())
            {
                grid.SetSortColumnAndSortOrder("City", SortOrder.Ascending);
                grid.DataSource = People();
                // Sorting again with an alphabetic group regroups the rows by the first letter of
                // Name, in descending order. That gives Z (Zhao, then Zhang), W (Wang) and L (Li),
                // which is still 4 + 3 rows. The sort glyph moves from City to Name.
                grid.Sort(grid.Columns["Name"], ListSortDirection.Descending, new DataGridViewRowAlphabeticGroup());

                Assert.Equal(SortOrder.Descending, grid.Columns["Name"].HeaderCell.SortGlyphDirection);
                Assert.Equal(SortOrder.None, grid.Columns["City"].HeaderCell.SortGlyphDirection);
                Assert.Equal("Z (2)|", RowText(grid, 0));
                Assert.Equal("Zhao|", RowText(grid, 1));
                Assert.Equal("Zhang|Beijing", RowText(grid, 2));
                Assert.Equal("W (1)|", RowText(grid, 3));
                // W's only member, Wang, is at row 4, so the L group starts at row 5.
                Assert.Equal("L (1)|", RowText(grid, 5));
                Assert.Equal(7, grid.Rows.Count);
            }
        }

        [Fact]
        public void GroupRowsCannotBeEdited()
        {
            using (TestGrid grid = NewGrid())
            {
                grid.SetSortColumnAndSortOrder("City", SortOrder.Ascending);
                grid.DataSource = People();

                // Row 0 is the "(空)" group row, so its edit is cancelled. Row 1 is Zhao's data
                // row, which can be edited.
                Assert.True(grid.BeginEditCancelled(0));
                Assert.False(grid.BeginEditCancelled(1));
            }
        }
    }
}
