/*
 * Builds the template list for one category. LoadContent drops the old items and the selection,
 * fetches templates from the shared SmsTemplateService, and stacks one painted item per template
 * from top to bottom. Shared templates are fetched by category name, and personal ones by a
 * resolved category ID. Each item's Click and DoubleClick go to item_Click and item_DoubleClick,
 * which share m_SelectedItem so that at most one item is highlighted.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ElraTra.Control.Component;
using NSuite.Login;
using NSuite.Sms.SmsTemplate;
using NSuite.SmsTemplateManage;

namespace NSuite
{
    /// <summary>
    /// 选择短信模板窗口中列出一个分类下全部模板的自绘控件。单击模板选中并引发 ItemSelected，
    /// 双击引发 ItemConfirmed；两者的参数都是模板内容。控件高度随模板数量变化，由宿主面板滚动。
    /// </summary>
    public partial class SelectTemplateControl : CustomPaintControl
    {
        #region 常量

        /// <summary>
        /// 模板条目的宽度(与 CustomPaintTemplateContent 的绘制宽度一致)
        /// </summary>
        private const float ITEMWIDTH = 408f;

        #endregion

        #region 事件

        /// <summary>
        /// 单击选中模板时引发
        /// </summary>
        public event StringArgHandler ItemSelected;

        /// <summary>
        /// 双击确认模板时引发
        /// </summary>
        public event StringArgHandler ItemConfirmed;

        #endregion

        #region 成员变量

        /// <summary>
        /// 选中的模板条目
        /// </summary>
        private CustomPaintTemplateContent m_SelectedItem;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 NSuite.SelectTemplateControl 类的实例。
        /// </summary>
        public SelectTemplateControl()
        {
            InitializeComponent();
        }

        #endregion

        #region 公有方法

        /// <summary>
        /// 列出一个分类下的模板
        /// </summary>
        /// <param name="category">公共模板为分类名称；我的模板为分类编号或名称</param>
        /// <param name="isPublic">是否公共模板</param>
        public void LoadContent(string category, bool isPublic)
        {
            ClearAll();
            // The selection is cleared along with the children so m_SelectedItem never points at
            // an item that is no longer shown.
            m_SelectedItem = null;
            SmsTemplateService service = NSuiteContext.Instance.SmsTemplateService;
            List<SmsTemplate> templates;
            if (isPublic)
            {
                templates = service.GetSmsTemplatesByCategoryName(category);
            }
            else
            {
                // If no personal category matches by ID or name, the argument itself is passed on
                // as the ID.
                string categoryID = category;
                foreach (UserCategory userCategory in service.GetUserSmsTemplatesCatagorys())
                {
                    // The first category whose ID or name equals the argument wins, so either form
                    // resolves to that category's ID.
                    if (userCategory.Id == category || userCategory.Name == category)
                    {
                        categoryID = userCategory.Id;
                        break;
                    }
                }
                templates = service.GetUserSmsTemplateByCategoryID(categoryID);
            }

            // top accumulates item heights: items 40, 60 and 40 high land at 0, 40 and 100, for a
            // total of 140.
            float top = 0f;
            foreach (SmsTemplate template in templates)
            {
                CustomPaintTemplateContent item = new CustomPaintTemplateContent();
                AddComponent(item);
                item.Text = template.Content;
                item.Content = template.Content;
                item.Location = new PointF(0f, top);
                item.SetWidth(ITEMWIDTH);
                float height = item.Size.Height;
                item.SetWidth(ITEMWIDTH);
                item.Click += new EventHandler(item_Click);
                item.DoubleClick += new EventHandler(item_DoubleClick);
                top += height;
            }
            // With no templates top stays 0 and the height is held at 1; a total of 140.2 rounds
            // up to 141.
            Height = Math.Max(1, (int)Math.Ceiling(top));
            Invalidate();
        }

        #endregion

        #region 事件处理

        private void item_Click(object sender, EventArgs e)
        {
            // The previous flag is cleared before the new one is set, so only one item is
            // highlighted; clicking the same item again re-raises ItemSelected.
            if (m_SelectedItem != null)
                m_SelectedItem.IsItemSelected = false;
            m_SelectedItem = (CustomPaintTemplateContent)sender;
            m_SelectedItem.IsItemSelected = true;
            Invalidate();
            if (ItemSelected != null)
                ItemSelected(this, m_SelectedItem.Content);
        }

        /// <summary>
        /// Raises ItemConfirmed with the item's content and leaves m_SelectedItem as it is.
        /// </summary>
        private void item_DoubleClick(object sender, EventArgs e)
        {
            if (ItemConfirmed != null)
                ItemConfirmed(this, ((CustomPaintTemplateContent)sender).Content);
        }

        #endregion
    }
}
