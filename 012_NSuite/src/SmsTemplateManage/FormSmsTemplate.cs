/*
 * Lists SMS templates in a grid beside a list of categories, switching between a read-only public
 * view and an editable user view. isPublicTemplateView selects the mode: ResetView adjusts
 * buttons, columns and menu items for it, and LoadSmsCategory fills the category list from
 * SmsTemplateService. Choosing a category fires listBoxCategorys_SelectedIndexChanged, which loads
 * that category's templates into the grid and records category_id and category_name for later
 * edits. Grid icon clicks and the right-click menus lead to sending, editing or deleting a
 * template, or to adding or deleting a category. When an editor form closes without IsCancel set,
 * the grid or the category list is reloaded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using NSuite.Login;
using TemplateForm;
using RalreRio;
using NSuite.Sms.SendSms;

namespace NSuite.SmsTemplateManage
{
    public partial class FormSmsTemplate : Template_WorkArea_A1
    {
        public FormSmsTemplate()
        {
            // The designer's colours are replaced after InitializeComponent, so the title panel
            // and add button follow the shared BuiltInColorTable rather than the values set in the
            // designer.
            InitializeComponent();

            // With auto-generation off, only the designer's columns appear, and they bind through
            // their DataPropertyName values (ID, SysTags, Content, CustomTags, ModifyTime).
            this.dataGridViewSmsTemplate.AutoGenerateColumns = false;
            this.FBPanelTitle.LinearGradientStartColor = BuiltInColorTable.Instance.ColorTable.ColorGradientBegin;
            this.FBPanelTitle.LinearGradientEndColor = BuiltInColorTable.Instance.ColorTable.ColorGradientMiddleEnd;
            this.ButtonExAdd.BaseColor = BuiltInColorTable.Instance.ColorTable.ColorGradientMiddleEnd;

            // The flag must be set before ResetView and LoadSmsCategory, because both branch on
            // it; the form therefore opens in the user template view.
            isPublicTemplateView = false;
            this.ResetView();
            LoadSmsCategory();
           
        }

        /// <summary>
        /// Index of the category last selected in the list, updated by SetListSelected and by the
        /// selection handler.
        /// </summary>
        private int lastIndex = 0;
        private List<string> publicCategoryList;
        private List<SmsTemplate> templateList;
        private List<UserCategory> userCategoryList;
        private List<SmsTemplate> userTemplateList;
        private bool isPublicTemplateView;

        /// <summary>
        /// Id and name of the user category selected last; they are passed to new editor forms and
        /// compared with TemplateManager.DEFAULT_CATEGORY_ID to hide the add button and Delete
        /// actions.
        /// </summary>
        private string category_id = string.Empty;
        private string category_name = String.Empty;
        /// <summary>
        /// Editor forms are kept in fields and reused until they are disposed, so repeated clicks
        /// show the same instance instead of creating a new one.
        /// </summary>
        private ViewForEditSMSTemplate editForm;
        private ViewForEditSMSTemplateGroup editCategoryForm;

        /// <summary>
        /// Makes the active view's button look pressed by giving it the Pressed image for both
        /// hover and leave, and restores normal and hover images on the other button.
        /// </summary>
        private void ResetView()
        {
            if (isPublicTemplateView)
            {
                this.pictureButtonSystemTemplate.MouseLeaveImage = NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Public_Pressed;
                this.pictureButtonSystemTemplate.MouseEnterImage = NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Public_Pressed;
                //我的模板
                this.pictureButtonUserTemplate.MouseLeaveImage = NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Custmized_Normal;
                this.pictureButtonUserTemplate.MouseEnterImage = NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Custmized_Hover;
                

                // In the public view, adding templates or categories and the Edit and Delete icon
                // columns are hidden, because public templates can only be sent.
                this.ButtonExAdd.Visible = false;
                this.pictureButtonAddCategory.Visible = false;

                this.dataGridViewSmsTemplate.Columns["ColumnEdit"].Visible = false;
                this.dataGridViewSmsTemplate.Columns["ColumnDelete"].Visible = false;

                编辑ToolStripMenuItem.Enabled = false;
                删除ToolStripMenuItem.Enabled = false;
            }
            else
            {
                this.pictureButtonSystemTemplate.MouseLeaveImage = NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Public_Normal;
                this.pictureButtonSystemTemplate.MouseEnterImage = NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Public_Hover;

                this.pictureButtonUserTemplate.MouseLeaveImage = NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Custmized_Pressed;
                this.pictureButtonUserTemplate.MouseEnterImage = NSuite.Properties.Resources.XTSZ_SMSTemplate_Btn_Custmized_Pressed;

                this.ButtonExAdd.Visible = true;
                this.pictureButtonAddCategory.Visible = true;

                this.dataGridViewSmsTemplate.Columns["ColumnEdit"].Visible = true;
                this.dataGridViewSmsTemplate.Columns["ColumnDelete"].Visible = true;

                编辑ToolStripMenuItem.Enabled = true;
                删除ToolStripMenuItem.Enabled = true;
            }
        }

        /// <summary>
        /// Public entry point that switches to the public view exactly as a click on that button
        /// does.
        /// </summary>
        public void  OpenSystemTemplate()
        {
            pictureButtonSystemTemplate_Click(pictureButtonSystemTemplate, EventArgs.Empty);
 
        }

        private void pictureButtonSystemTemplate_Click(object sender, EventArgs e)
        {
            this.isPublicTemplateView = true;
            ResetView();
            LoadSmsCategory();
        }

        private void pictureButtonUserTemplate_Click(object sender, EventArgs e)
        {
            this.isPublicTemplateView = false;
            ResetView();
            LoadSmsCategory(); 
        }

        /// <summary>
        /// Only fills the category list; the grid is loaded afterwards by the selection change that
        /// SetListSelected triggers, or emptied when there are no categories.
        /// </summary>
        private void LoadSmsCategory()
        {
            if (isPublicTemplateView)
            {
                LoadPublicSmsTemplate();
            }
            else
            {
                LoadUserSmsTemplate();
            }
        }

        private void LoadPublicSmsTemplate()
        {
            this.listBoxCategorys.Items.Clear();
            // Public categories are plain strings, and each is also stored as the item's Tag;
            // because that Tag is not a UserCategory, the selection handler takes its name-lookup
            // branch.
            publicCategoryList = NSuiteContext.Instance.SmsTemplateService.GetAllPublicCategorys();
            if (publicCategoryList != null && publicCategoryList.Count > 0)
            {
                foreach (string value in publicCategoryList)
                {
                    ListBoxExItem item = new ListBoxExItem(value);
                    item.Tag = value;
                    item.Image = Properties.Resources.SmsTemplateCategoryBg;
                    this.listBoxCategorys.Items.Add(item);
                }
                // Items.Clear left nothing selected, so selecting index 0 changes SelectedIndex
                // and raises SelectedIndexChanged, which loads the first category's templates.
                SetListSelected(0);  
            }
            else
            {
                this.dataGridViewSmsTemplate.DataSource = new List<SmsTemplate>();
                this.dataGridViewSmsTemplate.Refresh();
            }
        }

        /// <summary>
        /// Selects an item by index and falls back to 0 when the index is too large; for example,
        /// index 3 with two items selects item 0. With no items, the grid is bound to an empty list
        /// instead.
        /// </summary>
        private void SetListSelected(int index)
        {
            if (this.listBoxCategorys.Items.Count == 0)
            {
                this.dataGridViewSmsTemplate.DataSource = new List<SmsTemplate>();
            }
            else
            {
                lastIndex = index;
                if (this.listBoxCategorys.Items.Count > this.lastIndex)
                {
                    this.listBoxCategorys.SelectedIndex = this.lastIndex;
                }
                else
                {
                    this.listBoxCategorys.SelectedIndex = 0;
                }
            }
        }

        private void LoadUserSmsTemplate()
        {
            this.listBoxCategorys.Items.Clear();
            // Each user category is kept as the item's Tag, so later handlers can read its Id and
            // Name back from the selected item.
            userCategoryList = NSuiteContext.Instance.SmsTemplateService.GetUserSmsTemplatesCatagorys();
            if (userCategoryList != null && userCategoryList.Count > 0)
            {
                foreach (UserCategory category in userCategoryList)
                {
                    ListBoxExItem item = new ListBoxExItem(category.Name);
                    item.Tag = category;
                    item.Image = Properties.Resources.SmsTemplateCategoryBg;
                    this.listBoxCategorys.Items.Add(item);
                }
                // The new-template button is enabled only when at least one user category exists,
                // since a new template needs a category_id.
                this.ButtonExAdd.Enabled = true;
            }
            else
            {
                this.ButtonExAdd.Enabled = false;
            }
            if (this.listBoxCategorys.Items.Count > 0)
                    SetListSelected(0);
                else
                {
                    this.dataGridViewSmsTemplate.DataSource = new List<SmsTemplate>();
                    this.dataGridViewSmsTemplate.Refresh();
                }
        }

        /// <summary>
        /// Re-queries the templates of the currently selected user category after an edit or
        /// delete, without repainting item images or changing the Delete column as the selection
        /// handler does. With no selection, or a non-user category, the grid is bound to an empty
        /// list.
        /// </summary>
        private void reloadData()
        { 
            ListBoxExItem item = (ListBoxExItem)this.listBoxCategorys.SelectedItem;
            if (item == null)
            {
                this.templateList = new List<SmsTemplate>();
                this.dataGridViewSmsTemplate.DataSource = templateList;
                this.dataGridViewSmsTemplate.Refresh();
                return;
            }
            UserCategory category = item.Tag as UserCategory;
            if (category != null)
            {
                this.category_id = category.Id;
                this.category_name = category.Name;
                if (category_id.Equals(TemplateManager.DEFAULT_CATEGORY_ID))
                {
                    this.ButtonExAdd.Visible = false;
                }
                else
                {
                    this.ButtonExAdd.Visible = true;
                }
                userTemplateList = NSuiteContext.Instance.SmsTemplateService.GetUserSmsTemplateByCategoryID(category.Id);
                this.dataGridViewSmsTemplate.DataSource = userTemplateList;
                this.dataGridViewSmsTemplate.Refresh();
            }
            else
            {
                this.templateList = new List<SmsTemplate>();
                this.dataGridViewSmsTemplate.DataSource = templateList;
                this.dataGridViewSmsTemplate.Refresh();

            }
        }

        /// <summary>
        /// Runs whenever SelectedIndex changes, including when it is set in code. When clearing the
        /// items leaves nothing selected, the handler returns without changing the grid.
        /// </summary>
        private void listBoxCategorys_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is read again rather than taken from the event, and a null item ends
            // the handler early so that a cleared list leaves the grid as it is.
            ListBoxExItem item = (ListBoxExItem)this.listBoxCategorys.SelectedItem;
            if (item == null)
                return;
            UserCategory category = item.Tag as UserCategory;
            // Remembers the new index so that later calls can restore the same position.
            lastIndex = this.listBoxCategorys.SelectedIndex;
            if (category != null)
            {
                this.category_id = category.Id;
                this.category_name = category.Name;
                // The default category cannot receive new templates here and its templates cannot
                // be deleted, so both the add button and the Delete column are hidden for it.
                if (category_id.Equals(TemplateManager.DEFAULT_CATEGORY_ID))
                {
                    this.ButtonExAdd.Visible = false;
                    dataGridViewSmsTemplate.Columns["ColumnDelete"].Visible = false;
                }
                else
                {
                    this.ButtonExAdd.Visible = true;
                    dataGridViewSmsTemplate.Columns["ColumnDelete"].Visible = true;
                }
                userTemplateList = NSuiteContext.Instance.SmsTemplateService.GetUserSmsTemplateByCategoryID(category.Id);
                this.dataGridViewSmsTemplate.DataSource = userTemplateList;
                this.dataGridViewSmsTemplate.Refresh();
            }
            else
            {
                // Public categories are looked up by the selected item's ToString() text rather
                // than by an id.
                templateList = NSuiteContext.Instance.SmsTemplateService.GetSmsTemplatesByCategoryName(this.listBoxCategorys.SelectedItem.ToString());
                this.dataGridViewSmsTemplate.DataSource = templateList;
                this.dataGridViewSmsTemplate.Refresh();
            }

            // Every item gets its image set again: the selected item gets SmsTemplateCategoryBg
            // and all others SmsTemplateCategoryBg_blue, then the list is refreshed so the
            // owner-drawn rows repaint.
            foreach (ListBoxExItem itemTemp in this.listBoxCategorys.Items)
            {
                if(itemTemp == (ListBoxExItem)this.listBoxCategorys.SelectedItem)
                {
                    itemTemp.Image = Properties.Resources.SmsTemplateCategoryBg;
                }
                else
                {
                    itemTemp.Image = Properties.Resources.SmsTemplateCategoryBg_blue;
                }
            }
            this.listBoxCategorys.Refresh();


 
        }

        /// <summary>
        /// Left clicks on the three icon columns act on that row at once; right clicks on any other
        /// cell open the template context menu. Header clicks (index -1) are ignored.
        /// </summary>
        private void dataGridViewSmsTemplate_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridViewRow dataRow;
            string templateID, templateContent;
            //左键单击
            if (e.Button == MouseButtons.Left)
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    dataRow = dataGridViewSmsTemplate.Rows[e.RowIndex];
                    // ID and content are read from every clicked data row before the column is
                    // checked, so each bound row must have values in both cells.
                    templateID = dataRow.Cells["ColumnID"].Value.ToString();
                    templateContent = dataRow.Cells["ColumnContent"].Value.ToString();
                    string columnName = dataGridViewSmsTemplate.Columns[e.ColumnIndex].Name;

                    if (columnName.Equals("ColumnSendSms"))
                    {
                        SendSms(templateContent);
                    }
                    else if (columnName.Equals("ColumnDelete"))
                    {
                        DeleteTemplate(templateID);
                    }
                    else if (columnName.Equals("ColumnEdit"))
                    {
                        EditTemplate(templateID);
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    string columnName = dataGridViewSmsTemplate.Columns[e.ColumnIndex].Name;
                    // Right clicks on the icon cells return without showing the menu.
                    if (columnName.Equals("ColumnSendSms") || columnName.Equals("ColumnDelete") || columnName.Equals("ColumnEdit")) return;
                    
                    dataRow = dataGridViewSmsTemplate.Rows[e.RowIndex];
                    templateID = dataRow.Cells["ColumnID"].Value.ToString();
                    templateContent = dataRow.Cells["ColumnContent"].Value.ToString();

                    CMenuItem cMenuItem = new CMenuItem();
                    cMenuItem.ID = templateID;
                    cMenuItem.CONTENT = templateContent;
                    // The row's id and content are stored in the menu's Tag, because the menu item
                    // handlers run later and have no row index of their own.
                    this.contextMenuStripSmsTemplate.Tag = cMenuItem;

                    if (isPublicTemplateView)
                    {
                        删除ToolStripMenuItem1.Enabled = false;
                        编辑ToolStripMenuItem.Enabled = false;
                    }
                    else
                    {
                        // Delete is disabled for the default category, the same rule that hides
                        // its Delete column.
                        if (category_id.Equals(TemplateManager.DEFAULT_CATEGORY_ID))
                            删除ToolStripMenuItem1.Enabled = false;
                        else
                            删除ToolStripMenuItem1.Enabled = true;
                        编辑ToolStripMenuItem.Enabled = true;
                        
                    }
                    
                    this.contextMenuStripSmsTemplate.Show(Cursor.Position);
                }
            } 
                       
        }
         
        private void DeleteTemplate(string templateID)
        {
            // The template is deleted only after the user answers Yes, and the grid is reloaded
            // from the service afterwards rather than edited in place.
            if (MessageBox.Show("确认删除模板？", "确认删除", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                TemplateManager.DeleteTemplate(templateID);
                reloadData();
            }
        }

        /// <summary>
        /// A new editor receives the current category_id, templateID and category_name; an editor
        /// that is still open and not disposed is shown again without being given the new
        /// templateID.
        /// </summary>
        private void EditTemplate(string templateID)
        {
            if (editForm == null || editForm.IsDisposed)
            {
                editForm = new ViewForEditSMSTemplate(category_id, templateID, category_name);
            }
            editForm.Visible = false;
            editForm.Show(this);
            // A closing handler is attached on each call, so that closing the editor reloads the
            // grid.
            editForm.FormClosing += new FormClosingEventHandler(editForm_FormClosing);
        }

        /// <summary>
        /// Only the message text is passed to the send form; the other string arguments are empty
        /// and the message class is Normal.
        /// </summary>
        private void SendSms(string content)
        {
            SendSmsController.Instance.ShowSmsSendForm(string.Empty, content, string.Empty, string.Empty, SMSApplication.SmsManager.SmsClass.Normal);
        }

        /// <summary>
        /// Opens the shared editor with an empty template id, as used for a new template in the
        /// current category.
        /// </summary>
        private void ButtonExAdd_Click(object sender, EventArgs e)
        {
            if (editForm == null || editForm.IsDisposed)
            {
                editForm = new ViewForEditSMSTemplate(category_id, string.Empty, category_name);
            }
            editForm.Visible = false;
            editForm.Show(this);
            editForm.FormClosing += new FormClosingEventHandler(editForm_FormClosing);
        }

        /// <summary>
        /// The grid is reloaded only when the editor was not cancelled.
        /// </summary>
        private void editForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!editForm.IsCancel)
                reloadData();
        }

        /// <summary>
        /// Opens the category editor; as with the template editor, the instance is reused until
        /// disposed.
        /// </summary>
        private void buttonExAddCategory_Click(object sender, EventArgs e)
        {
            if (editCategoryForm == null || editCategoryForm.IsDisposed)
                editCategoryForm = new ViewForEditSMSTemplateGroup();
            editCategoryForm.Visible = false;
            editCategoryForm.Show();
            editCategoryForm.FormClosing += new FormClosingEventHandler(editCategoryForm_FormClosing);
        }

        /// <summary>
        /// After a saved category edit the whole category list is rebuilt, which selects item 0
        /// again.
        /// </summary>
        private void editCategoryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!editCategoryForm.IsCancel)
                LoadSmsCategory();
        }

        /// <summary>
        /// The Tag holds the category id set by listBoxCategorys_MouseDown just before the menu was
        /// shown.
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string category_ID = this.contextMenuStripCategory.Tag.ToString();
            if (!String.IsNullOrEmpty(category_ID))
            {
                if (MessageBox.Show("确认删除模版类型？", "确认删除？", MessageBoxButtons.YesNo) == DialogResult.Yes)
                { 
                    TemplateManager.DeleteTemplateCategory(category_ID);
                    LoadSmsCategory();
                }
            }
        }

        /// <summary>
        /// A single right click opens the category menu for the item that is already selected, not
        /// for the item under the pointer, and only for a user category other than the default one.
        /// </summary>
        private void listBoxCategorys_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Clicks == 1 && e.Button == MouseButtons.Right)
            {
                ListBoxExItem item = (ListBoxExItem)this.listBoxCategorys.SelectedItem;
                
                if (item != null)
                {
                    UserCategory category = item.Tag as UserCategory;
                    if (category != null && !category.Id.Equals(TemplateManager.DEFAULT_CATEGORY_ID))
                    {
                        contextMenuStripCategory.Tag = category.Id;
                        contextMenuStripCategory.Show(Cursor.Position);
                    }
                }

            }
        }

        private void 新建分类ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (editCategoryForm == null || editCategoryForm.IsDisposed)
                editCategoryForm = new ViewForEditSMSTemplateGroup();
            editCategoryForm.Visible = false;
            editCategoryForm.Show();
            editCategoryForm.FormClosing += new FormClosingEventHandler(editCategoryForm_FormClosing);
        }

        /// <summary>
        /// Turns the SysTags value into an icon: text containing "2" gets SendSMS_Template_Hot,
        /// otherwise text containing "1" gets SendSMS_Template_new, and anything else gets
        /// Flag_Blank. For example, "1,2" shows the Hot icon because "2" is tested first.
        /// </summary>
        private void dataGridViewSmsTemplate_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (dataGridViewSmsTemplate.Columns[e.ColumnIndex].Name.Equals("ColumnTags"))
            {
                // A null value is left as it is, so the column keeps its own default image,
                // Flag_Blank.
                if (e.Value != null)
                {
                    if (e.Value.ToString().IndexOf("2") >= 0)
                    {
                        e.Value = Properties.Resources.SendSMS_Template_Hot;
                    }
                    else if (e.Value.ToString().IndexOf("1") >= 0)
                    {
                        e.Value = Properties.Resources.SendSMS_Template_new;
                    }
                    else
                        e.Value = Properties.Resources.Flag_Blank;
                }
            }
        }

        private void pictureButtonAddCategory_Click(object sender, EventArgs e)
        {
            if (editCategoryForm == null || editCategoryForm.IsDisposed)
                editCategoryForm = new ViewForEditSMSTemplateGroup();
            editCategoryForm.Visible = false;
            editCategoryForm.Show();
            editCategoryForm.FormClosing += new FormClosingEventHandler(editCategoryForm_FormClosing);
        }

        /// <summary>
        /// The three template menu handlers read back the CMenuItem that the right-click handler
        /// stored, and do nothing if it is missing.
        /// </summary>
        private void 发送短信ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMenuItem item = this.contextMenuStripSmsTemplate.Tag as CMenuItem;
            if (item != null)
            {
                SendSms(item.CONTENT); 
            }
        }

        private void 编辑ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CMenuItem item = this.contextMenuStripSmsTemplate.Tag as CMenuItem;
            if (item != null)
            {
                EditTemplate(item.ID);
            } 
        }

        /// <summary>
        /// Holds one row's template id and content from the right click until a menu command uses
        /// them.
        /// </summary>
        private class CMenuItem
        {
            public string ID;
            public string CONTENT;
        }

        private void 删除ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            CMenuItem item = this.contextMenuStripSmsTemplate.Tag as CMenuItem;
            if (item != null)
            {
                DeleteTemplate(item.ID);
            } 
        }

        /// <summary>
        /// Draws header cells (row index -1) itself: a vertical gradient from 244 to 210 grey,
        /// lines at the top and bottom, and a separator 2 px inside the right edge that stops 6 px
        /// short of the top and bottom. With the 28 px header height, the separator is 16 px long.
        /// </summary>
        private void dataGridViewSmsTemplate_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    LinearGradientBrush brushGradient = new LinearGradientBrush(new Rectangle(e.CellBounds.Left,
                                                                                              e.CellBounds.Top,
                                                                                              e.CellBounds.Width,
                                                                                              e.CellBounds.Height),
                                                                                Color.FromArgb(244, 244, 244),
                                                                                Color.FromArgb(210, 210, 210),
                                                                                LinearGradientMode.Vertical);
                    SolidBrush sb1 = new SolidBrush(Color.FromArgb(165, 172, 182));
                    SolidBrush sb2 = new SolidBrush(Color.FromArgb(165, 172, 182));
                    SolidBrush sb3 = new SolidBrush(Color.FromArgb(165, 172, 182));

                    e.Graphics.FillRectangle(brushGradient, e.CellBounds);
                    e.Graphics.DrawLine(new Pen(sb1, 1), e.CellBounds.Left, e.CellBounds.Top + 1, e.CellBounds.Right, e.CellBounds.Top + 1);

                    // No separator is drawn after the last column.
                    if (e.ColumnIndex < dataGridViewSmsTemplate.Columns.Count - 1)
                    {
                        e.Graphics.DrawLine(new Pen(sb2, 1), e.CellBounds.Right - 2, e.CellBounds.Top + 6,
                                      e.CellBounds.Right - 2, e.CellBounds.Bottom - 6);
                    }

                    e.Graphics.DrawLine(new Pen(sb3, 1), e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
                    // PaintContent draws the header text over the custom background, and Handled
                    // stops the default header painting from covering it.
                    e.PaintContent(e.CellBounds);
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Tooltips are chosen by comparing column objects; the text set here replaces each
        /// column's own ToolTipText, so the Edit column shows 修改 instead of the designer's 编辑.
        /// </summary>
        private void dataGridViewSmsTemplate_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            try
            {
                if (dataGridViewSmsTemplate.Columns[e.ColumnIndex] == ColumnDelete)
                {
                    e.ToolTipText = "删除";
                }
                else if (dataGridViewSmsTemplate.Columns[e.ColumnIndex] == ColumnEdit)
                {
                    e.ToolTipText = "修改";
                }
                else if (dataGridViewSmsTemplate.Columns[e.ColumnIndex] == ColumnSendSms)
                {
                    e.ToolTipText = "发送短信";
                }
            }
            catch
            {
            }
        }

    }
}
