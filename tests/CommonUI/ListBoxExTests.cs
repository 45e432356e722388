/*
 * Checks that ListBoxEx fills rows in alternating colours and fills the selected row in its own
 * colour. The test subclass draws one item at a time into a 100×20 bitmap through the protected
 * OnDrawItem, passing the item's index and its selected or normal state. It then reads the pixel
 * at (95,2), near the right edge and away from the item text.
 */
using System.Drawing;
using System.Windows.Forms;
using RalreRio;
using Xunit;

namespace Tests.CommonUI
{
    /// <summary>
    /// RalreRio.ListBoxEx paints alternating rows and the selected row in their colours.
    /// </summary>
    public class ListBoxExTests
    {
        private class TestListBox : ListBoxEx
        {
            public Color RowColour(int index, bool selected)
            {
                using (Bitmap bitmap = new Bitmap(100, 20))
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    // Only the Selected flag changes between calls. The row's colour is decided by
                    // the index and this state alone.
                    OnDrawItem(new DrawItemEventArgs(g, Font, new Rectangle(0, 0, 100, 20), index,
                        selected ? DrawItemState.Selected : DrawItemState.None));
                    return bitmap.GetPixel(95, 2);
                }
            }
        }

        [Fact]
        public void RowsAlternateAndTheSelectedRowUsesTheSelectedColour()
        {
            using (TestListBox list = new TestListBox())
            {
                list.RowBackColor1 = Color.FromArgb(255, 255, 255);
                list.RowBackColor2 = Color.FromArgb(231, 240, 249);
                list.SelectedColor = Color.FromArgb(247, 190, 87);
                list.Items.AddRange(new[] { new ListBoxExItem("a"), new ListBoxExItem("b"), new ListBoxExItem("c") });

                // The comparison is on exact ARGB values with no tolerance, so the background must
                // be filled solid. Even indexes 0 and 2 use RowBackColor1, and the odd index 1
                // uses RowBackColor2.
                Assert.Equal(list.RowBackColor1.ToArgb(), list.RowColour(0, false).ToArgb());
                Assert.Equal(list.RowBackColor2.ToArgb(), list.RowColour(1, false).ToArgb());
                Assert.Equal(list.RowBackColor1.ToArgb(), list.RowColour(2, false).ToArgb());
                // When row 1 is selected, SelectedColor is used in place of its alternating
                // colour.
                Assert.Equal(list.SelectedColor.ToArgb(), list.RowColour(1, true).ToArgb());
                Assert.Equal("b", list.Items[1].Text);
            }
        }
    }
}
