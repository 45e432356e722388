using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ElraTra.Control.Component;
using NSuite.Login;
using NSuite.Sms.SmsTemplate;
using NSuite.SmsTemplateManage;

namespace NSuite
{
    /// <summary>
    /// The category bar of the SMS template picker: one painted row (CustomPaintCategoryItem) per
    /// template category, stacked from the top. Clicking a row selects it and raises
    /// CategorySelected with the category's key: its name for the shared templates, its ID for
    /// the personal ones (the keys SmsTemplateService looks templates up by). The control is as
    /// tall as its rows.
    /// </summary>
    public class SideBarSelectedControl : CustomPaintControl, IDispatch
    {
        #region 变量

        /// <summary>
        /// Gap above the first row and under every row.
        /// </summary>
        private const float ItemDistance = 2f;

        private MouseMoveEventDispatcher m_Dispatcher;
        private bool m_IsMouseIn;
        private CustomPaintCategoryItem m_SelectedItem;

        #endregion

        #region 事件

        /// <summary>
        /// Raised when a category is chosen, with its key (name or ID).
        /// </summary>
        public event StringArgHandler CategorySelected;

        #endregion

        #region 构造函数

        public SideBarSelectedControl()
        {
            m_Dispatcher = new MouseMoveEventDispatcher(this);
            this.Size = new Size(100, (int)ItemDistance);
        }

        #endregion

        #region 方法

        /// <summary>
        /// Replaces the rows with the shared or the personal template categories and selects the
        /// first one.
        /// </summary>
        /// <param name="isPublicTemplate">true for the shared templates, false for the user's own.</param>
        public void LoadCategoryList(bool isPublicTemplate)
        {
            ClearAll();
            m_SelectedItem = null;
            SmsTemplateService service = NSuiteContext.Instance.SmsTemplateService;
            if (isPublicTemplate)
            {
                List<string> names = service.GetAllPublicCategorys();
                if (names != null)
                {
                    foreach (string name in names)
                        AddCategory(name, name);
                }
            }
            else
            {
                List<UserCategory> categorys = service.GetUserSmsTemplatesCatagorys();
                if (categorys != null)
                {
                    foreach (UserCategory category in categorys)
                        AddCategory(category.Name, category.Id);
                }
            }
            ArrangeItems();
            if (childList.Count > 0)
                SelectItem((CustomPaintCategoryItem)childList[0]);
            Invalidate();
        }

        private void AddCategory(string text, string key)
        {
            CustomPaintCategoryItem item = new CustomPaintCategoryItem();
            item.Text = text;
            item.Tag = key;
            item.Click += new EventHandler(Item_Click);
            AddComponent(item);
        }

        /// <summary>
        /// Stacks the rows at the control's width and sets the height to hold them all.
        /// </summary>
        private void ArrangeItems()
        {
            float y = ItemDistance;
            foreach (CustomPaintComponentBase item in childList)
            {
                item.Size = new SizeF(Width, item.Height);
                item.Location = new PointF(0, y);
                y += item.Height + ItemDistance;
            }
            this.Height = (int)Math.Ceiling(y);
        }

        private void SelectItem(CustomPaintCategoryItem item)
        {
            foreach (CustomPaintComponentBase c in childList)
                ((CustomPaintCategoryItem)c).IsItemSelected = (c == item);
            m_SelectedItem = item;
            Invalidate();
            if (CategorySelected != null)
                CategorySelected(this, (string)item.Tag);
        }

        private void Item_Click(object sender, EventArgs e)
        {
            CustomPaintCategoryItem item = sender as CustomPaintCategoryItem;
            if (item != null && item != m_SelectedItem)
                SelectItem(item);
        }

        #endregion

        #region 重载

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            foreach (CustomPaintComponentBase item in childList)
                item.Size = new SizeF(Width, item.Height);
            Invalidate();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            foreach (CustomPaintComponentBase item in childList)
                item.BackgroundColor = BackColor;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            m_Dispatcher.OnMouseMoveDispatch(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            m_Dispatcher.OnMouseLeaveDispatch(e);
        }

        #endregion

        #region IDispatch 成员

        public ICollection<CustomPaintComponentBase> ToDispatchColection
        {
            get { return childList; }
        }

        public bool IsMouseIn
        {
            get { return m_IsMouseIn; }
            set { m_IsMouseIn = value; }
        }

        #endregion
    }
}
