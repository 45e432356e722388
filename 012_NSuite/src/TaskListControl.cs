/*
 * Shows a quick-add text box above a custom-painted task list, with overdue tasks first in red,
 * followed by tasks due within a configured number of days. LoadTask rebuilds the list from
 * TaskManager; a quick add, a failed status toggle and a change saved in a detail form each call
 * it again. A change in the list's size resets the control's height, and resizing the control lays
 * out both children again to its width. Clicking an item's text opens a detail form chosen by the
 * task's type, and clicking its box toggles the status through TaskManager.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using ElraTra.Control.Component;
using CommonLogger;

namespace NSuite
{
    /// <summary>
    /// The constructor leaves the list empty, so the owner must call LoadTask to fill it.
    /// </summary>
    public class TaskListControl:CustomPaintControl
    {
        //事项的最小高度,否则显示条件和任务条件互相冲突.
        const int minPaintHeight = 250;
        //顶部按钮区高度
        const int titlePanelHeight = 20;
        //快速添加事项控件的起始位置
        const int controlLeftMargin = 12;
        /// <summary>
        /// The same margin is used both above and below the quick-add control when placing the
        /// list.
        /// </summary>
        const int controlTopMargin = 10;
        //列表事项的排版最小宽度,否则布局布局有问题
        const int arrageMinWidth = 200;
        
        //过期事项的文字色
        static readonly Color ExpiredTaskTextColor = Color.Red;
        //任务完成符号
        static readonly string TaskFinishString="0";
        static readonly string TaskUnFinishString = "1";
               
        //事项列表控件
        CustomPaintList paintList;
        //快速新增控件
        QuickAddItemControl quickAddItem;
        //事项详细信息页
        RelationFormViewEx callTaskDetailForm;


        public TaskListControl():base()
        {
            // This must run first, because GetDistanceFromTopToList reads quickAddItem.Height to
            // place the list.
            InitQuickAddPanel();
            
            paintList = new CustomPaintList();

            paintList.SizeChanged += new EventHandler(paintList_SizeChanged);
            paintList.Location = new PointF(15, GetDistanceFromTopToList());
            paintList.Size = new SizeF(400, 200);
            paintList.BackgroundColor = Color.White;

            AddComponent(paintList);
            // Resize is hooked last, after both children exist, because its handler uses
            // quickAddItem and paintList.
            this.Resize += new EventHandler(TaskListControl_Resize);
        }

        void quickAddItem_QuickAdd(string content)
        {
            content = content.Trim();
            // Blank or whitespace-only input is ignored; otherwise the task is added and the whole
            // list is reloaded.
            if (string.IsNullOrEmpty(content))
                return;
            TaskManager.QuickAddAssignment(content);
            LoadTask();

            Invalidate();
        }

        private void titleLabel_Click(object sender, EventArgs e)
        { 
            NSuiteFormEx.GetInstance().OpenTaskList();
        }

        private int GetDistanceFromTopToList()
        {
            // For example, a quick-add control 20 pixels high puts the list at 10 + 20 + 10 = 40.
            return (controlTopMargin + (quickAddItem).Height + controlTopMargin);
        }

        void paintList_SizeChanged(object sender, EventArgs e)
        {
            // Height follows the list: list height plus the offset above it plus 1, with a floor
            // of 250. For example, a list of 100 with offset 40 gives 141, which is below 250, so
            // Height becomes 250; a list of 300 gives 341.
            int sHeight = (int)paintList.Height + GetDistanceFromTopToList();
            if (sHeight + 1 < minPaintHeight)
                sHeight = 249;
            Height = sHeight + 1;

            Invalidate();
        }

        void TaskListControl_Resize(object sender, EventArgs e)
        {
            int width = Width;
            // The width is raised to 200 for layout only. A control 150 wide still sizes quick-add
            // to 200 − 24 = 176 and the list to 200 − 15 − 12 = 173.
            if (width < arrageMinWidth)
                width = arrageMinWidth;
            quickAddItem.Width = width - controlLeftMargin * 2;
            paintList.Size = new SizeF(width - paintList.Location.X - controlLeftMargin, paintList.Height);
            paintList.Arrange();
        }
        
        public void LoadTask()
        {
            // Clearing first makes each call replace the list instead of adding to it.
            paintList.ClearAll();

            IList<CAssignment> expireList = null;
            // Fetched outside the try, so an exception here goes to the caller instead of being
            // logged.
            expireList = TaskManager.GetExpireAssignmentList();

            try
            {
                int days=3;
                // TryParse sets days to 0 when parsing fails, so the value is set back to 3 days
                // here.
                if (!int.TryParse(ConfigManager.Instance.TaskDelayDays, out days))
                {
                    Logger.ERROR("ConfigManager.Instance.TaskDelayDays 出错");
                    days = 3;
                }
                var notExpireList = TaskManager.GetAssignmentListInDays(days); 
                List<CustomPaintTaskItem> expirePaintItems = new List<CustomPaintTaskItem>(expireList.Count);
                List<CustomPaintTaskItem> notExpirePaintItems = new List<CustomPaintTaskItem>(notExpireList.Count);

                CustomPaintTaskItem expirePaintItem;
                CustomPaintTaskItem notExpirePaintItem;
                // Overdue items get red text; they are added as a batch before the upcoming ones.
                for (int i = 0; i < expireList.Count; i++)
                {
                    CAssignment data = expireList[i];
                    expirePaintItem = new CustomPaintTaskItem();
                    expirePaintItem.TextColor = ExpiredTaskTextColor;
                    FillItemFromData(data, expirePaintItem);
                    expirePaintItems.Add(expirePaintItem);
                }

                for (int i = 0; i < notExpireList.Count; i++)
                {
                    CAssignment data = notExpireList[i];
                    notExpirePaintItem = new CustomPaintTaskItem();
                    FillItemFromData(data, notExpirePaintItem);
                    notExpirePaintItems.Add(notExpirePaintItem);
                }

                paintList.AddItemBat(expirePaintItems);
                paintList.AddItemBat(notExpirePaintItems);
            }
            catch (Exception exp)
            {
                Logger.ERROR(exp.ToString());
            }
        }
     
        private void FillItemFromData(CAssignment data, CustomPaintTaskItem item)
        {
            // An item is checked exactly when Status equals TaskFinishString; any other value,
            // including null, leaves it unchecked.
            if (data.Status == TaskFinishString)
            {
                item.IsChecked = true;   
            }
            else
            {
                item.IsChecked = false;
            }

            item.BackgroundColor = BackColor;
            // Shows the short due date in the current culture's format, two spaces, then the
            // title.
            item.Text = data.EndDate.ToShortDateString() + "  " + data.Title;
            // The CAssignment is kept in Tag so the click handlers can get it back.
            item.Tag = data;
            item.TextClick += new EventHandler(item_Click);
            item.CheckBoxClicked += new EventHandler(item_CheckBoxClicked);
        }

        void item_CheckBoxClicked(object sender, EventArgs e)
        {
            try
            {
                CustomPaintTaskItem item = sender as CustomPaintTaskItem;
                CAssignment data = item.Tag as CAssignment;
                // ChangeTaskStatus returns the updated record, which replaces Tag so later toggles
                // use it. On any error the whole list is reloaded from TaskManager so the boxes
                // match the stored state again.
                data = TaskManager.ChangeTaskStatus(data.ID);
                item.Tag = data;
                if (data.Status == TaskFinishString)
                    item.IsChecked = true;
                else
                    item.IsChecked = false;
            }
            catch (Exception ex)
            {
                Logger.ERROR(ex.ToString());
                LoadTask();
                Invalidate();
            }           
        }
        
        void item_Click(object sender, EventArgs e)
        {
            sAssignment content = ((CAssignment)((CustomPaintTaskItem)sender).Tag).GetSAssignment();

            // The type matches when it equals the enum value's number as a string, since
            // GetHashCode on an int-based enum returns that number.
            if (content.type.Equals(TaskType.BoundHistory.GetHashCode().ToString()))//进计划事项来自拨打记录，仿CRM主页的新增待办联系进行操作
            {
                // One detail view is reused until it is disposed, and then a new one is created.
                if (null == callTaskDetailForm || callTaskDetailForm.IsDisposed)
                    callTaskDetailForm = new RelationFormViewEx();
                callTaskDetailForm.QueryContent(content.relatedId);
                callTaskDetailForm.Visible = false;
                callTaskDetailForm.Show(this);
                // The handler is removed before being added again, so a reused view raises one
                // reload for a single change.
                callTaskDetailForm.TaskItemDetailChangedEventHandler -= new TaskItemDetailChanged(m_RelationFormViewEx_TaskItemDetailChangedEventHandler);
                callTaskDetailForm.TaskItemDetailChangedEventHandler += new TaskItemDetailChanged(m_RelationFormViewEx_TaskItemDetailChangedEventHandler);                       
            }
            else 
            {
                FormAddTask addForm;    
                addForm = FormAddTask.GetTaskAddForm(content);
                // Any TaskEvent from the form reloads and repaints the list.
                addForm.TaskEvent += new EventHandler<TaskEventArgs>(Reload);
                FormLocationHelper.ToLocateTheCenterScreen(addForm);

                addForm.Visible = false;
                addForm.BringToFront();
                addForm.Show(this);            
            }
        }

        void m_RelationFormViewEx_TaskItemDetailChangedEventHandler(ItemDetailEventArgs e)
        {
            // Reload ignores both of its arguments, so null is passed.
            Reload(this, null);
        }

        private void Reload(object sender, TaskEventArgs e)
        {
            LoadTask();

            Invalidate();
        }

        private void InitQuickAddPanel()
        {
            //快速添加事项控件
            quickAddItem = new QuickAddItemControl("单击此处快速添加任务");                   
            quickAddItem.Location = new Point(controlLeftMargin, controlTopMargin);

            quickAddItem.BackColor = this.BackColor;
            quickAddItem.QuickAdd += new QuickAddHandle(quickAddItem_QuickAdd);
            
            this.Controls.Add(quickAddItem);
        }

        //set color for the control and its children.
        public override System.Drawing.Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                // The same colour goes to the list, the quick-add control and the base control in
                // one chain. Items that already exist keep the colour they copied in
                // FillItemFromData until the next LoadTask.
                paintList.BackgroundColor = quickAddItem.BackColor = base.BackColor = value;

            }
        }        
    }
}
