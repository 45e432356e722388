/*
 * Exercises NSuite's contact and call-list views in memory, with no database. Each test builds its
 * model objects directly, drives the view through public calls, a simulated mouse click or a
 * reflected key press, and then checks the resulting child controls, click results or visible node
 * list. The tests share no fields, so each one starts from objects it builds itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElraTra.NSuite.Common.Global;
using NSuite;
using NSuite.ConsumeManage;
using NSuite.LinkmanManage;
using Xunit;

namespace Tests.NSuiteContactViews
{
    public class ContactViewsTests
    {
        // the card list shows one card per contact; the birthday-range link only for the recent-birthday group ("6")
        [Fact]
        public void CardListShowsOneCardPerContactAndBirthdayLinkOnlyForBirthdayGroup()
        {
            // The second contact has an empty name, so the expected count of 2 shows that a
            // nameless contact still gets its own card.
            List<Linkman> list = new List<Linkman> { new Linkman { ID = "a1", Name = "张三" }, new Linkman { ID = "a2", Name = "" } };
            ContactCardListEx cards = new ContactCardListEx(list, "6", "最近生日");
            // The form is shown before the checks because a WinForms control on a hidden form
            // always reports Visible as false, which would hide the difference the link check
            // depends on.
            cards.Show();
            Control flow = cards.Controls["flowLayoutPanelCards"];
            // The link is a child of panelTop, not of the form, so it is looked up through that
            // panel's Controls.
            Control link = cards.Controls["panelTop"].Controls["linkLabelBirthRange"];
            Assert.Equal(2, flow.Controls.Count);
            Assert.True(link.Visible);
            // LoadData reuses the same form, so the flow panel must be emptied of the earlier two
            // cards rather than appended to. The remaining card carries its contact's ID as Tag.
            cards.LoadData(new List<Linkman> { list[0] }, "0", "全部联系人");
            Assert.Single(flow.Controls);
            Assert.Equal("a1", flow.Controls[0].Tag);
            Assert.False(link.Visible);
            cards.Close();
        }

        // the day-group row toggles its group only through the sign, and only when it has children
        [Fact]
        public void DayGroupViewSignClickTogglesExpandOnlyWithChildren()
        {
            // The group starts with no communication items, so a click at (8, 10) must report a
            // plain BoundClick and leave IsExpand unchanged.
            DayGroup day = new DayGroup("d0", (EnumDayGroup)0);
            DayGroupView empty = new DayGroupView(day, new Rectangle(0, 0, 400, 21));
            bool before = day.IsExpand;
            Assert.Equal(ClickType.BoundClick, empty.MouseClickDetece(new MouseEventArgs(MouseButtons.Left, 1, 8, 10, 0)));
            Assert.Equal(before, day.IsExpand);

            // After one item is loaded, a fresh view is built over the same group. The same point
            // (8, 10) must now report SignClick and flip IsExpand, whatever value it had before.
            day.LoadCommunicationItem(new CommunicationItem("c1", "张三", "p1", "138", DateTime.Now.AddMinutes(-1), DateTime.Now, EnumBoundType.Inbox, ""));
            DayGroupView view = new DayGroupView(day, new Rectangle(0, 0, 400, 21));
            before = day.IsExpand;
            Assert.Equal(ClickType.SignClick, view.MouseClickDetece(new MouseEventArgs(MouseButtons.Left, 1, 8, 10, 0)));
            Assert.NotEqual(before, day.IsExpand);
            // Y = 50 lies below the 21-pixel-high row bounds, so the click misses the row and
            // reports NoneClick.
            Assert.Equal(ClickType.NoneClick, view.MouseClickDetece(new MouseEventArgs(MouseButtons.Left, 1, 8, 50, 0)));
        }

        // a contact's consumption records are listed under the contact's name (the number when nameless)
        [Fact]
        public void ConsumeHistoryListsRecordsUnderNameOrNumber()
        {
            NSuite.ConsumeHistoryControl.ControlConsumeHistory control = new NSuite.ConsumeHistoryControl.ControlConsumeHistory();
            List<ConsumeRecord> records = new List<ConsumeRecord> { new ConsumeRecord { ID = "r1", ConsumeTime = DateTime.Now, PayAmount = 10m, Products = "茶", Count = 2 } };
            // With both leading arguments empty, the title has to begin with the number passed as
            // the last argument.
            control.LoadData(records, "", "", "13800000001");
            DataGridView grid = (DataGridView)control.Controls["dataGridViewConsume"];
            // The grid is bound to a DataTable, so the row count is read from that source.
            Assert.Equal(1, ((System.Data.DataTable)grid.DataSource).Rows.Count);
            Assert.StartsWith("13800000001 的消费记录", control.Controls["labelTitle"].Text);
        }

        // the call list: closing and reopening a person with one call (new rule) leaves the other rows, and closing the day then drops all of its rows
        [Fact]
        public void SingleCallPersonToggleKeepsTheCallRows()
        {
            // A single captured now keeps the three calls' offsets consistent with one another.
            DateTime now = DateTime.Now;
            RootGroup root = new RootGroup();
            root.LoadCommunicationItemList(new List<CommunicationItem>
            {
                new CommunicationItem("c1", "张三", "p1", "13800000001", now.AddMinutes(-30), now.AddMinutes(-29), EnumBoundType.InBoundAnswer, ""),
                new CommunicationItem("c2", "李四", "p2", "13800000002", now.AddMinutes(-20), now.AddMinutes(-19), EnumBoundType.InBoundAnswer, ""),
                new CommunicationItem("c3", "李四", "p2", "13800000002", now.AddMinutes(-10), now.AddMinutes(-9), EnumBoundType.OutBoundAnswer, "")
            });
            // p1 has one call and p2 has two, so p1 is the single-call person whose group is
            // toggled.
            PersonGroup single = root.TodayGroup.DictionaryPersonGroup["p1"];
            // NodeIndex is the flat list of rows currently listed; its count before the toggle is
            // the baseline.
            int rows = root.NodeIndex.Count;
            single.IsExpand = false;
            Assert.Equal(rows, root.NodeIndex.Count);
            Assert.Contains(root.TodayGroup.DictionaryPersonGroup["p2"], root.NodeIndex);
            // The person is reopened before the day is closed, so the last check sees only the
            // day's collapse: NodeIndex must then hold TodayGroup alone, with no person or call
            // rows.
            single.IsExpand = true;
            root.TodayGroup.IsExpand = false;
            Assert.Equal(new INode[] { root.TodayGroup }, root.NodeIndex.ToArray());
        }

        // the call history list: End on an empty list does nothing
        [Fact]
        public void EndKeyOnEmptyCallHistoryDoesNotThrow()
        {
            ContactList list = new ContactList();
            list.IniSimulateDate(new List<ContactHistory>());
            // ProcessDialogKey is protected on Control, so it is reached through reflection. An
            // exception thrown inside it would surface as a TargetInvocationException and fail the
            // test.
            typeof(Control).GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(list, new object[] { Keys.End });
            Assert.Empty(list.simulateData);
        }
    }
}
