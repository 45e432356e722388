/*
 * Lays out a vertical list of owner-drawn notes and edits them through the single TextBox passed
 * to the constructor. That box is handed to whichever note is expanded. Clicking a shrunk note
 * saves and collapses the previously expanded one, expands the clicked one, and re-lays out from
 * the earlier of the two positions. After each layout change the list recomputes its height and
 * raises SizeChanged so a host can resize. ItemModify fires only when the edited text differs from
 * the note's stored content.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElraTra.Control.Component;

namespace NSuite
{
    public class CustomPaintNoteList : CustomPaintComponentBase
    {
        #region 变量
        /// <summary>
        /// Gap in pixels above the first note and after every note. ArrangeItem and OnSizeChanged
        /// both use it, so positions and total height agree.
        /// </summary>
        protected const float ItemDistance = 5;
        private TextBox editTextBox;
        #endregion

        #region 事件
        private ModifiedItemHandle itemModifyHandler;
        public event ModifiedItemHandle ItemModify
        {
            add { itemModifyHandler += value; }
            remove { itemModifyHandler -= value; }
        }

        private EventHandler sizeChangedHandler;
        public event EventHandler SizeChanged
        {
            add { sizeChangedHandler += value; }
            remove { sizeChangedHandler -= value; }
        }
        #endregion
        /// <summary>
        /// The note that currently owns editTextBox, or last owned it. Focus loss and text changes
        /// act on this note.
        /// </summary>
        private CustomPaintNote lastExpandObj = null;

        /// <summary>
        /// Sets the shared box up for multiline input of at most 500 characters, with Enter and Tab
        /// typed into the text.
        /// </summary>
        public CustomPaintNoteList(TextBox editTextBox)
        {
            this.editTextBox = editTextBox;
            this.editTextBox.AcceptsReturn = true;
            this.editTextBox.MaxLength = 500;
            this.editTextBox.AcceptsTab = true;
            this.editTextBox.BorderStyle = BorderStyle.None;
            this.editTextBox.Location = new System.Drawing.Point(12, 12);
            this.editTextBox.Multiline = true;
            this.editTextBox.Size = new System.Drawing.Size(100, 100);
            this.editTextBox.TabIndex = 0;
            this.editTextBox.TextChanged += new System.EventHandler(this.editTextBox_TextChanged);
            this.editTextBox.LostFocus += new System.EventHandler(this.editTextBox_LostFocus);
        }

        private void editTextBox_LostFocus(object sender, System.EventArgs e)
        {
            // A hidden box means ShrinkNote has already saved, so nothing is saved twice.
            if (this.editTextBox.Visible)
                SaveNote(lastExpandObj, this.editTextBox.Text);
        }

        public override void ClearAll()
        {
            this.editTextBox.Hide();
            base.ClearAll();
        }

        private void editTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // Acts only while the expanded note is shown for editing. Its expanded size is
            // recomputed with the top-level control's Graphics, and the list is re-arranged from
            // index 0 because the notes below it move.
            if (lastExpandObj == null || lastExpandObj.NoteStatus != CustomPaintNoteStatus.Expand || !editTextBox.Visible)
                return;

            using (Graphics g = TopParentControl.CreateGraphics())
            {
                lastExpandObj.SetComputedSize(lastExpandObj.ComputeExpandSize(g));
            }

            this.Arrange();
            this.OnSizeChanged();
        }

        public void AddNoteItem(CustomPaintNote item)
        {
            base.AddChild(item);

            item.BackgroundColor = this.backgroundColor;
            // Only the new last item needs placing; earlier notes keep their positions.
            ArrangeItem(this.childrenList.Count - 1);

            item.Click += item_Click;
            this.OnSizeChanged();
        }

        public void InsertNoteItem(CustomPaintNote item, int insertIndex)
        {
            base.InsertChild(item, insertIndex);

            item.BackgroundColor = this.backgroundColor;
            ArrangeItem(insertIndex);

            item.Click += item_Click;
            this.OnSizeChanged();
        }

        public void AddItemBat(List<CustomPaintNote> itemList)
        {
            // All items are added first and then laid out in one pass from the first new index.
            int startIndex = this.childrenList.Count;
            foreach (CustomPaintNote p in itemList)
            {
                base.AddChild(p);
                p.BackgroundColor = this.backgroundColor;

                p.Click += item_Click;
            }
            ArrangeItem(startIndex);
            this.OnSizeChanged();
        }

        private void item_Click(object sender, EventArgs e)
        {
            CustomPaintNote item = sender as CustomPaintNote;
            if (item.NoteStatus == CustomPaintNoteStatus.Shrink)
            {
                int startIndex = -1;
                int lastOrgIndex = -1;

                //1、因为有可见区域限制，先收缩需要扩展的再扩展需要收缩的来保证收缩的页面可见
                //2、如果顺序反过来需要再多排版一次界面
                if (this.lastExpandObj != null && this.childrenList.Contains(lastExpandObj))
                {
                    lastOrgIndex = FindChildIndex(lastExpandObj);
                    ShrinkNote(this.lastExpandObj);
                }
                // With no previous expanded note in the list, int.MaxValue makes the minimum fall
                // to the clicked note's index. For example, a previous note at 4 and a clicked
                // note at 2 give startIndex 2. A clicked note missing from the list has index -1,
                // so nothing is arranged.
                if (lastOrgIndex == -1)
                    lastOrgIndex = int.MaxValue;

                ExpandNote(item);
                int newOrgIndex = FindChildIndex(item);

                startIndex = (lastOrgIndex < newOrgIndex) ? lastOrgIndex : newOrgIndex;
                if (startIndex < 0)
                    return;
                ArrangeItem(startIndex);
                OnSizeChanged();
            }
        }

        private void ShrinkNote(CustomPaintNote noteItem)
        {
            noteItem.EditTextBox = null;
            noteItem.NoteStatus = CustomPaintNoteStatus.Shrink;

            // The text is read before Hide and Clear so SaveNote compares the edited content.
            // Clear then leaves the box empty for the next note.
            string cNote = editTextBox.Text;
            editTextBox.Hide();
            SaveNote(noteItem, cNote);

            editTextBox.Clear();
        }

        private void ExpandNote(CustomPaintNote noteItem)
        {
            noteItem.NoteStatus = CustomPaintNoteStatus.Expand;
            noteItem.EditTextBox = editTextBox;
            editTextBox.Show();
            editTextBox.Focus();
            lastExpandObj = noteItem;
        }

        private void SaveNote(CustomPaintNote noteItem, string newContent)
        {
            if (noteItem == null)
                return;

            if (this.itemModifyHandler != null)
            {
                NoteItemJ item = noteItem.Tag as NoteItemJ;
                // Stored content is compared after turning each \n into \r\n, the line break the
                // multiline TextBox produces. Unchanged text raises no event. Tag must hold a
                // NoteItemJ.
                if (newContent != item.Content.Replace("\n", "\r\n"))
                {
                    item.Content = editTextBox.Text;
                    this.itemModifyHandler(item);
                }
            }
        }

        private int FindChildIndex(CustomPaintNote note)
        {
            return this.childrenList.IndexOf(note);
        }

        public override void AddChild(CustomPaintComponentBase child)
        {
            this.AddNoteItem((CustomPaintNote)child);
        }

        public override void InsertChild(CustomPaintComponentBase child, int insertIndex)
        {
            this.InsertNoteItem((CustomPaintNote)child, insertIndex);
        }

        public override void RemoveChild(CustomPaintComponentBase child)
        {
            base.RemoveChild(child);
            this.OnSizeChanged();
        }

        public override bool OnClick(EventArgs e)
        {
            return base.OnClick(e);
        }

        public override void Dispose()
        {
            base.Dispose();
            OnSizeChanged();
        }

        public override void Arrange()
        {
            ArrangeItem(0);
        }

        protected void ArrangeItem(int startIndex)
        {
            // y advances over every note, including those before startIndex, so rearranged notes
            // land below all earlier heights. With heights 20 and 30, note 0 sits at y 5 and note
            // 1 at y 30.
            float y = ItemDistance;

            for (int i = 0; i < childrenList.Count; ++i)
            {
                CustomPaintNote note = childrenList[i] as CustomPaintNote;
                if (i >= startIndex)
                {
                    note.Size = new SizeF(Width, note.Height);
                    note.Location = new PointF(0, y);
                    note.Arrange();
                }
                y += note.Height + ItemDistance;
            }
            this.Invalidate();
        }

        public override void OnPaint(PaintEventArgs e)
        {
            // Skips painting when the clip rectangle misses this list. Otherwise the list draws
            // itself before its children, so the children appear on top.
            if (!InPaintArea(e.ClipRectangle))
                return;

            base.OnDraw(e.Graphics);
            foreach (CustomPaintComponentBase child in childrenList)
                child.OnPaint(e);
        }

        protected void OnSizeChanged()
        {
            // Height is the gap plus each child's height and gap, plus 2; heights 20 and 30 give 5
            // + 25 + 35 + 2 = 67. Width is kept.
            float n_height = ItemDistance;
            foreach (CustomPaintComponentBase child in childrenList)
            {
                n_height += child.Height + ItemDistance;
            }

            this.size = new SizeF(size.Width, n_height + 2);

            if (this.sizeChangedHandler != null)
                this.sizeChangedHandler(this, EventArgs.Empty);
        }
    }
}
