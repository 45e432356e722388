/*
 * Extends DataGridView with outline groups that the user can collapse or expand, working in one of
 * two modes chosen by IsUseDataSourceForExtend. In the extended mode, the controller created in
 * the constructor owns the data. DataSource, ObjectList and sorting go to it, cell values and
 * formatting go to its ControllerForExtend, and ObjectList entries that implement
 * IDataGridViewRowGroup mark group rows. Otherwise the grid works from its own rows, each cast to
 * DataGridViewRowExtend, whose IsGroupRow and HostedGroup describe the group. Group rows refuse
 * editing, and double-clicking one or clicking its icon flips the group's Collapsed flag and
 * redraws the row. Most overrides swallow exceptions in an empty catch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
namespace ElraTra.Common.UI
{
    public class DataGridViewExtend : DataGridView
    {
        #region ExtendProperties
        /// <summary>
        /// Read-only. The field behind it is assigned only in the constructor, so every member that
        /// delegates to Controller reaches the same instance for the grid's lifetime.
        /// </summary>
        public ControllerForDataGridViewExtend Controller
        {
            get { return m_ControllerForDataGridViewExtend; }
        }

        /// <summary>
        /// 控制器
        /// </summary>
        private ControllerForDataGridViewExtend m_ControllerForDataGridViewExtend = null;


        #endregion

        private System.ComponentModel.IContainer components = null;

        public DataGridViewExtend()
        {
            InitializeComponent();
            // Double buffering reduces flicker when group rows are hidden and reshown to redraw
            // them.
            DoubleBuffered = true;

            //这里先进行实例化一些对象,主要是为了Design-Time时获得一个默认的行模板,
            //我不想直接在属性里面直接给出默认对象,因为集合里面的对象每次在设计器里交互时都需要序列化,并从Designer.cs 里面反序列化给
            //窗体赋值
            //另外一个原因是因为在Design-Time时, 构造函数可能首先会被调用,之后才调用属性设置方法.
            //RowTemplate在原来的类里面是被Hidden的,这样可以让设计时不让控件的使用者对此感兴趣.
            //但是由于我这里的RowTemplate使用的是我自己的定义的类型,所以只能把类型重写,而定义
            //一个outer的类型.
            base.RowTemplate = new DataGridViewRowExtend();

            ////默认的分组模板
            m_GroupTemplate = new DataGridViewRowAlphabeticGroup();

            //控制器
            m_ControllerForDataGridViewExtend = new ControllerForDataGridViewExtend();
            // Runs last in the constructor, after the row template and the default group template
            // have been assigned.
            m_ControllerForDataGridViewExtend.Init(this);
        }

        #region ExpandProperties
        /// <summary>
        /// 本控件使用的行模板,由于要想支持一些初始化配置操作,所以这里重写了行模板
        /// 重写之后的 改行为只能允许使用派生自 DataGridViewRowExtend 的类型
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new DataGridViewRow RowTemplate
        {
            // Only a getter is declared, so code that holds a DataGridViewExtend reference cannot
            // replace the row template. Code that holds a base DataGridView reference still
            // reaches the base setter.
            get
            {
                return base.RowTemplate;
            }
        }


        /// <summary>
        /// The constructor, the GroupTemplate setter, SetSortColumnAndSortOrder and the
        /// three-argument Sort all replace this. None of them checks for null.
        /// </summary>
        IDataGridViewRowGroup m_GroupTemplate;
        /// <summary>
        /// 分组模板,你可以创建自己的分组模板,只要实现IDataGridViewRowGroup 即可.
        /// 注意你不能绑定null.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public IDataGridViewRowGroup GroupTemplate
        {
            get { return m_GroupTemplate; }
            set { m_GroupTemplate = value; }
        }

        /// <summary>
        /// 大纲状态:合并时显示的图片
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
        public Image ImageForCollapse
        {
            get { return m_ImageForCollapse; }
            set { m_ImageForCollapse = value; }
        }
        Image m_ImageForCollapse;

        /// <summary>
        /// 大纲状态:展开时显示的图片
        /// </summary>
        [System.ComponentModel.Category("Appearance")]
        public Image ImageForExpand
        {
            get { return m_ImageForExpand; }
            set { m_ImageForExpand = value; }
        }
        Image m_ImageForExpand;

        /// <summary>
        /// 是否使用DataGridView对DataSource的扩展化处理
        /// 当启动这个属性之后,DataGridView将只显示自己拥有的行
        /// 其余的行将忽略.
        /// 当你设置这条属性为True之后,请一定确保你已经设置了数据源,否则将考前一定会引发异常
        /// </summary>
        [System.ComponentModel.Category("Data")]
        public bool IsUseDataSourceForExtend
        {
            // This flag decides the branch taken by DataSource, Sort, editing, clicking and the
            // cell-value overrides.
            get { return Controller.IsUseDataSourceExtend; }
            set { Controller.IsUseDataSourceExtend = value; }
        }

        /// <summary>
        /// 获得或设置当前排序列的列索引
        /// 该属性是内部使用的,一般不用作它用,更多时候是用来为ColumnName为Null的数据源进行必要的一些数据位置绑定工作.
        /// 我已经写了一个简易的无数据源绑定时线性找到当前选择列的属性,在极个别的情况下,该属性可用于你设置一个默认的排序
        /// 列.
        /// </summary>
        [System.ComponentModel.Category("Data")]
        public int CurrentSortColumnIndex
        {
            get { return Controller.CurrentSortColumnIndex; }
            set
            {
                Controller.CurrentSortColumnIndex = value;
            }
        }

        /// <summary>
        /// 直接设置默认的排序图标
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="sortOrder"></param>
        public void SetSortColumnAndSortOrder(string columnName, SortOrder sortOrder)
        {
            // Each call supplies a new DataGridViewRowDefaultGroup as the group template.
            SetSortColumnAndSortOrder(columnName, sortOrder, new DataGridViewRowDefaultGroup());
        }

        /// <summary>
        /// 直接设置默认的排序图标和大纲组对象
        /// </summary>
        /// <param name="columnName"></param>
        /// <param name="sortOrder"></param>
        /// <param name="dataGridViewRowGroup"></param>
        public void SetSortColumnAndSortOrder(string columnName, SortOrder sortOrder, IDataGridViewRowGroup dataGridViewRowGroup)
        {
            // Only records the sort column, order and group template, and switches on the extended
            // mode. It neither clears rows nor sorts; a later Sort or DataSource assignment acts
            // on these values.
            Controller.CurrentSortColumnName = columnName;
            Controller.CurrentSortOrder = sortOrder;
            Controller.IsUseDataSourceExtend = true;
            m_GroupTemplate = dataGridViewRowGroup;
        }


        /// <summary>
        /// 设置和获取一个IControllerForExtend实例.如果未进行初始化配置,将返回一个默认的IControllerForExtend.
        /// </summary>
        public IControllerForExtend ControllerForExtend
        {
            get { return Controller.ControllerForExtend; }
            set { Controller.ControllerForExtend = value; }
        }

        /// <summary>
        /// 为DataSource 提供的扩展属性
        /// 该属性在IsUseDataSourceForExtend 为True时才有用,否则行为跟标准的DataSource一致.
        /// </summary>
        public object DataSource
        {
            // The property hides the base DataSource, so which backing store is read or written
            // follows the current mode. A value set in one mode is not visible after switching
            // modes.
            get { return (IsUseDataSourceForExtend) ? Controller.DataSource : (base.DataSource); }
            set
            {
                if (IsUseDataSourceForExtend)
                {
                    // The grid's existing rows are cleared before the controller receives the new
                    // source.
                    Rows.Clear();
                    Controller.DataSource = value;
                }
                else
                    base.DataSource = value;
            }
        }



        /// <summary>
        /// 为ObjectList 提供的扩展属性,请你一定记得在使用前进行赋值操作
        /// 该属性在IsUseDataSourceForExtend 为True时才有用
        /// </summary>
        public List<Object> ObjectList
        {
            get { return Controller.ObjectList; }
        }

        #endregion
        #region Override
        /// <summary>
        /// 单元格开始编辑时有效
        /// 重写单元格开始编辑事件, 如果编辑的是 Group 行
        /// 则要禁止之
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (IsUseDataSourceForExtend)
                {
                    //如果行数超出,直接调用基类方法即可
                    if (e.RowIndex >= Controller.ObjectList.Count || Controller.ObjectList.Count == 0)
                    {
                        base.OnCellBeginEdit(e);
                        return;
                    }

                    object obj = Controller.ObjectList[e.RowIndex];
                    if (obj is IDataGridViewRowGroup)
                    {
                        // A group entry cancels the edit, so group header cells cannot be edited.
                        e.Cancel = true;
                    }
                    else
                        base.OnCellBeginEdit(e);
                }
                else
                {
                    // In the plain mode, the row's own IsGroupRow flag decides the same thing.
                    DataGridViewRowExtend row = (DataGridViewRowExtend)Rows[e.RowIndex];
                    if (row.IsGroupRow)
                        e.Cancel = true;
                    else
                        base.OnCellBeginEdit(e);
                }
            }
            catch { }
        }

        /// <summary>
        /// 重写 OnCellDoubleClick 事件
        /// 当鼠标在双击Group 行的数据单元格时, 能够触发大纲的关闭和折叠, 类似 Excel 表格的分类汇总组
        /// </summary>
        /// <param name="e"></param>
        /// <remarks>
        /// 如果当前是按照数据源绑定的,并且数据源无法满足要求,那么将直接调用基类的方法.
        /// </remarks>
        protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
        {

            try
            {
                // Header cells (row index -1) return here, before the base call, so
                // CellDoubleClick is not raised for them.
                if (e.RowIndex < 0)
                    return;
                else
                {
                    if (IsUseDataSourceForExtend)
                    {
                        //如果行数超出,直接调用基类方法即可
                        if (e.RowIndex >= Controller.ObjectList.Count || Controller.ObjectList.Count == 0)
                        {
                            base.OnCellDoubleClick(e);
                            return;
                        }

                        object obj = Controller.ObjectList[e.RowIndex];
                        if (obj is IDataGridViewRowGroup)
                        {
                            IDataGridViewRowGroup igroup = (IDataGridViewRowGroup)obj;
                            // Flipping Collapsed on the group object is what changes the outline
                            // state. The rows only get redrawn.
                            igroup.Collapsed = !igroup.Collapsed;

                            DataGridViewRowExtend row = (DataGridViewRowExtend)Rows[e.RowIndex];
                            int startindex = e.RowIndex + 1;
                            // The group's members are the ItemCount rows right after the group
                            // row, and each gets this group as its HostedGroup. For example, a
                            // group at row 3 with ItemCount 2 updates rows 4 and 5.
                            for (int i = 0, len = igroup.ItemCount; i < len; i++)
                            {
                                DataGridViewRowExtend temprow = (DataGridViewRowExtend)Rows[startindex + i];
                                temprow.HostedGroup = igroup;
                            }
                            // Hiding and reshowing the group row makes the grid update that row
                            // after the collapse state changed.
                            row.Visible = false;
                            row.Visible = true;

                            //折叠/展开后,自动选中选择的项目,为了保证DataGridView的选择列一直保持显示状态,所以需要设置
                            //CurrentCell
                            if (e.RowIndex == 0)
                                CurrentCell = Rows[0].Cells[0];
                            return;
                        }
                    }
                    else
                    {
                        // In the plain mode, the row already carries its group in HostedGroup, so
                        // only the flag is flipped. A non-group row falls through to the base call
                        // below.
                        DataGridViewRowExtend row = (DataGridViewRowExtend)Rows[e.RowIndex];
                        if (row.IsGroupRow)
                        {
                            row.HostedGroup.Collapsed = !row.HostedGroup.Collapsed;
                            row.Visible = false;
                            row.Visible = true;
                            return;
                        }
                    }
                }
                //在其它情况下都调用基类操作
                base.OnCellDoubleClick(e);
            }
            catch { }
        }

        /// <summary>
        /// 重写 OnCellMouseDown 事件
        /// 当鼠标在数据格内左键点击 Group 行的数据格时, 能够触发大纲的关闭和折叠, 类似 Excel 表格的分类汇总组     
        /// </summary>
        /// <param name="e"></param>
        /// <remarks>
        /// 如果当前是按照数据源绑定的,并且数据源无法满足要求,那么将直接调用基类的方法.
        /// </remarks>
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            // Every path with a non-negative row index ends in exactly one base call. A group
            // toggle happens only when the click lands on the row's expand icon.
            try
            {
                if (e.RowIndex < 0)
                    return;
                else
                {
                    if (IsUseDataSourceForExtend)
                    {
                        //如果行数超出,直接调用基类方法即可
                        if (e.RowIndex >= Controller.ObjectList.Count || Controller.ObjectList.Count == 0)
                        {
                            base.OnCellMouseDown(e);
                            return;
                        }

                        object obj = Controller.ObjectList[e.RowIndex];
                        if (obj is IDataGridViewRowGroup)
                        {
                            //单击最左边的展开图标,切换 合并/展开 模式
                            DataGridViewRowExtend row = (DataGridViewRowExtend)Rows[e.RowIndex];
                            // Clicks on a group row outside the icon do nothing here and reach the
                            // base call after the if blocks.
                            if (row.IsIconHit(e))
                            {
                                IDataGridViewRowGroup igroup = (IDataGridViewRowGroup)obj;
                                igroup.Collapsed = !igroup.Collapsed;

                                int startindex = e.RowIndex + 1;
                                for (int i = 0, len = igroup.ItemCount; i < len; i++)
                                {
                                    DataGridViewRowExtend temprow = (DataGridViewRowExtend)Rows[startindex + i];
                                    temprow.HostedGroup = igroup;
                                }
                                row.Visible = false;
                                row.Visible = true;

                                //折叠/展开后,自动选中选择的项目,为了保证DataGridView的选择列一直保持显示状态,所以需要设置
                                //CurrentCell
                                if (e.RowIndex == 0)
                                    CurrentCell = Rows[0].Cells[0];
                            }
                        }
                        else
                        {
                            base.OnCellMouseDown(e);
                            return;
                        }
                    }
                    else
                    {
                        DataGridViewRowExtend row = (DataGridViewRowExtend)Rows[e.RowIndex];
                        // In the plain mode, both the group flag and an icon hit are needed. After
                        // a toggle, the method still falls through to the base call at the end.
                        if (row.IsGroupRow && row.IsIconHit(e))
                        {
                            row.HostedGroup.Collapsed = !row.HostedGroup.Collapsed;
                            row.Visible = false;
                            row.Visible = true;

                            //折叠/展开后,自动选中选择的项目,为了保证DataGridView的选择列一直保持显示状态,所以需要设置
                            //CurrentCell
                            if (e.RowIndex == 0)
                                CurrentCell = Rows[0].Cells[0];
                        }
                        else
                        {
                            base.OnCellMouseDown(e);
                            return;
                        }
                    }
                }
                //在其它情况下都调用基类操作
                base.OnCellMouseDown(e);
            }
            catch { }
        }

        /// <summary>
        /// 重写 OnCellValueNeeded 以实现动态,即时地获得 CellValue
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            try
            {
                if (IsUseDataSourceForExtend)
                {
                    // In the extended mode, the controller's ControllerForExtend supplies each
                    // cell value on demand, and the base handler is not called.
                    Controller.ControllerForExtend.OnCellValueNeeded(e);

                }
                else
                {
                    base.OnCellValueNeeded(e);
                }
            }
            catch { }
        }

        /// <summary>
        /// 重写 OnCellFormatting 以实现动态,即时的填充CellValue
        /// </summary>
        /// <param name="e"></param>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            // Unlike the other overrides, this one has no try/catch, so exceptions from the
            // formatting controller propagate to the caller.
            if (IsUseDataSourceForExtend)
            {
                Controller.ControllerForExtend.OnCellFormatting(e);
            }
            else
            {
                base.OnCellFormatting(e);
            }
        }
        #endregion
        #region Extend
        ///<summary>
        /// 重写 Sort 方法,完成对行的排序,保持 Group 和 TreeStructure 的对象排序
        /// </summary>
        /// <param name="dataGridViewColumn"></param>
        /// <param name="direction"></param>
        /// <remarks>
        /// 如果当前是按照数据源绑定的,并且数据源无法满足要求,那么将直接调用基类的方法.
        /// </remarks>
        public override void Sort(DataGridViewColumn dataGridViewColumn, System.ComponentModel.ListSortDirection direction)
        {
            if (IsUseDataSourceForExtend)
            {
                Rows.Clear();//在排序之前清空当前的DataGridView的DataGridViewRow集合很重要
                Controller.Sort(dataGridViewColumn, direction);
            }
            else
            {
                base.Sort(dataGridViewColumn, direction);
            }
        
        }

        /// <summary>
        /// 另外一个重载方法来设置排序参数和列
        /// </summary>
        /// <param name="dataGridViewColumn"></param>
        /// <param name="direction"></param>
        /// <param name="dataGridViewRowGroup"></param>
        public void Sort(DataGridViewColumn dataGridViewColumn, System.ComponentModel.ListSortDirection direction, IDataGridViewRowGroup dataGridViewRowGroup)
        {
            // The group template and the column's Name are recorded before the override runs. A
            // null column throws a NullReferenceException at the Name access.
            m_GroupTemplate = dataGridViewRowGroup;
            Controller.CurrentSortColumnName = dataGridViewColumn.Name;
            Sort(dataGridViewColumn, direction);
        }
        #endregion

        /// <summary>
        /// Disposes the designer container created by InitializeComponent, then the base grid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
