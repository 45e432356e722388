/*
 * Lays out and paints a vertically scrolling list of day-group, person-group and
 * communication-item nodes from Model.NodeIndex inside a rectangle. Each layout pass walks rows
 * from FirstRow downward, or from the last row upward. It adds fixed heights for ordinary rows and
 * a text-measured height for the row at SelectedRow until the total passes the rectangle height,
 * and keeps the overhang in OffsetY. Passes fill either the visit lists or ViewList, and some move
 * FirstRow and set IsAdjust when they anchor the page to the bottom. DrawNodes pairs ViewList
 * entry i with row FirstRow + i, and the nested Default struct supplies the shared sizes, fonts
 * and colors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace NSuite
{
    // 时间链外部调用辅助类(主控制类)
    public class ListModel
    { 
        #region 构造函数
        
        // 构造函数
        public ListModel(){}

        // 构造函数
        public ListModel(int firstRow, int selectedRow, int hoverRow, int preHoverRow)
        {
            // Only the row indexes are set here and Control stays null. A layout pass that builds
            // person-group or communication-item views, or measures a selected row's non-empty
            // description, needs Control assigned through the property before it runs.
            m_FirstRow = firstRow;
            m_SelectedRow = selectedRow;
            m_HoverRow = hoverRow;
            m_PreHoverRow = preHoverRow;
        }
        
        // 构造函数
        public ListModel(int firstRow, int selectedRow, int hoverRow, int preHoverRow, Rectangle rct)
        {
            // Same as the four-argument form, plus the bounds read by GetPageMaxRowCount and
            // IsMoreThanRectangleHeight. The layout passes take their rectangle as a parameter
            // instead of reading this one.
            m_FirstRow = firstRow;
            m_SelectedRow = selectedRow;
            m_HoverRow = hoverRow;
            m_PreHoverRow = preHoverRow;
            m_RectangleBound = rct;
        }
       
        // 构造函数
        public ListModel(Control control, int firstRow, int selectedRow, int hoverRow, int preHoverRow, Rectangle rct)
        {
            // This is the only constructor that sets the control. Its window handle supplies the
            // Graphics used to measure descriptions and to build person-group and
            // communication-item views.
            m_Control = control;
            m_FirstRow = firstRow;
            m_SelectedRow = selectedRow;
            m_HoverRow = hoverRow;
            m_PreHoverRow = preHoverRow;
            m_RectangleBound = rct;
        }

        #endregion

        #region 主体成员变量描述

        // 控件主体类型（当控件主体为列表类控件的时候，ControlType为IList）
        private ControlType m_ControlType = ControlType.None;

        // Control控件句柄
        private Control m_Control;

        // Control控件句柄
        public Control Control
        {
            get { return m_Control; }
            // The handle is read from the control again on every measurement and view creation
            // rather than cached, so a control assigned here takes effect on the next layout pass.
            set { m_Control = value; }
        }
     
        // Node列表中当前查看的第一条记录
        private int m_FirstRow = 0;

        // Node列表中更新之前选中状态的记录项
        private int m_OldSelectedRow = 0;

        // Node列表中当前选中状态的记录项
        private int m_SelectedRow = 0;

        // Node列表中当前处于hover状态的记录项
        private int m_HoverRow = -1;

        // Node列表中之前处于hover状态的记录项
        private int m_PreHoverRow = -1;

        // Node列表中当前选中项高度比正常高度的偏移量
        private int m_OffsetY = 0;

        // 数据来源
        private RootGroup m_Model = null;

        // 所有的View对象视图视图列表
        private List<IView> m_ViewList = null;

        // 当前分页控件所绑定控件的显示范围
        private Rectangle m_RectangleBound;

        // 是否下调
        public bool IsAscend = false;

        // 是否上调
        public bool IsDescend = false;

        // 根据首记录和末记录以及各种状态生成的当前可视的NodeList
        public List<INode> VisitableNodeList = new List<INode>();

        // 根据首记录和末记录以及各种状态生成的当前可视的Rectangle
        public List<Rectangle> VisitableRectangleList = new List<Rectangle>();

        // 是否调整过界
        public bool IsAdjust = false;

        #endregion

        #region 主体属性设置

        // 控件主体类型属性（当控件主体为列表类控件的时候，ControlType为IList）
        public ControlType ControlType
        {
            get { return m_ControlType; }
            set { m_ControlType = value; }
        }

        // Node列表中当前查看的第一条记录
        public int FirstRow
        {
            get { return m_FirstRow; }
            set 
            {
                // Assigning the current value returns early. No event or recomputation is tied to
                // FirstRow, so a caller that changes it has to run a layout pass afterwards to
                // rebuild the lists.
                if (value == m_FirstRow) return;
                m_FirstRow = value; 
            }
        }

        // Node列表中更新之前选中状态的记录项
        public int OldSelectedRow
        {
            // Read-only from outside. It changes only through the SelectedRow setter, which copies
            // the previous SelectedRow into it on every assignment.
            get { return m_OldSelectedRow; }
        }

        // Node列表中当前选中状态的记录项
        public int SelectedRow
        {
            get { return m_SelectedRow; }
            set 
            {
                // The previous value is stored before the equality test. Assigning 3 while
                // SelectedRow is already 3 therefore still sets OldSelectedRow to 3, and raises no
                // event.
                m_OldSelectedRow = m_SelectedRow;
                m_SelectedRow = value;

                // 如果更新以后的值与更新之前的值相同，则不需要再触发选中状态记录项值发生了变化的事件
                // 在添加的时候就是这样的，第0项首先被选中，添加结束以后切换到了第一个Tab,然后马上切换到第二个Tab
                // 如果这时候不加判断，OnselectedRowValueChange将会被执行（其实是没有必要的）
                if (m_OldSelectedRow == m_SelectedRow) return;

                // 当项选中状态的项(Row)发生改变以后,InitPaint将会被执行,
                // 在InitPaint中,DetectionGroupToNodeNames方法将会被执行，从而引发ChildsCount属性的获取
                // 而ChildsCount属性的获取需要重新实例化一个分页类对象
                // 而重新实例化分页类对象的necessaryRecordCount是根据属性SelectedRow确定的,
                // 为了避免属性SelectedRow的更新导致该事件被过多的触发,这里做了控制,
                // 单独把OnSelectedRowValueChange拿出来调用的时候,将不会引发该事件的触发
                if (NodeSelectedIndexChangled != null)
                {
                    // Each event gets a fresh EventArgs and is skipped when it has no subscribers.
                    // The index-changed event always fires before the value-changed event.
                    NodeSelectedIndexChangled(new EventArgs());
                }
                if (NodeSelectedValueChangled != null)
                {
                    NodeSelectedValueChangled(new EventArgs());
                }
            }
        }

        public INode OldSelectedNode
        {
            // Indexes Model.NodeIndex directly, so OldSelectedRow must be a valid row. Its initial
            // value of 0 needs at least one node in the model.
            get { return Model.NodeIndex[OldSelectedRow]; }
        }

        public INode NewSelectedNode
        {
            // Valid only while SelectedRow lies inside Model.NodeIndex. After rows are removed,
            // SelectedRow has to be brought back in range before this is read.
            get { return Model.NodeIndex[SelectedRow]; }
        }

        // Node列表中当前处于hover状态的记录项
        public int HoverRow
        {
            // HoverRow and PreHoverRow start at -1 unless a constructor supplies them. DrawNodes
            // does not read them; it asks each view through MouseMoveDetece instead.
            get { return m_HoverRow; }
            set { m_HoverRow = value; }
        }

        // Node列表中之前处于hover状态的记录项
        public int PreHoverRow
        {
            get { return m_PreHoverRow; }
            set { m_PreHoverRow = value; }
        }

        // Node列表中当前选中项高度比正常高度的偏移量
        public int OffsetY
        {
            // Written by the layout passes as the running total minus the area height when rows
            // overflow: rows of 38 in a 100-high area give 114 - 100 = 14. A pass that does not
            // overflow leaves the previous value in place.
            get { return m_OffsetY; }
        }

        // 数据来源
        public RootGroup Model
        {
            // Created lazily on first read, so reading Model never yields null even before a
            // source is assigned. Assigning null makes the next read create a new RootGroup.
            get { if (m_Model == null) m_Model = new RootGroup(); return m_Model; }
            set { m_Model = value; }
        }

        // 当前分页控件所绑定控件的显示范围
        public Rectangle RectangleBound
        {
            // Read only by GetPageMaxRowCount and IsMoreThanRectangleHeight. The layout passes use
            // the rectangle passed to them, so the two can differ.
            get { return m_RectangleBound; }
            set { m_RectangleBound = value; }
        }
               
        // 所有的View对象视图视图列表
        public List<IView> ViewList
        {
            // Lazily created like Model. Each view-building pass replaces this list with a new one
            // rather than clearing it, so a reference taken from an earlier pass keeps the old
            // views.
            get { if (m_ViewList == null) m_ViewList = new List<IView>(); return m_ViewList; }
            set { m_ViewList = value; }
        }


        #endregion

        #region 分页索引为0的时候用于设置默认高度的代码

        #region 选中状态初次显示的时候设置二分页类默认最大可绘制行数
        // 选中状态初次显示的时候设置二分页类默认最大可绘制行数
        public int GetPageMaxRowCount()
        {
            // Uses the smallest of the three default row heights, 21 with the shipped defaults, so
            // the result is an upper bound on how many rows can appear at once.
            int iMinDefaultHeight = Math.Min(Math.Min(Default.SizeBoundDayGroup.Height, Default.SizeBoundPersonGroup.Height), Default.SizeBoundCommunicationItem.Height);
            // Guards the division below against zero if all three default heights have been set to
            // 0.
            if (iMinDefaultHeight == 0)
            {
                iMinDefaultHeight = 21;// 至少设置为21
            }
            // Integer division plus one counts a row that is only partly visible. For example, a
            // 100-high area gives 100 / 21 = 4, plus 1, so 5 rows.
            int reult = RectangleBound.Height / iMinDefaultHeight + 1;// 至少要画一个
            return reult;
        }
        #endregion

        #region 选中值大于最大分页行数的时候设置当前选中项的高度

        public static int GetDefaultSelectedINodeHeight(INode node, int width)
        {
            string msg = "";
            // Day groups return their fixed height at once. Any node type besides the three listed
            // leaves msg empty and falls through to the empty-text sizes.
            switch (node.NodeType)
            {
                case NodeType.DayGroup:
                    return Default.SizeBoundDayGroup.Height;
                case NodeType.PersonGroup:
                    msg = (node as PersonGroup).LastDescription;
                    break;
                case NodeType.CommunicationItem:
                    msg = (node as CommunicationItem).Description;
                    break;
            }

            // The fixed part is top margin, bottom margin and the gap between the name and
            // description lines, 4 + 4 + 4 = 12 with the defaults.
            int result = Default.TopMargin + Default.BottomMargin + Default.HDivideMargin;
            // An empty name adds the default name height of 14. Otherwise TextRenderer measures
            // the name with no width limit, so it adds one line unless the name itself contains
            // line breaks.
            if (String.IsNullOrEmpty(node.Name)) result += Default.SizeName.Height; else result += TextRenderer.MeasureText(node.Name, Default.FontName, new Size(Int32.MaxValue, Int32.MaxValue), TextFormatFlags.WordBreak).Height;
            // The description wraps within the width left after the non-description parts. For a
            // person group at width 400 that is 400 - (8 + 12 + 4 + 4 + 119) = 253; a rectangle
            // narrower than the fixed parts gives zero or less.
            int iWidth = width - Default.NoDescriptionWidth(node);
            if (String.IsNullOrEmpty(msg)) result += Default.SizeDescription.Height; else
                result += TextRenderer.MeasureText(msg, Default.FontDescription, new Size(iWidth, Int32.MaxValue), TextFormatFlags.WordBreak).Height;
            return result;
        }

        // 选中值大于最大分页行数的时候设置当前选中项的高度
        public static int GetDefaultSelectedINodeHeight(Control control, INode node, int width)
        {
            // Every layout pass calls this overload, passing m_Control. Unlike the one above, the
            // name always counts as the fixed 14 pixels. The description is measured with
            // Graphics.MeasureString on a Graphics from the control's handle, wrapped at iWidth
            // and rounded up with Size.Ceiling. The control is touched only when the description
            // is non-empty.
            string msg = "";
            switch (node.NodeType)
            {
                case NodeType.DayGroup:
                    return Default.SizeBoundDayGroup.Height;
                case NodeType.PersonGroup:
                    msg = (node as PersonGroup).LastDescription;
                    break;
                case NodeType.CommunicationItem:
                    msg = (node as CommunicationItem).Description;
                    break;
            }
            int result = Default.TopMargin + Default.BottomMargin + Default.HDivideMargin;
                result += Default.SizeName.Height;
            int iWidth = width - Default.NoDescriptionWidth(node);
            // Example: a person group at width 400 whose description wraps to two lines measured
            // at 24.6 pixels gives 12 + 14 + 25 = 51. With no description it gives 12 + 14 + 12 =
            // 38, the same as its unselected height.
            if (String.IsNullOrEmpty(msg)) result += Default.SizeDescription.Height; else result += Size.Ceiling(Graphics.FromHwnd(control.Handle).MeasureString(msg, Default.FontDescription, iWidth)).Height;
            return result;
        }

        #endregion

        #region 正常状态值下控件的高度设置

        // 获取默认的IAbility高度
        public static int GetDefaultINodeHeight(INode node)
        {
            // Unselected rows never measure text: each type has a fixed height, 21 for a day group
            // and 38 for the other two with the defaults. Any other type yields 0 and so adds
            // nothing to a page total.
            int iHeight = 0;
            switch (node.NodeType)
            {
                case NodeType.DayGroup:
                    iHeight = Default.SizeBoundDayGroup.Height;
                    break;
                case NodeType.PersonGroup:
                    iHeight = Default.SizeBoundPersonGroup.Height;
                    break;
                case NodeType.CommunicationItem:
                    iHeight = Default.SizeBoundCommunicationItem.Height;
                    break;
            }
            return iHeight;
        }

        #endregion

        #region 当前页面订单能否全部能显示在分页控件的显示区域内

        // 当前页面订单能否全部能显示在分页控件的显示区域内,并且计算出当前分页索引下的最大分页行
        // iRow 表示默认求 iStartRow 到最后一个订单的高度能否能全部显示在该区域内
        // 当前页面记录行数生成以后整体的高度可能会比控件的区域要高啊,如何来做呢？
        // 在当前页可以呈现的记录行数的基础上从后往前加让它能够刚好只比控件本身的高度多一点即可了啊
        public int GetPageDefaultRowCount(Rectangle rct)
        {
            // Returns how many rows one page spans, counting the row that crosses the bottom edge.
            // An empty model returns 0 before the flags are touched, so IsAscend and IsDescend
            // keep their old values in that case.
            if (Model.NodeIndex.Count <= 0) return 0;

            // Both flags are cleared on every non-empty call. At most one of them ends up true,
            // and it tells which scan produced the count.
            IsAscend = false;
            IsDescend = false;

            int itotalHeight = 0;// 每次页面刷新的时候重新计算,由于每个Node具有缺省指，所有的行数，只要滚动条一动，就要判断是否滚出来了，非常的不合理
            int iCount = 0;// 生成IView对象的个数

            // 由前往后的扫描 FirstRow 至最后一项的高度
            // 从后往前的扫面 总条数 至 0

            for (int i = FirstRow; i < Model.NodeIndex.Count; i++)
            {
                // Forward scan from FirstRow. The selected row is measured with its text, and
                // every other row uses its fixed type height.
                iCount++;
                if (i == SelectedRow)
                {
                    itotalHeight += GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
                }
                else
                {
                    itotalHeight += GetDefaultINodeHeight(Model.NodeIndex[i]);
                }
                // The comparison is strictly greater, so rows that exactly fill the area do not
                // stop the scan. Example at height 100 with 38-high rows from FirstRow 0: 38, 76,
                // then 114 > 100, so 3 is returned with IsAscend set.
                if (itotalHeight > rct.Height) // 这里不能用大于等于，用于计算高度值，等于 49 < 49 或者等于都不能用
                {
                    IsAscend = true;
                    return iCount;
                }
            }
            // Reached only when the rows from FirstRow to the end fit. Count - 1 >= iCount holds
            // exactly when FirstRow is above 0, so the count is taken upward from the last row
            // instead. Example: 5 rows of 38, height 100, FirstRow 3: forward gives 76, then rows
            // 4, 3, 2 reach 114, returning 3 with IsDescend set.
            if (!IsAscend && Model.NodeIndex.Count - 1 >= iCount)
            {
                iCount = 0;
                itotalHeight = 0;
                for (int i = Model.NodeIndex.Count - 1; i >= 0; i--)
                {
                    iCount++;
                    if (i == SelectedRow)
                    {
                        itotalHeight += GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
                    }
                    else
                    {
                        itotalHeight += GetDefaultINodeHeight(Model.NodeIndex[i]);
                    }
                    if (itotalHeight > rct.Height) // 这里不能用 >= 
                    {
                        IsDescend = true;
                        return iCount;
                    }
                }
            }
            // When the rows never exceed the height, the result is every row from FirstRow on, or
            // the full row count after the backward scan, and neither flag is set.
            return iCount;
        }

        #region  判断当前页在初次绘制的时候页中订单的总高度是否能全部显示在分页控件的显示区域内

        // 判断当前页在初次绘制的时候页中订单的总高度是否能全部显示在分页控件的显示区域内

        public bool IsMoreThanClientRectangleHeight(Rectangle rct)
        {
            // Checks the whole list starting from row 0.
            return IsMoreThanClientRectangleHeight(rct, 0);
        }

        // 判断当前页面iStartRow 到最后一个订单的高度能否能全部显示在该区域内
        public bool IsMoreThanClientRectangleHeight(Rectangle rct, int iStartRow)
        {
            bool result = false;
            int iHeight = 0;// 每次页面刷新的时候重新计算,由于每个Node具有缺省指，所有的行数，只要滚动条一动，就要判断是否滚出来了，非常的不合理
            int iLastRow = 0;
            // 由前往后的扫描 FirstRow 至最后一项的高度
            // 从后往前的扫面 总条数 至 0
            for (int i = iStartRow; i < Model.NodeIndex.Count; i++)
            {
                if (i == SelectedRow)
                {
                    iHeight += GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
                }
                else
                {
                    iHeight += GetDefaultINodeHeight(Model.NodeIndex[i]);
                }
                // Unlike GetPageDefaultRowCount this uses >=, so rows that exactly fill the area
                // count as filling it: two 38-high rows in a 76-high area return true. A start row
                // at or past the end returns false.
                if (iHeight >= rct.Height)
                {
                    iLastRow = i;
                    result = true;
                    break;
                }
            }
            return result;
        }

        #endregion

        #region 获取当前页真正的FirstRow位置

        // 获取当前页真正的iRow位置
        public bool GetCurrentRealFirstRow(Rectangle rct, ref int iHeight, ref int iRow)
        {
            // Sums heights upward from the last row and stops at the first row whose running total
            // reaches rct.Height (>=). That index is returned through iRow and the total through
            // iHeight. Example: 5 rows of 38, height 100: rows 4, 3, 2 give 114, so iRow = 2 and
            // iHeight = 114.
            bool result = false;
            iHeight = 0;// 每次页面刷新的时候重新计算,由于每个Node具有缺省指，所有的行数，只要滚动条一动，就要判断是否滚出来了，非常的不合理

            // 从后往前的扫面 总条数 至 1
            for (int i = Model.NodeIndex.Count - 1; i > 0; i--)
            {
                // The loop bound i > 0 means row 0 is never added. When rows 1 onward cannot reach
                // the height, the method returns false, leaves iRow as the caller passed it, and
                // leaves iHeight as the sum of rows 1 to the end.
                if (i == SelectedRow)
                {
                    iHeight = iHeight + GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
                }
                else
                {
                    iHeight = iHeight + GetDefaultINodeHeight(Model.NodeIndex[i]);
                }
                if (iHeight >= rct.Height)
                {
                    iRow = i;
                    result = true;
                    break;
                }
            }
            return result;
        }

        #endregion

        #region 计算可视位置信息

        /// <summary>
        /// PageIndex = 0 时候用于设置默认高度
        /// PageIndex > 0 的时候不能用于设置默认高度
        /// </summary>
        /// <param name="rct"></param>
        /// <returns></returns>
        public bool CreateNodeDataStruct(Rectangle rct)
        {
            // Lays out without building views. It fills VisitableNodeList and
            // VisitableRectangleList so that entry k is row FirstRow + k with its rectangle, and
            // may move FirstRow. An empty model returns false with both lists left as they were.
            bool result = false;
            // 如果当前页中的记录项的数量为0直接返回-false,表示没有任何的ListItem需要绘制，也就是当前记录项为空
            if (Model.NodeIndex.Count <= 0) return result;

            // New lists are created rather than cleared, so a caller still holding the previous
            // lists keeps the previous layout.
            VisitableNodeList = new List<INode>();
            VisitableRectangleList = new List<Rectangle>();

            // 开始高度
            int btop = 0;
            // 记录高度
            int itotalHeight = 0;
            // 随后要绘制的Node总条数
            int iReCreateCount = 0;
            // 用于标记是否可以最后一条的记录，如果在添加前一项的时候，如果该项刚好显示完了，则不需要重新刷新
            bool IsToFinality = false;
            bool IsSelectedAbility = false;

            // Forward pass: rectangles are stacked from y = 0 at rct.Left with rct.Width. rct.Top
            // is not added, so y values are relative to the top of the area.
            for (int i = FirstRow; i < Model.NodeIndex.Count; i++)
            {
                iReCreateCount = i;
                btop = itotalHeight;
                int iirectangleheight = 0;

                #region 当分页控件的位置以及大小发生改变以后或者是经过了其他操作以后,该Node对象的高度是重新计算的

                // IsSelectedAbility ends up describing the last row the loop handled. After a
                // break, that is the row that crossed the bottom edge.
                if (i == SelectedRow)
                {
                    iirectangleheight = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
                    IsSelectedAbility = true;
                }
                else
                {
                    iirectangleheight = GetDefaultINodeHeight(Model.NodeIndex[i]);
                    IsSelectedAbility = false;
                }

                #endregion

                // 累计计算高度
                itotalHeight += iirectangleheight;
                Rectangle rectangle = new Rectangle(rct.Left, btop, rct.Width, iirectangleheight);
                VisitableRectangleList.Add(rectangle);
                VisitableNodeList.Add(Model.NodeIndex[i]);

                // 判断累计高度是否已经超过Node绘制高度,如果是,则表明可以创建以下高度
                if (itotalHeight > rct.Height)
                {
                    // IsToFinality is set only here, so it is true only when the last node is
                    // itself the row crossing the bottom. Running out of rows without overflow
                    // leaves it false.
                    IsToFinality = i == Model.NodeIndex.Count - 1;
                    // OffsetY becomes the part of the crossing row that is hidden below the area.
                    m_OffsetY = itotalHeight - rct.Height;
                    break;
                }
            }
            if (FirstRow == 0 && IsToFinality != false && itotalHeight < rct.Height)
            {
                result = true;
                IsAdjust = false;
                return result;
            }
            // 如果判断结果为true,但是最后一个标记设置为了false,表明需要重新绘制
            // 记录项已经不够一页了，所以不得不需要重新刷新 FirstRow 前一项或者几项内容
            if (IsToFinality == false && itotalHeight > rct.Height)// 从当前选中项开始往前累加,来确定当前选中项上方一共可以显示几项
            {
                // The page overflowed before the last node. If the row crossing the bottom is not
                // the selected one, the top-anchored layout stands and IsAdjust is cleared.
                if (!IsSelectedAbility)
                {
                    result = true;
                    IsAdjust = false;
                    return result;
                }
                // Here the selected row is cut off at the bottom. The page is rebuilt upward from
                // that row to FirstRow, each top at rct.Height minus the running total, so the
                // selected row ends on the bottom edge. Example, height 100, rows 0 and 1 at 38,
                // selected row 2 at 60: tops are 40, 2, then -36, so FirstRow stays 0, OffsetY =
                // 36 and IsAdjust is set.
                btop = 0;
                itotalHeight = 0;
                IsToFinality = false;
                List<INode> tempList = new List<INode>();
                List<Rectangle> tempRectangleList = new List<Rectangle>();
                for (int i = iReCreateCount; i >= FirstRow; i--)
                {
                    int iirectangleheight = 0;
                    if (i == SelectedRow)
                    {
                        iirectangleheight = GetDefaultSelectedINodeHeight(m_Control,Model.NodeIndex[i], rct.Width);
                        
                    }
                    else
                    {
                        iirectangleheight = GetDefaultINodeHeight(Model.NodeIndex[i]);
                        
                    }
                    itotalHeight += iirectangleheight;
                    btop = rct.Height - itotalHeight;
                    Rectangle rectangle = new Rectangle(rct.Left, btop, rct.Width, iirectangleheight);
                    // Inserting at index 0 keeps both lists in top-to-bottom order while the loop
                    // walks upward.
                    tempRectangleList.Insert(0, rectangle);
                    tempList.Insert(0, Model.NodeIndex[i]);
                    if (itotalHeight > rct.Height)// 这里不能用大于等于,如果当前项直接大于了整个View的高度
                    {

                        // FirstRow becomes the topmost row used. Because btop equals rct.Height
                        // minus the total, that row's top is exactly -OffsetY, the part hidden
                        // above the area.
                        FirstRow = i;
                        m_OffsetY = itotalHeight - rct.Height;
                        VisitableRectangleList = tempRectangleList;
                        VisitableNodeList = tempList;
                        result = true;
                        IsToFinality = i == 0;
                        IsAdjust = true;
                        return result;
                    }
                }
                if (IsToFinality && itotalHeight < rct.Height)
                {
                    System.Windows.Forms.MessageBox.Show("IsToFinality && iHeight < rct.Height");
                    return result;
                }
            }
            else if (IsToFinality == false && itotalHeight < rct.Height)//从FirstRow开始往后累计只能填充这么多
            {
                // The rows from FirstRow to the end fill less than the area. The page is rebuilt
                // bottom-anchored from the last node upward, and FirstRow moves back to the row
                // that crosses the top. Example: 5 rows of 38, height 100, FirstRow 3: tops are
                // 62, 24, -14 for rows 4, 3, 2, so FirstRow = 2 and OffsetY = 14.
                btop = 0;
                itotalHeight = 0;
                IsToFinality = false;
                List<INode> tempList = new List<INode>();
                List<Rectangle> tempRectangleList = new List<Rectangle>();
                // If all rows together stay within the height, this loop finishes without
                // replacing the lists. The forward layout, FirstRow and IsAdjust are then left as
                // they were, and the method returns false.
                for (int i = Model.NodeIndex.Count - 1; i >= 0; i--)
                {
                    int iirectangleheight = 0;
                    if (i == SelectedRow)
                    {
                        iirectangleheight = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
                       
                    }
                    else
                    {
                        iirectangleheight = GetDefaultINodeHeight(Model.NodeIndex[i]);
                        
                    }
                    itotalHeight += iirectangleheight;
                    btop = rct.Height - itotalHeight;
                    Rectangle rectangle = new Rectangle(rct.Left, btop, rct.Width, iirectangleheight);
                    tempRectangleList.Insert(0, rectangle);
                    tempList.Insert(0, Model.NodeIndex[i]);
                    if (itotalHeight > rct.Height)// 这里不能用大于等于,如果当前项直接大于了整个View的高度
                    {

                        FirstRow = i;
                        m_OffsetY = itotalHeight - rct.Height;
                        VisitableRectangleList = tempRectangleList;
                        VisitableNodeList = tempList;
                        result = true;
                        IsToFinality = i == 0;
                        IsAdjust = true;
                        return result;
                    }
                }
                if (IsToFinality && itotalHeight < rct.Height)
                {
                    System.Windows.Forms.MessageBox.Show("IsToFinality && iHeight < rct.Height");
                    return result;
                }
            }
            else // 正好一页
            {
                // In this branch the forward pass either filled the area exactly or crossed the
                // bottom on the last node. An exact fit keeps the top-anchored layout unchanged.
                if (IsToFinality == false && itotalHeight == rct.Height)
                {
                    result = true;
                    IsAdjust = false;
                    return result;
                }
                else if (IsToFinality == true && itotalHeight == rct.Height)
                {
                    result = true;
                    IsAdjust = false;
                    return result;
                }
                else if (IsToFinality == true && itotalHeight < rct.Height) // 去得到目前状态下的切实的FirstRow
                {
                    btop = 0;
                    itotalHeight = 0;
                    IsToFinality = false;
                    List<INode> tempList = new List<INode>();
                    List<Rectangle> tempRectangleList = new List<Rectangle>();
                    for (int i = Model.NodeIndex.Count - 1; i >= 0; i--)
                    {
                        int iirectangleheight = 0;
                        if (i == SelectedRow)
                        {
                            iirectangleheight = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
                            
                        }
                        else
                        {
                            iirectangleheight = GetDefaultINodeHeight(Model.NodeIndex[i]);
                            
                        }
                        itotalHeight += iirectangleheight;
                        btop = rct.Height - itotalHeight;
                        Rectangle rectangle = new Rectangle(rct.Left, btop, rct.Width, iirectangleheight);
                        tempRectangleList.Insert(0, rectangle);
                        tempList.Insert(0, Model.NodeIndex[i]);
                        if (itotalHeight > rct.Height)// 这里不能用大于等于,如果当前项直接大于了整个View的高度
                        {

                            FirstRow = i;
                            m_OffsetY = itotalHeight - rct.Height;
                            VisitableRectangleList = tempRectangleList;
                            VisitableNodeList = tempList;
                            result = true;
                            IsToFinality = i == 0;
                            IsAdjust = true;
                            return result;
                        }
                    }
                    if (IsToFinality && itotalHeight < rct.Height)
                    {
                        System.Windows.Forms.MessageBox.Show("IsToFinality && iHeight < rct.Height");
                        return result;
                    }
                }
                else if (IsToFinality == true && itotalHeight > rct.Height)// 肯定好的情况：Selected = Model.CallAbility.Count - 1,也就是当前只剩下一条记录，如果该记录被选中了，但是该条记录的高度远远大于了绘制的界面的高度
                {
                    // The last node crossed the bottom, so the page is rebuilt upward from the
                    // last node and that node ends flush with the bottom edge. Because the same
                    // rows already exceeded the height, FirstRow can only stay or move down.
                    btop = 0;
                    itotalHeight = 0;
                    IsToFinality = false;
                    List<INode> tempList = new List<INode>();
                    List<Rectangle> tempRectangleList = new List<Rectangle>();
                    for (int i = Model.NodeIndex.Count - 1; i >= 0; i--)
                    {
                        int iirectangleheight = 0;
                        if (i == SelectedRow)
                        {
                            iirectangleheight = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
                        }
                        else
                        {
                            iirectangleheight = GetDefaultINodeHeight(Model.NodeIndex[i]);
                        }
                        itotalHeight += iirectangleheight;
                        btop = rct.Height - itotalHeight;
                        Rectangle rectangle = new Rectangle(rct.Left, btop, rct.Width, iirectangleheight);
                        tempRectangleList.Insert(0, rectangle);
                        tempList.Insert(0, Model.NodeIndex[i]);
                        if (itotalHeight > rct.Height)// 这里不能用大于等于,如果当前项直接大于了整个View的高度
                        {

                            FirstRow = i;
                            m_OffsetY = itotalHeight - rct.Height;
                            VisitableRectangleList = tempRectangleList;
                            VisitableNodeList = tempList;
                            result = true;
                            IsToFinality = i == 0;
                            IsAdjust = true;
                            return result;
                        }
                    }
                    if (IsToFinality && itotalHeight < rct.Height)
                    {
                        System.Windows.Forms.MessageBox.Show("IsToFinality && iHeight < rct.Height");
                        return result;
                    }
                }
            }
            return result;
        }
        #endregion

        #region 从FirstRow开始正常计算View

        /// <summary>
        /// Builds views forward from FirstRow only. It fills ViewList and sets OffsetY on overflow,
        /// but never moves FirstRow or touches IsAdjust. Any exception, such as a null control when
        /// a person-group view is built, is swallowed: the method returns false and ViewList keeps
        /// the views made so far.
        /// </summary>
        public bool NormalCalculate(Rectangle rct, ref int overRow, ref bool isToFinality)
        {
            bool result = false;
            // 开始高度
            int btop = 0;
            // 记录高度
            int itotalHeight = 0;
            // 随后要绘制的Node总条数
            int iReCreateCount = 0;
            // 用于标记是否可以最后一条的记录
            bool IsToFinality = false;
            bool IsSelectedAbility = false;

            try
            {
                // ViewList is replaced before the loop, so even a call that fails part way
                // discards the previous views.
                ViewList = new List<IView>();

                for (int i = FirstRow; i < Model.NodeIndex.Count; i++)
                {
                    iReCreateCount = i;
                    btop = itotalHeight;
                    int iirectangleheight = 0;

                    if (i == SelectedRow)
                    {
                        iirectangleheight = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
                        IsSelectedAbility = true;
                    }
                    else
                    {
                        iirectangleheight = GetDefaultINodeHeight(Model.NodeIndex[i]);
                        IsSelectedAbility = false;
                    }

                    // 累计计算高度
                    itotalHeight += iirectangleheight;
                    Rectangle rectangle = new Rectangle(rct.Left, btop, rct.Width, iirectangleheight);

                    INode node = Model.NodeIndex[i];
                    IView view = null;
                    // The view type follows NodeType. Day groups get only the node and rectangle.
                    // The other two also get a Graphics from the control's handle and whether this
                    // row is the selected one.
                    switch (node.NodeType)
                    {
                        case NodeType.DayGroup:
                            view = new DayGroupView(node, rectangle);
                            break;
                        case NodeType.PersonGroup:
                            view = new PersonGroupView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                            break;
                        case NodeType.CommunicationItem:
                            view = new CommunicationItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                            break;
                    }
                    ViewList.Add(view);
                    // 判断累计高度是否已经超过Node绘制高度
                    if (itotalHeight > rct.Height)
                    {
                        IsToFinality = i == Model.NodeIndex.Count - 1;
                        m_OffsetY = itotalHeight - rct.Height;
                        break;
                    }
                }
                result = true;
            }
            catch
            {
            }
            return result;
        }

        #endregion

        #region 计算可视View信息

        /// <summary>
        /// Uses the same decision tree as the overload above but produces IView objects in
        /// ViewList. Extra early exits keep the page top-anchored when the selected row starts it.
        /// An empty model returns false before ViewList is replaced.
        /// </summary>
        public bool CreateNodeDataStruct(Rectangle rct, bool bLoadView)
        {
            bool result = false;
            // 如果当前页中的记录项的数量为0直接返回-false,表示没有任何的ListItem需要绘制
            if (Model.NodeIndex.Count <= 0) return result;

            ViewList = new List<IView>();

            // 开始高度
            int btop = 0;
            // 记录高度
            int itotalHeight = 0;
            // 随后要绘制的Node总条数
            int iReCreateCount = 0;
            // 用于标记是否可以最后一条的记录
            bool IsToFinality = false;
            bool IsSelectedAbility = false;

            for (int i = FirstRow; i < Model.NodeIndex.Count; i++)
            {
                iReCreateCount = i;
                btop = itotalHeight;
                int iirectangleheight = 0;

                if (i == SelectedRow)
                {
                    iirectangleheight = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
                    IsSelectedAbility = true;
                }
                else
                {
                    iirectangleheight = GetDefaultINodeHeight(Model.NodeIndex[i]);
                    IsSelectedAbility = false;
                }

                // 累计计算高度
                itotalHeight += iirectangleheight;
                Rectangle rectangle = new Rectangle(rct.Left, btop, rct.Width, iirectangleheight);

                INode node = Model.NodeIndex[i];
                IView view = null;
                switch (node.NodeType)
                {
                    case NodeType.DayGroup:
                        view = new DayGroupView(node, rectangle);
                        break;
                    case NodeType.PersonGroup:
                        view = new PersonGroupView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                        break;
                    case NodeType.CommunicationItem:
                        view = new CommunicationItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                        break;
                }
                ViewList.Add(view);

                // 判断累计高度是否已经超过Node绘制高度
                if (itotalHeight > rct.Height)
                {
                    IsToFinality = i == Model.NodeIndex.Count - 1;
                    m_OffsetY = itotalHeight - rct.Height;
                    break;
                }
            }
            if (FirstRow == 0 && IsToFinality && itotalHeight <= rct.Height)
            {
                result = true;
                IsAdjust = false;
                return result;
            }
            else if (FirstRow == 0 && IsToFinality && itotalHeight > rct.Height && SelectedRow == 0)
            {
                // All rows from 0 were laid out and the last one crosses the bottom. With the
                // first row selected, top anchoring already shows it fully, so nothing moves.
                result = true;
                IsAdjust = false;
                return result;
            }
            else if (FirstRow == 0 && IsToFinality && itotalHeight > rct.Height && SelectedRow == Model.NodeIndex.Count - 1)
            {
                // With the last row selected instead, ReverseCalculate lays the list out from the
                // bottom so that row is fully visible. Its result is returned as is.
                return ReverseCalculate(rct);
            }
            else if (FirstRow == SelectedRow && itotalHeight > rct.Height)
            {
                // Whenever the selected row opens the page and the page overflows, the
                // top-anchored layout is kept, even when the selected row alone is taller than the
                // area.
                result = true;
                IsAdjust = false;
                return result;
            }

            if (IsToFinality == false && itotalHeight > rct.Height)// 从当前选中项开始往前累加,来确定当前选中项上方一共可以显示几项
            {
                // From here the branches match the visit-list overload. A non-selected row
                // crossing the bottom keeps the layout, while a selected one triggers an upward
                // rebuild that ends with that row on the bottom edge.
                if (!IsSelectedAbility)
                {
                    result = true;
                    IsAdjust = false;
                    return result;
                }
                btop = 0;
                itotalHeight = 0;
                IsToFinality = false;
                List<IView> tempViewList = new List<IView>();
                for (int i = iReCreateCount; i >= FirstRow; i--)
                {
                    int iirectangleheight = 0;
                    if (i == SelectedRow)
                    {
                        iirectangleheight = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
                        // Each rebuilt view gets its own selected flag, so the flag is recomputed
                        // per row rather than reused from the forward pass.
                        IsSelectedAbility = true;
                    }
                    else
                    {
                        iirectangleheight = GetDefaultINodeHeight(Model.NodeIndex[i]);
                        IsSelectedAbility = false;
                    }
                    itotalHeight += iirectangleheight;
                    btop = rct.Height - itotalHeight;
                    Rectangle rectangle = new Rectangle(rct.Left, btop, rct.Width, iirectangleheight);

                    INode node = Model.NodeIndex[i];
                    IView view = null;
                    switch (node.NodeType)
                    {
                        case NodeType.DayGroup:
                            view = new DayGroupView(node, rectangle);
                            break;
                        case NodeType.PersonGroup:
                            view = new PersonGroupView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                            break;
                        case NodeType.CommunicationItem:
                            view = new CommunicationItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                            break;
                    }
                    // Views are inserted at index 0 so ViewList stays top-to-bottom. This keeps
                    // the FirstRow + i pairing that DrawNodes relies on once FirstRow is set
                    // below.
                    tempViewList.Insert(0, view);
                    if (itotalHeight > rct.Height)
                    {
                        FirstRow = i;
                        m_OffsetY = itotalHeight - rct.Height;
                        ViewList = tempViewList;
                        result = true;
                        IsToFinality = i == 0;
                        IsAdjust = true;
                        return result;
                    }
                }
                if (IsToFinality && itotalHeight < rct.Height)
                {
                    System.Windows.Forms.MessageBox.Show("IsToFinality && iHeight < rct.Height");
                    return result;
                }
            }
            else if (IsToFinality == false && itotalHeight < rct.Height)//从FirstRow开始往后累计只能填充这么多
            {
                btop = 0;
                itotalHeight = 0;
                IsToFinality = false;
                List<IView> tempViewList = new List<IView>();
                // Bottom-anchored rebuild over the whole list. As in the other overload, a list
                // shorter than the area leaves the forward ViewList in place and returns false.
                for (int i = Model.NodeIndex.Count - 1; i >= 0; i--)
                {
                    int iirectangleheight = 0;
                    if (i == SelectedRow)
                    {
                        iirectangleheight = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
                        IsSelectedAbility = true;
                    }
                    else
                    {
                        iirectangleheight = GetDefaultINodeHeight(Model.NodeIndex[i]);
                        IsSelectedAbility = false;
                    }
                    itotalHeight += iirectangleheight;
                    btop = rct.Height - itotalHeight;
                    Rectangle rectangle = new Rectangle(rct.Left, btop, rct.Width, iirectangleheight);

                    INode node = Model.NodeIndex[i];
                    IView view = null;
                    switch (node.NodeType)
                    {
                        case NodeType.DayGroup:
                            view = new DayGroupView(node, rectangle);
                            break;
                        case NodeType.PersonGroup:
                            view = new PersonGroupView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                            break;
                        case NodeType.CommunicationItem:
                            view = new CommunicationItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                            break;
                    }
                    tempViewList.Insert(0, view);
                    if (itotalHeight > rct.Height)
                    {
                        FirstRow = i;
                        m_OffsetY = itotalHeight - rct.Height;
                        ViewList = tempViewList;
                        result = true;
                        IsToFinality = i == 0;
                        IsAdjust = true;
                        return result;
                    }
                }
                if (IsToFinality && itotalHeight < rct.Height)
                {
                    System.Windows.Forms.MessageBox.Show("IsToFinality && iHeight < rct.Height");
                    return result;
                }
            }
            else // 正好一页
            {
                if (IsToFinality == false && itotalHeight == rct.Height)
                {
                    result = true;
                    IsAdjust = false;
                    return result;
                }
                if (IsToFinality == true && itotalHeight == rct.Height)
                {
                    result = true;
                    IsAdjust = false;
                    return result;
                }
                if (IsToFinality == true && itotalHeight < rct.Height) // 去得到目前状态下的切实的FirstRow
                {
                    btop = 0;
                    itotalHeight = 0;
                    IsToFinality = false;
                    List<IView> tempViewList = new List<IView>();
                    for (int i = Model.NodeIndex.Count - 1; i >= 0; i--)
                    {
                        int iirectangleheight = 0;
                        if (i == SelectedRow)
                        {
                            iirectangleheight = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
                            IsSelectedAbility = true;
                        }
                        else
                        {
                            iirectangleheight = GetDefaultINodeHeight(Model.NodeIndex[i]);
                            IsSelectedAbility = false;
                        }
                        itotalHeight += iirectangleheight;
                        btop = rct.Height - itotalHeight;
                        Rectangle rectangle = new Rectangle(rct.Left, btop, rct.Width, iirectangleheight);

                        INode node = Model.NodeIndex[i];
                        IView view = null;
                        switch (node.NodeType)
                        {
                            case NodeType.DayGroup:
                                view = new DayGroupView(node, rectangle);
                                break;
                            case NodeType.PersonGroup:
                                view = new PersonGroupView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                                break;
                            case NodeType.CommunicationItem:
                                view = new CommunicationItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                                break;
                        }
                        tempViewList.Insert(0, view);
                        if (itotalHeight > rct.Height)
                        {
                            FirstRow = i;
                            m_OffsetY = itotalHeight - rct.Height;
                            ViewList = tempViewList;
                            result = true;
                            IsToFinality = i == 0;
                            IsAdjust = true;
                            return result;
                        }
                    }
                    if (IsToFinality && itotalHeight < rct.Height)
                    {
                        System.Windows.Forms.MessageBox.Show("IsToFinality && iHeight < rct.Height");
                        return result;
                    }
                }
                else if (IsToFinality == true && itotalHeight > rct.Height)
                {
                    // Reached when the last node crosses the bottom and none of the early exits
                    // applied. The list is re-anchored so the last node ends on the bottom edge,
                    // with FirstRow set to the row crossing the top.
                    btop = 0;
                    itotalHeight = 0;
                    IsToFinality = false;
                    List<IView> tempViewList = new List<IView>();
                    for (int i = Model.NodeIndex.Count - 1; i >= 0; i--)
                    {
                        int iirectangleheight = 0;
                        if (i == SelectedRow)
                        {
                            iirectangleheight = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
                            IsSelectedAbility = true;
                        }
                        else
                        {
                            iirectangleheight = GetDefaultINodeHeight(Model.NodeIndex[i]);
                            IsSelectedAbility = false;
                        }
                        itotalHeight += iirectangleheight;
                        btop = rct.Height - itotalHeight;
                        Rectangle rectangle = new Rectangle(rct.Left, btop, rct.Width, iirectangleheight);

                        INode node = Model.NodeIndex[i];
                        IView view = null;
                        switch (node.NodeType)
                        {
                            case NodeType.DayGroup:
                                view = new DayGroupView(node, rectangle);
                                break;
                            case NodeType.PersonGroup:
                                view = new PersonGroupView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                                break;
                            case NodeType.CommunicationItem:
                                view = new CommunicationItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                                break;
                        }
                        tempViewList.Insert(0, view);
                        if (itotalHeight > rct.Height)
                        {
                            FirstRow = i;
                            m_OffsetY = itotalHeight - rct.Height;
                            ViewList = tempViewList;
                            result = true;
                            IsToFinality = i == 0;
                            IsAdjust = true;
                            return result;
                        }
                    }
                    if (IsToFinality && itotalHeight < rct.Height)
                    {
                        System.Windows.Forms.MessageBox.Show("IsToFinality && iHeight < rct.Height");
                        return result;
                    }
                }
            }
            return result;
        }

        #endregion

        #region 从Row的上方来开始计算能绘制N条数据

        /// <summary>
        /// 从Row的上方来开始计算能绘制N条数据
        /// 计算能绘制的记录数量
        /// </summary>
        /// <param name="pageLastRow">默认情况下可绘制的最后一行</param>
        /// <param name="rct">分页空间等所有显示的区域</param>
        /// <returns></returns>
        public int GetFirstRow(int pageLastRow, Rectangle rct)
        {
            // Walks upward from pageLastRow adding heights and returns the first row, counted from
            // the bottom, at which the sum strictly passes rct.Height; if it never does, it
            // returns 0. Example: 5 rows of 38, height 100, pageLastRow 4: 38, 76, then 114 at row
            // 2, so it returns 2. pageLastRow must be a valid index.
            int rctBottom = rct.Height; // 绘制区域所承载的总的高度
            int iTempHeight = 0; // 开始的绘制位置
            for (int i = pageLastRow; i >= 0; i--)
            {
                if (i == SelectedRow)
                {
                    iTempHeight += GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
                }
                else
                {
                    iTempHeight += GetDefaultINodeHeight(Model.NodeIndex[i]);
                }
                if (iTempHeight > rctBottom) return Math.Max(0, i);
            }

            return 0;
        }
        #endregion
    
        #region 反向计算

        /// <summary>
        /// 说明:反向计算不需要有任何的默认高度计算的重新更改操作,也不需要操作任何的反向计算集合,只需要计算iRow即FirstRow
        /// </summary>
        /// <param name="rct"></param>
        /// <returns></returns>
        private bool ReverseCalculate(Rectangle rct)
        {
            // Lays out the whole list anchored to the bottom. It walks from the last node upward,
            // building views with tops at rct.Height minus the running total, and stops at the row
            // crossing the top edge. On success it replaces ViewList, sets FirstRow, sets OffsetY
            // to the part hidden above, and sets IsAdjust. If the whole list fits, it returns
            // false and changes nothing.
            bool result = false;
            int itop = 0;
            int itotalHeight = 0;
            bool IsToFinality = false;
            bool IsSelectedAbility = false;

            List<IView> reverseView = new List<IView>();

            for (int i = Model.NodeIndex.Count - 1; i >= 0; i--)
            {
                int iirectangleheight = 0;
                if (i == SelectedRow)
                {
                    iirectangleheight = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
                    IsSelectedAbility = true;
                }
                else
                {
                    iirectangleheight = GetDefaultINodeHeight(Model.NodeIndex[i]);
                    IsSelectedAbility = false;
                }

                itotalHeight += iirectangleheight;
                itop = rct.Height - itotalHeight;
                Rectangle rectangle = new Rectangle(rct.Left, itop, rct.Width, iirectangleheight);

                INode node = Model.NodeIndex[i];
                IView view = null;
                switch (node.NodeType)
                {
                    case NodeType.DayGroup:
                        view = new DayGroupView(node, rectangle);
                        break;
                    case NodeType.PersonGroup:
                        view = new PersonGroupView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                        break;
                    case NodeType.CommunicationItem:
                        view = new CommunicationItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                        break;
                }
                // Inserting at index 0 keeps the collected views in top-to-bottom order.
                reverseView.Insert(0, view);

                IsToFinality = i == 0;
                if (itotalHeight > rct.Height)
                {
                    // FirstRow and OffsetY are written only when the height is exceeded, so a list
                    // that fits leaves both untouched.
                    FirstRow = i;
                    m_OffsetY = itotalHeight - rct.Height;
                    break;
                }
            }
            // This repeats the loop's exit condition, so it is true exactly when the loop broke at
            // a row crossing the top.
            if (itotalHeight > rct.Height)
            {
                ViewList = reverseView;
                result = true;
                IsAdjust = true;
                return result;
            }
            else return result;
        }
        #endregion

        #region 创建计算View的入口函数

        /// <summary>
        /// Forward-only counterpart for the visit lists. It stacks rows from FirstRow into
        /// VisitableNodeList and VisitableRectangleList until one crosses the bottom, never moves
        /// FirstRow, and returns true whenever the model has rows.
        /// </summary>
        public bool CreateNodeDataStructEx(Rectangle rct)
        {
            bool result = false;
            // 如果当前页中的记录项的数量为0直接返回-false,表示没有任何的ListItem需要绘制，也就是当前记录项为空
            if (Model.NodeIndex.Count <= 0) return result;

            VisitableNodeList = new List<INode>();
            VisitableRectangleList = new List<Rectangle>();

            // 开始高度
            int btop = 0;
            // 记录高度
            int itotalHeight = 0;
            // 随后要绘制的IAbility总条数
            int iReCreateCount = 0;
            // 用于标记是否可以最后一条的记录，如果在添加前一项的时候，如果该项刚好显示完了，则不需要重新刷新
            bool IsToFinality = false;

            for (int i = FirstRow; i < Model.NodeIndex.Count; i++)
            {
                iReCreateCount = i;
                btop = itotalHeight;
                int iirectangleheight = 0;

                #region 当分页控件的位置以及大小发生改变以后或者是经过了其他操作以后,该IAbility对象的高度是重新计算的

                if (i == SelectedRow)
                {
                    iirectangleheight = GetDefaultSelectedINodeHeight(m_Control,Model.NodeIndex[i], rct.Width);
                }
                else
                {
                    iirectangleheight = GetDefaultINodeHeight(Model.NodeIndex[i]);
                }

                #endregion

                // 累计计算高度
                itotalHeight += iirectangleheight;
                Rectangle rectangle = new Rectangle(rct.Left, btop, rct.Width, iirectangleheight);
                VisitableRectangleList.Add(rectangle);
                VisitableNodeList.Add(Model.NodeIndex[i]);

                // 判断累计高度是否已经超过IAbility绘制高度,如果是,则表明可以创建以下高度
                if (itotalHeight > rct.Height)
                {
                    IsToFinality = i == Model.NodeIndex.Count - 1;
                    m_OffsetY = itotalHeight - rct.Height;
                    break;
                }
            }
            // 刷新界面则肯定是正常状态下的执行的必然结果
            result = true;
            // Because FirstRow is never moved here, rows that leave empty space below the last
            // node are kept as laid out, and IsAdjust is always cleared.
            IsAdjust = false;
            return result;
        }
       
        #endregion

        #region 供添加操作或者是删除操作以后调用使用

        public bool CreateNodeDataStructNormal(Rectangle rct, bool bLoadView)
        {
            // Forward-only view build. Unlike NormalCalculate it also clears IsAdjust and returns
            // false for an empty model, and any exception inside is swallowed and gives false. A
            // FirstRow at or past the end gives an empty ViewList and still returns true.
            bool result = false;
            
            try
            {
                if (Model.NodeIndex.Count <= 0) return result;


                // ViewList is replaced only after the empty check, so an empty model keeps the
                // previous views.
                ViewList = new List<IView>();

                // 开始高度
                int btop = 0;
                // 记录高度
                int itotalHeight = 0;
                // 随后要绘制的IAbility总条数
                int iReCreateCount = 0;
                // 用于标记是否可以最后一条的记录，如果在添加前一项的时候，如果该项刚好显示完了，则不需要重新刷新
                bool IsToFinality = false;
                bool IsSelectedAbility = false;

                for (int i = FirstRow; i < Model.NodeIndex.Count; i++)
                {
                    iReCreateCount = i;
                    btop = itotalHeight;
                    int iirectangleheight = 0;

                    #region 当分页控件的位置以及大小发生改变以后或者是经过了其他操作以后,该IAbility对象的高度是重新计算的

                    if (i == SelectedRow)
                    {
                        iirectangleheight = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
                        IsSelectedAbility = true;
                    }
                    else
                    {
                        iirectangleheight = GetDefaultINodeHeight(Model.NodeIndex[i]);
                        IsSelectedAbility = false;
                    }

                    #endregion

                    // 累计计算高度
                    itotalHeight += iirectangleheight;
                    Rectangle rectangle = new Rectangle(rct.Left, btop, rct.Width, iirectangleheight);

                    INode node = Model.NodeIndex[i];
                    IView view = null;
                    switch (node.NodeType)
                    {
                        case NodeType.DayGroup:
                            view = new DayGroupView(node, rectangle);
                            break;
                        case NodeType.PersonGroup:
                            view = new PersonGroupView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                            break;
                        case NodeType.CommunicationItem:
                            view = new CommunicationItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                            break;
                    }
                    ViewList.Add(view);
                    // 判断累计高度是否已经超过IAbility绘制高度,如果是,则表明可以创建以下高度
                    if (itotalHeight > rct.Height)
                    {
                        IsToFinality = i == Model.NodeIndex.Count - 1;
                        m_OffsetY = itotalHeight - rct.Height;
                        break;
                    }
                }

                // 刷新界面则肯定是正常状态下的执行的必然结果
                result = true;
                IsAdjust = false;
                return result;
            }
            catch
            {
            }
            return result;
        }
        #endregion

        #region 供当scroll调用

        public bool CreateNodeDataStructScroll(Rectangle rct, bool bLoadView)
        {
            // Builds views forward from FirstRow. It then corrects the page when FirstRow has been
            // moved so far down that empty space would show below the last node.
            bool result = false;
            
            try
            {
                if (Model.NodeIndex.Count <= 0) return result;


                ViewList = new List<IView>();

                // 开始高度
                int btop = 0;
                // 记录高度
                int itotalHeight = 0;
                // 随后要绘制的IAbility总条数
                int iReCreateCount = 0;
                // 用于标记是否可以最后一条的记录，如果在添加前一项的时候，如果该项刚好显示完了，则不需要重新刷新
                bool IsToFinality = false;
                bool IsSelectedAbility = false;

                for (int i = FirstRow; i < Model.NodeIndex.Count; i++)
                {
                    iReCreateCount = i;
                    btop = itotalHeight;
                    int iirectangleheight = 0;

                    #region 当分页控件的位置以及大小发生改变以后或者是经过了其他操作以后,该IAbility对象的高度是重新计算的

                    if (i == SelectedRow)
                    {
                        iirectangleheight = GetDefaultSelectedINodeHeight(m_Control,Model.NodeIndex[i], rct.Width);
                        IsSelectedAbility = true;
                    }
                    else
                    {
                        iirectangleheight = GetDefaultINodeHeight(Model.NodeIndex[i]);
                        IsSelectedAbility = false;
                    }

                    #endregion

                    // 累计计算高度
                    itotalHeight += iirectangleheight;
                    Rectangle rectangle = new Rectangle(rct.Left, btop, rct.Width, iirectangleheight);

                    INode node = Model.NodeIndex[i];
                    IView view = null;
                    switch (node.NodeType)
                    {
                        case NodeType.DayGroup:
                            view = new DayGroupView(node, rectangle);
                            break;
                        case NodeType.PersonGroup:
                            view = new PersonGroupView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                            break;
                        case NodeType.CommunicationItem:
                            view = new CommunicationItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                            break;
                    }
                    ViewList.Add(view);
                    // 判断累计高度是否已经超过IAbility绘制高度,如果是,则表明可以创建以下高度
                    if (itotalHeight > rct.Height)
                    {
                        IsToFinality = i == Model.NodeIndex.Count - 1;
                        m_OffsetY = itotalHeight - rct.Height;
                        break;
                    }
                }
                // The page overflows and is normally kept as it is. Only when the last node is the
                // crossing row and bLoadView is true is the list re-laid from the bottom by
                // ReverseCalculate, whose own return value is not checked.
                if (itotalHeight > rct.Height)
                {
                    result = true;

                    if (IsToFinality && bLoadView)//当所有的IAbility计算完毕以后(关键)// 当操作到了最后一页的时候,当该页不能填充满整个界面的时候,需要重新刷新页面
                    {
                        ReverseCalculate(rct);
                        // IsAdjust is set even if ReverseCalculate returned false and left
                        // ViewList and FirstRow as the forward pass built them.
                        IsAdjust = true;
                    }
                    else
                    {
                        IsAdjust = false;
                    }
                    return result;
                }
                else if (itotalHeight < rct.Height)
                {
                    // The rows from FirstRow to the end leave space below. GetFirstRow finds the
                    // row from which the tail first exceeds the height, or 0 when the whole list
                    // is shorter. Example: 5 rows of 38, height 100, FirstRow 4 gives 2, so rows
                    // 2, 3, 4 are rebuilt at tops 0, 38, 76 with OffsetY = 14, row 4 cut off at
                    // the bottom.
                    int iRow = GetFirstRow(Model.NodeIndex.Count - 1, rct);
                    // 如果不相同的话则重新计算Row的位置
                    if (iRow != FirstRow)
                    {
                        // The views are rebuilt from iRow into a fresh ViewList and FirstRow is
                        // set to iRow, since DrawNodes takes row FirstRow + i for ViewList[i].
                        ViewList = new List<IView>();
                        itotalHeight = 0;
                        FirstRow = iRow;
                        for (int i = iRow; i < Model.NodeIndex.Count; i++)
                        {
                            iReCreateCount = i;
                            btop = itotalHeight;
                            int iirectangleheight = 0;

                            #region 当分页控件的位置以及大小发生改变以后或者是经过了其他操作以后,该IAbility对象的高度是重新计算的

                            if (i == SelectedRow)
                            {
                                iirectangleheight = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
                                IsSelectedAbility = true;
                            }
                            else
                            {
                                iirectangleheight = GetDefaultINodeHeight(Model.NodeIndex[i]);
                                IsSelectedAbility = false;
                            }

                            #endregion

                            // 累计计算高度
                            itotalHeight += iirectangleheight;
                            Rectangle rectangle = new Rectangle(rct.Left, btop, rct.Width, iirectangleheight);

                            INode node = Model.NodeIndex[i];
                            IView view = null;
                            switch (node.NodeType)
                            {
                                case NodeType.DayGroup:
                                    view = new DayGroupView(node, rectangle);
                                    break;
                                case NodeType.PersonGroup:
                                    view = new PersonGroupView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                                    break;
                                case NodeType.CommunicationItem:
                                    view = new CommunicationItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                                    break;
                            }
                            ViewList.Add(view);
                            // 判断累计高度是否已经超过IAbility绘制高度,如果是,则表明可以创建以下高度
                            IsToFinality = i == Model.NodeIndex.Count - 1;
                            // This rebuild stops at >= rather than >, so a tail that fills the
                            // area exactly ends there with OffsetY 0.
                            if (itotalHeight >= rct.Height)
                            {
                                m_OffsetY = itotalHeight - rct.Height;
                                break;
                            }
                        }
                    }
                    // When iRow already equals FirstRow nothing is rebuilt, and OffsetY keeps
                    // whatever an earlier pass left in it.
                    result = true;
                    IsAdjust = false;
                    return result;
                }
                else if (itotalHeight == rct.Height)
                {
                    // An exact fit keeps the forward layout as it is.
                    result = true;
                    IsAdjust = false;
                    return result;
                }
            }
            catch
            {
            }
            // Reached only after an exception inside the try, in which case ViewList holds
            // whatever was built before it.
            return result;
        }
        #endregion

        #region 在resize的时候调用

        public bool CreateNodeDataStructResize(Rectangle rct, bool bLoadView)
        {
            // Forward build that stops at >= rather than >, so an exact fit counts as full.
            // IsToFinality is updated on every row, so here it means the loop reached the last
            // node, whether or not that node overflowed.
            bool result = false;
            if (Model.NodeIndex.Count <= 0) return result;


            ViewList = new List<IView>();

            // 开始高度
            int btop = 0;
            // 记录高度
            int itotalHeight = 0;
            // 用于标记是否可以最后一条的记录，如果在添加前一项的时候，如果该项刚好显示完了，则不需要重新刷新
            bool IsToFinality = false;
            bool IsSelectedAbility = false;

            for (int i = FirstRow; i < Model.NodeIndex.Count; i++)
            {
                btop = itotalHeight;
                int iirectangleheight = 0;

                #region 当分页控件的位置以及大小发生改变以后或者是经过了其他操作以后,该IAbility对象的高度是重新计算的

                if (i == SelectedRow)
                {
                    iirectangleheight = GetDefaultSelectedINodeHeight(m_Control,Model.NodeIndex[i], rct.Width);
                    IsSelectedAbility = true;
                }
                else
                {
                    iirectangleheight = GetDefaultINodeHeight(Model.NodeIndex[i]);
                    IsSelectedAbility = false;
                }

                #endregion

                // 累计计算高度
                itotalHeight += iirectangleheight;
                Rectangle rectangle = new Rectangle(rct.Left, btop, rct.Width, iirectangleheight);

                INode node = Model.NodeIndex[i];
                IView view = null;
                switch (node.NodeType)
                {
                    case NodeType.DayGroup:
                        view = new DayGroupView(node, rectangle);
                        break;
                    case NodeType.PersonGroup:
                        view = new PersonGroupView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                        break;
                    case NodeType.CommunicationItem:
                        view = new CommunicationItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                        break;
                }
                ViewList.Add(view);
                // 判断累计高度是否已经超过IAbility绘制高度,如果是,则表明可以创建以下高度
                IsToFinality = i == Model.NodeIndex.Count - 1;
                if (itotalHeight >= rct.Height)
                {
                    m_OffsetY = itotalHeight - rct.Height;
                    break;
                }
            }
            if (itotalHeight >= rct.Height) // 当该页的数据大于了风火轮控件绘制区域的高度的时候,需要重新绘制一下数据了
            {
                // The area is filled, so the layout is kept and FirstRow is unchanged.
                result = true;
                IsAdjust = false;
                return result;
            }
            else if (itotalHeight < rct.Height && FirstRow == 0 && IsToFinality)// 当操作到了最后一页的时候,当该页能填充满整个界面的时候只需要重新设置 offsetY 即可
            {
                // Every node from row 0 fits with space left below, so there is nothing to move.
                result = true;
                IsAdjust = false;
                return result;
            }
            else if (itotalHeight < rct.Height && FirstRow != 0 && IsToFinality)// 当操作到了最后一页的时候,当该页不能填充满整个界面的时候,需要重新刷新页面
            {
                // The page starts below row 0 and its tail leaves empty space, for example after
                // the area grew taller. FirstRow is pulled back with GetFirstRow and the views are
                // rebuilt forward, the same steps as in the scroll case.
                int iRow = GetFirstRow(Model.NodeIndex.Count - 1, rct);
                // 如果不相同的话则重新计算Row的位置
                if (iRow != FirstRow)
                {
                    // As in the scroll case, the views are rebuilt from iRow into a fresh list
                    // and FirstRow is set to iRow.
                    ViewList = new List<IView>();
                    itotalHeight = 0;
                    FirstRow = iRow;
                    for (int i = iRow; i < Model.NodeIndex.Count; i++)
                    {
                        btop = itotalHeight;
                        int iirectangleheight = 0;

                        #region 当分页控件的位置以及大小发生改变以后或者是经过了其他操作以后,该IAbility对象的高度是重新计算的

                        if (i == SelectedRow)
                        {
                            iirectangleheight = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
                            IsSelectedAbility = true;
                        }
                        else
                        {
                            iirectangleheight = GetDefaultINodeHeight(Model.NodeIndex[i]);
                            IsSelectedAbility = false;
                        }

                        #endregion

                        // 累计计算高度
                        itotalHeight += iirectangleheight;
                        Rectangle rectangle = new Rectangle(rct.Left, btop, rct.Width, iirectangleheight);

                        INode node = Model.NodeIndex[i];
                        IView view = null;
                        switch (node.NodeType)
                        {
                            case NodeType.DayGroup:
                                view = new DayGroupView(node, rectangle);
                                break;
                            case NodeType.PersonGroup:
                                view = new PersonGroupView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                                break;
                            case NodeType.CommunicationItem:
                                view = new CommunicationItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, IsSelectedAbility);
                                break;
                        }
                        ViewList.Add(view);
                        // 判断累计高度是否已经超过IAbility绘制高度,如果是,则表明可以创建以下高度
                        IsToFinality = i == Model.NodeIndex.Count - 1;
                        if (itotalHeight >= rct.Height)
                        {
                            m_OffsetY = itotalHeight - rct.Height;
                            break;
                        }
                    }
                }
                result = true;
                IsAdjust = false;
                return result;
            }
            else
            {
                // Reached only when the forward loop never ran, which means FirstRow is at or past
                // the end of the list. ViewList stays empty, a message goes to the console, and
                // true is still returned.
                System.Console.WriteLine("进入了奇怪的逻辑判断中-----if (iHeight < rct.Height && FirstRow != 0 && !IsToFinality)");
                result = true;
                IsAdjust = false;
                return result;
            }
        }
        #endregion

        #region 判断总的高度是否能填满ClientRectangle的区域

        /// <summary>
        /// 作用:判断总的高度是否能填满ClientRectangle的区域
        /// </summary>
        /// <returns></returns>
        public bool IsMoreThanRectangleHeight()
        {
            // Sums the heights of the views already in ViewList, not the model, and compares
            // against RectangleBound rather than a passed rectangle. Returns true once the sum
            // reaches it (>=); an empty ViewList gives false.
            bool result = false;
            int itotalHeight = 0;
            for (int i = 0; i < ViewList.Count; i++)
            {
                itotalHeight += ViewList[i].RectangleBound.Height;
                if (itotalHeight >= RectangleBound.Height)
                {
                    result = true;
                    break;
                }
            }
            return result;
        }
        #endregion
     
        #endregion

        #endregion

        #region Control绘制方法

        // Control绘制方法
        public void DrawNodes(PaintEventArgs e, MouseEventArgs mea)
        {
            // Paints ViewList in order, treating entry i as row FirstRow + i. This matches the
            // layout passes because backward passes insert at index 0 and set FirstRow to their
            // topmost row.
            bool IsMouseMove = false;
            // 绘制过程中View的高度会被重绘
            for (int i = 0; i < ViewList.Count; i++)
            {
                int iActualRow = FirstRow + i;

                IsMouseMove = false;
                // Hover is decided by each view's own MouseMoveDetece with the current mouse
                // arguments, not by HoverRow or PreHoverRow.
                if (ViewList[i].MouseMoveDetece(mea))// 如果按下鼠标左键的时候该项真出于hover状态的话,应该直接绘制hover状态而不是绘制normal状态
                {
                    IsMouseMove = true;
                }
                // There are four outcomes: selected and hovered, selected, hovered, or normal.
                // Selection is matched by row index against SelectedRow, not by the flag the view
                // was built with.
                if (iActualRow == SelectedRow) // 有几率出现有鼠标Hover的状态下恰好点击了该项而导致的鼠标即处于Hover状态又处于Selected的状态
                {
                    if (IsMouseMove)
                    {
                        ViewList[i].DrawSelectedAndHover(e.Graphics);
                    }
                    else
                    {
                        ViewList[i].DrawSelected(e.Graphics);
                    }
                }
                else
                {
                    if (IsMouseMove)
                    {
                        ViewList[i].DrawHover(e.Graphics);
                    }
                    else
                    {
                        ViewList[i].DrawNormal(e.Graphics);
                    }
                }
            }
        }

        #endregion

        #region 控件成员方法

        // 当项被选中以后触发该事件
        public event NodeSelectedValueChanged NodeSelectedIndexChangled;

        // 当项被选中以后的值发生了改变以后触发该事件
        public event NodeSelectedValueChanged NodeSelectedValueChangled;

        // 触发事件
        public void OnNodeSelectedIndexChange(object sender, EventArgs e)
        {
            // Raises the event with the caller's EventArgs; sender is not passed on. Calling this
            // directly fires the event without changing SelectedRow or OldSelectedRow.
            if (NodeSelectedIndexChangled != null)
            {
                NodeSelectedIndexChangled(e);
            }
        }

        public void OnNodeSelectedValueChange(object sender, EventArgs e)
        {
            // Same as OnNodeSelectedIndexChange, but for the value-changed event; this too leaves
            // the selection indexes untouched.
            if (NodeSelectedValueChangled != null)
            {
                NodeSelectedValueChangled(e);
            }
        }
        #endregion

        #region 默认常量
        /// <summary>
        /// Holds only static members, so every ListModel in the process shares these values.
        /// Changing one, such as IsShowBoundType, changes the measurements of all lists at once.
        /// </summary>
        public struct Default
        {
            #region 主体类调用方法

            public static void Dispose()
            {
                // Disposes the five shared fonts. They are static and are not recreated here, so
                // measuring code in this class that reads FontName or FontDescription afterwards
                // gets disposed objects.
                FontName.Dispose();
                FontChildsCount.Dispose();
                FontDescription.Dispose();
                FontTimeContent.Dispose();
                FontTimeSpanContent.Dispose();
            }

            #endregion

            #region 数据项高度计算辅助方法

            public static int NoDescriptionWidthCommunicationItem()
            {
                // Fixed horizontal space of a communication item without the type box: 30 + 12 + 4
                // + 4 + 119 = 169 with the defaults. Unlike NoDescriptionWidth it ignores
                // IsShowBoundType.
                int result = LeftMarginCommunicationItem + SizeSign.Width + VDivideMargin + RightMargin + SizeTimeSpanContent.Width;
                return result;
            }

            public static int NoDescriptionWidth(INode node)
            {
                // Returns the width used by everything in a row except the description; the
                // selected-height methods subtract it from the row width to get the description's
                // wrap width. Day groups return their full bound width, 400 by default.
                int result = 0;
                switch (node.NodeType)
                {
                    case NodeType.DayGroup:
                        return SizeBoundDayGroup.Width;
                    case NodeType.PersonGroup:
                        result = LeftMarginPersonGroup;
                        break;
                    case NodeType.CommunicationItem:
                        result = LeftMarginCommunicationItem;
                        // With the type box shown, a communication item reserves 24 more pixels:
                        // 169 + 24 = 193.
                        if (IsShowBoundType) result += SizeBoundType.Width;
                        break;
                }
                // Shared tail for the two text types and any unlisted type: sign 12, gap 4, right
                // margin 4 and time span 119, which is 139. A person group adds its 8-pixel left
                // margin for a total of 147.
                result += SizeSign.Width + VDivideMargin + RightMargin + SizeTimeSpanContent.Width;
                return result;
            }

            public static int NoDescriptionWidth(NodeType nodeType)
            {
                // Same arithmetic as the INode overload, but it takes the NodeType directly, so
                // the two have to be kept in step when a margin or type is added.
                int result = 0;
                switch (nodeType)
                {
                    case NodeType.DayGroup:
                        return SizeBoundDayGroup.Width;
                    case NodeType.PersonGroup:
                        result = LeftMarginPersonGroup;
                        break;
                    case NodeType.CommunicationItem:
                        result = LeftMarginCommunicationItem;
                        if (IsShowBoundType) result += SizeBoundType.Width;
                        break;
                }
                result += SizeSign.Width + VDivideMargin + RightMargin + SizeTimeSpanContent.Width;
                return result;
            }

            #endregion

            #region IAbility文本信息说明常量

            public static String NONAME = "未知姓名";
            public static String NOLINKMANID = "NO";
            /// <summary>
            /// Top margin, bottom margin and the horizontal divide margin sum to 12, the fixed part
            /// of every measured selected-row height.
            /// </summary>
            public static int TopMargin = 4;
            public static int BottomMargin = 4;
            public static int LeftMarginDayGroup = 4;
            public static int LeftMarginPersonGroup = 8;
            public static int LeftMarginCommunicationItem = 30;
            public static int RightMargin = 4;
            public static int HDivideMargin = 4;
            public static int VDivideMargin = 4;
            public static int ArcDia = 10;
            
            public static float Angle = 90.0F;

            /// <summary>
            /// The heights 21, 38 and 38 are the unselected row heights. 38 equals 12 fixed plus
            /// name 14 plus description 12, so a selected row with empty text keeps its normal
            /// height. The 400 width is the day group's no-description width.
            /// </summary>
            public static Size SizeBoundDayGroup = new Size(400, 21);
            public static Size SizeBoundPersonGroup = new Size(400, 38);
            public static Size SizeBoundCommunicationItem = new Size(400, 38);

            public static Size SizeSign = new Size(12, 12);
            public static Size SizeInnerSign = new Size(9, 9);
            public static Size SizeBoundType = new Size(24, 24);// BoundType加上外边框			
            
            /// <summary>
            /// The SizeName and SizeDescription heights are used instead of measuring when the name
            /// or description is empty, and the name height is always used by the control-based
            /// measurement.
            /// </summary>
            public static Size SizeName = new Size(134, 14);
            public static Size SizeChildsCount = new Size(134, 14);
            public static Size SizeDescription = new Size(215, 12);
            public static Size SizeTimeContent = new Size(143, 12);
            /// <summary>
            /// SizeTimeSpanContent.Width, 119, is part of every NoDescriptionWidth result for
            /// non-day-group rows.
            /// </summary>
            public static Size SizeTimeSpanContent = new Size(119, 12);

            /// <summary>
            /// FontName and FontDescription are the fonts the selected-height methods measure text
            /// with. All five fonts here are released by Dispose.
            /// </summary>
            public static Font FontName = new Font("宋体", 10);
            public static Font FontChildsCount = new Font("宋体", 10);
            public static Font FontDescription = new Font("宋体", 9);
            public static Font FontTimeContent = new Font("宋体", 9);
            public static Font FontTimeSpanContent = new Font("宋体", 9);

            public static Color ColorBackGroup = Color.White;
            public static Color ColorName = Color.Black;
            public static Color ColorChildsCount = Color.Blue;
            public static Color ColorTimeContent = Color.Black;
            public static Color ColorDescription = Color.Black;
            public static Color ColorTimeSpanContent = Color.Black;

            public static Color ColorBottomBorder = SystemColors.Control;
            public static Color ColorNormal = Color.White;
            /// <summary>
            /// ColorHover, ColorSelectedEnd and ColorSelectedAndHover share the same ARGB value.
            /// </summary>
            public static Color ColorHover = Color.FromArgb(255, 214, 240, 253);
            public static Color ColorSelectedBegin = Color.FromArgb(255, 166, 175, 201);
            public static Color ColorSelectedEnd = Color.FromArgb(255, 214, 240, 253);
            public static Color ColorOutsideBorder = Color.FromArgb(255, 154, 223, 254);
            public static Color ColorInsideBorder = Color.FromArgb(255, 232, 246, 254);
            public static Color ColorSelectedAndHover = Color.FromArgb(255, 214, 240, 253);

            public static Color ColorDisable = SystemColors.Control;
            public static Color ColorNoAnswer = Color.Red;

            /// <summary>
            /// IsShowBoundType widens the reserved space for communication items by
            /// SizeBoundType.Width in both NoDescriptionWidth overloads, but not in
            /// NoDescriptionWidthCommunicationItem.
            /// </summary>
            public static bool IsShowBoundType = false;
            public static bool IsShowNoAnswerEffect = false;

            public static bool IsDayGroupExpend = true;
            public static bool IsPersonGroupExpend = true;
            public static bool IsNewRule = true;
            #endregion
        }
        #endregion
    }
}
