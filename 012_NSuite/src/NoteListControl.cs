/*
 * A custom-painted note panel: a quick-add box at the top, a painted note list below it, and a
 * hidden TextBox that is handed to the list. Quick-add and in-place edits are written through
 * CNoteManager. After each write, LoadNoteList clears the list, queries notes again and rebuilds
 * every item. The control's height follows the list's height, and a width change re-arranges the
 * items. Mouse-wheel movement over the control or the edit box scrolls the parent Panel.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using ElraTra.Control.Component;
using ElraTra.NSuite.Common.Global;
using System.Data.SqlServerCe;

namespace NSuite
{
    /// <summary>
    /// 便笺列表控件
    /// </summary>
    public class NoteListControl : CustomPaintControl
    {
        /// <summary>
        /// 控件最小宽度
        /// </summary>
        private const int arrageMinWidth = 200;
        /// <summary>
        /// 控件最小高度
        /// </summary>
        private const int minPaintHeight = 250;
        /// <summary>
        /// 标题区高度
        /// </summary>
        private const int titlePanelHeight = 20;
        /// <summary>
        /// item间隔
        /// </summary>
        protected const float ItemDistance = 5;
        /// <summary>
        /// 控件左侧间距
        /// </summary>
        private const int controlLeftMargin = 12;
        /// <summary>
        /// 控件上侧间距
        /// </summary>
        private const int controlTopMargin = 10;

        #region 业务数据

        /// <summary>
        /// 便笺列表
        /// </summary>
        private CustomPaintNoteList noteList;

        /// <summary>
        /// 创建便笺用的textBox 
        /// </summary>
        private TextBox editTextBox;

        /// <summary>
        /// 快速添加
        /// </summary>
        private QuickAddItemControl quickAddItem;

        #endregion

        /// <summary>
        /// The quick-add item must be created first, because GetDistanceFromTopToList reads its
        /// height to place the list.
        /// </summary>
        public NoteListControl()
        {
            quickAddItem = new QuickAddItemControl("单击此处快速添加便笺");
            quickAddItem.Location = new Point(controlLeftMargin, controlTopMargin);
            quickAddItem.BackColor = this.BackColor;
            quickAddItem.QuickAdd += new QuickAddHandle(quickAddItem_QuickAdd);
            base.Controls.Add(quickAddItem);

            editTextBox = new TextBox();            
            base.Controls.Add(editTextBox);
            //为了控偶滚动效果
            editTextBox.MouseWheel += new MouseEventHandler(editTextBox_MouseWheel);
            // The box is passed to noteList below and stays hidden here; its wheel events still
            // scroll the panel.
            editTextBox.Hide();

            noteList = new CustomPaintNoteList(editTextBox);
            noteList.SizeChanged += new EventHandler(noteList_SizeChanged);
            noteList.ItemModify += new ModifiedItemHandle(noteList_ItemModify);
            // The list's top sits at 10 + quick-add height + 10, the same distance
            // noteList_SizeChanged uses to size the control.
            noteList.Location = new PointF(15, GetDistanceFromTopToList());
            noteList.Size = new SizeF(400, 200);
            noteList.BackgroundColor = Color.White;
            this.Resize += new EventHandler(NoteListControl_Resize);
            AddComponent(noteList);
        }

        /// <summary>
        /// 修改后的内容。
        /// </summary>
        /// <param name="modifiedItem"></param>
        private void noteList_ItemModify(NoteItemJ modifiedItem)
        {
            // Notes are stored with "\n" line breaks; LoadNoteList turns them back into "\r\n" for
            // display, and the reload replaces every painted item.
            CNoteManager.UpdateNote(modifiedItem.ID, modifiedItem.Content.Replace("\r\n", "\n"));
            LoadNoteList();
            this.Invalidate();
        }

        /// <summary>
        /// 快速添加便笺
        /// </summary>
        /// <param name="content"></param>
        private void quickAddItem_QuickAdd(string content)
        {
            // Writes the new note, then rebuilds the whole list so the new note appears in the
            // order the query returns.
            CNoteManager.QuickAddNote(content);
            LoadNoteList();
            this.Invalidate();
        }

        /// <summary>
        /// 单击内容区切换页面
        /// </summary>
        private void titleLabel_Click(object sender, EventArgs e)
        {
            // Opens the full note list through the NSuiteFormEx singleton.
            NSuiteFormEx.GetInstance().OpenNoteList();
        }

        /// <summary>
        /// 字体背景色
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                // One assignment sets both the control's and the list's background. Note items
                // keep their own white background set in LoadNoteList.
                noteList.BackgroundColor = base.BackColor = value;
            }
        }

        /// <summary>
        /// 控件大小变化时，Item重排。
        /// </summary>
        private void NoteListControl_Resize(object sender, EventArgs e)
        {
            // The width is floored at 200. A width of 150 is laid out as 200: quick-add 176 wide,
            // list 200 − 15 − 12 = 173.
            int width = this.Width;
            if (width < arrageMinWidth)
                width = arrageMinWidth;

            quickAddItem.Width = width - 24;

            noteList.Size = new SizeF(width - noteList.Location.X - 12, noteList.Height);
            noteList.Arrange();
        }

        /// <summary>
        /// 内容区大小改变时，修改控件的大小避免出现不必要的滚动条
        /// </summary>
        private void noteList_SizeChanged(object sender, EventArgs e)
        {
            // Sizes the control to fit the list so the parent scrolls instead of this control,
            // with a floor of 250. If the quick-add were 20 high (offset 40), a 100-high list
            // gives 140 → 250, and a 300-high list gives 341.
            int height = (int)noteList.Height + GetDistanceFromTopToList();
            if (height + 1 < minPaintHeight)
                height = minPaintHeight - 1;

            this.Height = height + 1;
            this.Invalidate();
        }

        private int GetDistanceFromTopToList()
        {
            return controlTopMargin
               + quickAddItem.Height + controlTopMargin;
        }

        #region 重写画图操作

        protected override void OnPaint(PaintEventArgs pe)
        {          
            base.OnPaint(pe);    
        }

        #endregion

        #region  滚动鼠标轮

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            DoMouseWheelToScroll(e);
        }

        /// <summary>
        /// 为了控偶滚动效果
        /// </summary>
        private void editTextBox_MouseWheel(object sender, MouseEventArgs e)
        {
            DoMouseWheelToScroll(e);
        }

        /// <summary>
        /// 鼠标滚动时操作
        /// </summary>
        /// <param name="e"></param>
        private void DoMouseWheelToScroll(MouseEventArgs e)
        {
            try
            {
                // Expects the parent to be a Panel; any other parent, or no parent, throws, and
                // the catch below logs it.
                VScrollProperties vs = ((System.Windows.Forms.Panel)this.Parent).VerticalScroll;
                if (vs.Visible)
                {
                    if (SystemInformation.MouseWheelScrollLines > 0)
                    {
                        // Delta / |Delta| is +1 or −1, times the system lines per notch. Delta
                        // 120, 3 lines, SmallChange 10 moves the value up by 30. A Delta of 0
                        // throws a divide-by-zero, which the catch below logs.
                        int scrollSteps = e.Delta / Math.Abs(e.Delta) * SystemInformation.MouseWheelScrollLines;
                        int newValue = vs.Value - scrollSteps * vs.SmallChange;

                        // Clamped to the scroll range; a value below Minimum becomes 0.
                        if (newValue >= vs.Maximum) newValue = vs.Maximum;
                        if (newValue < vs.Minimum) newValue = 0;
                        vs.Value = newValue;
                        this.Invalidate();
                    }
                }                
            }
            catch (Exception ex)
            {
                CommonLogger.Logger.ERROR(ex.ToString());
            }
        }
        #endregion

        #region 加载数据

        /// <summary>
        /// 加载便笺
        /// </summary>
        public void LoadNoteList()
        {
            // Cleared before the query, so if anything below throws, the list stays empty.
            noteList.ClearAll();
            try
            {
                int height;
                // MemoCount is the number of notes to fetch, despite the variable's name. If it is
                // not an integer, the query falls back to 20 (titlePanelHeight).
                if (!int.TryParse(ConfigManager.Instance.MemoCount, out height))
                {
                    CommonLogger.Logger.ERROR(this.GetType().ToString(), "LoadNoteList", "ConfigManager.Instance.MemoCount 出错", "");
                    height = titlePanelHeight;
                }
                List<NoteItemJ> list = CNoteManager.QueryNoteItemByType(ConfigManager.Instance.noteType, height);
                //页面呗关闭后运行会引起错误。
                if (null == noteList) return;
                List<CustomPaintNote> itemList = new List<CustomPaintNote>(list.Count);
                for (int i = 0; i < list.Count; i++)
                {
                    NoteItemJ item = list[i];
                    CustomPaintNote noteItem = new CustomPaintNote();
                    noteItem.BackgroundColor = Color.White;
                    // Turns the stored "\n" back into "\r\n", the reverse of noteList_ItemModify.
                    noteItem.Text = item.Content.Replace("\n", "\r\n");
                    noteItem.Tag = item;//同时封装了可在便笺使用的属性.
                    itemList.Add(noteItem);
                }
                // Adds the rebuilt items in one batch call rather than one at a time.
                noteList.AddItemBat(itemList);

            }
            catch (Exception e)
            {
                CommonLogger.Logger.ERROR(e.ToString());
            }
        }
        #endregion

    }
}
