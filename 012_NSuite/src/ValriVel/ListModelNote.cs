/*
 * Lays out and paints a vertically scrolling list of note-book rows and note rows held in
 * Model.NodeIndex. Row heights come from the nested Default settings. Note-type rows and
 * unselected rows use fixed heights, while the selected note row is measured from its content text
 * at the current width. Each layout method stacks rows downward from FirstRow until their summed
 * height passes the display rectangle, and several then walk backward from a later row to pick a
 * new FirstRow and OffsetY so the selected or last row ends on the bottom edge. The placed rows go
 * either into the parallel VisitableNodeList and VisitableRectangleList or into ViewList, which
 * DrawNodes paints by pairing ViewList[i] with row FirstRow + i, so a layout call has to run
 * before painting.
 */
namespace ValriVel
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
	using NSuite;

	/// <summary>
	/// Keeps the scroll position, the selection and hover indexes, and the last computed layout for
	/// the list. Its layout methods both read and rewrite FirstRow, OffsetY and IsAdjust, so
	/// callers should read those after a layout call rather than before it.
	/// </summary>
	public class ListModelNote
	{
		/// <summary>
		/// Static sizes, margins, fonts and colors shared by every list instance. The layout
		/// methods read these values on each call, so changing a field here changes the row heights
		/// every instance computes from then on.
		/// </summary>
		public struct Default
		{
			// 字体名称
			public const string FONTNAME = "宋体";

			/// <summary>
			/// Releases all six static fonts. The fields still refer to the released objects
			/// afterwards, so this belongs at the point where no list will measure or draw again;
			/// GetDefaultSelectedINodeHeight measures with FontContent.
			/// </summary>
			public static void Dispose()
			{
				FontHeard.Dispose();
				FontTypeName.Dispose();
				FontTitle.Dispose();
				FontContent.Dispose();
				FontTimeCreate.Dispose();
				FontTypeSelect.Dispose();
			}

			// 笔记条目中除内容外其余部分所占的宽度
			public static int NoContentWidthItem()
			{
				// Sum of the fixed parts of an item row: with the values below it is 37 + 4 + 140
				// + 2 = 183 pixels, so a 400-pixel row leaves 217 for the content.
				int width = LeftMarginItemContent + RightMargin + SizeTimeCreate.Width + SizeTypeSelect.Width;
				return width;
			}

			// 取不到联系人情形下的显示名字
			public static string NONAME = "未知姓名";
			// 上边距
			public static int TopMargin = 4;
			// 下边距
			public static int BottomMargin = 4;

			// 左对齐时的左边距
			public static int LeftMarginType = 4;
			/// <summary>
			/// The title margin of 4 is what GetDefaultSelectedINodeHeight subtracts from the
			/// width, while the content margin of 37 is used only by NoContentWidthItem.
			/// </summary>
			public static int LeftMarginItemTitle = 4;
			public static int LeftMarginItemContent = 37;
		
			// 右对齐时的右边距
			public static int RightMargin = 4;

			// 横向分割线左右边距之和
			public static int HDivideMargin = 4;
			// 横向分割线上下边距之和
			public static int VDivideMargin = 4;

			// 选中项的高亮圆角Arc的直径
			public static int ArcDia = 10;
			// 选中项的高亮填充的角度，90表示'\'右下方向，-135表示'/'右下方向
			public static float Angle = 90.0F;

			// 整个ListModel去除滚动条后的可显示区域的大小
			public static Size SizeBoundDefault = new Size(400, 26);

			/// <summary>
			/// The four header column widths add up to the header width: 20 + 180 + 100 + 100 =
			/// 400.
			/// </summary>
			public static Size SizeBoundHeader = new Size(400, 26);
			public static Size SizeBoundHeaderICO = new Size(20, 26);
			public static Size SizeBoundHeaderContent = new Size(180, 26);
			public static Size SizeBoundHeaderCreateTime = new Size(100, 26);
			public static Size SizeBoundHeaderTypeSelect = new Size(100, 26);

			// 笔记簿的高度
			public static Size SizeBoundNoteType = new Size(400, 38);
			// 笔记条目的高度
			public static Size SizeBoundNoteItem = new Size(400, 28);

			// 折叠指示区（+-的图标）的默认显示大小
			public static Size SizeSign = new Size(11, 11);
			// 折叠指示区（+-的图标）内部实际图形的显示大小
			public static Size SizeInnerSign = new Size(9, 9);
			// 笔记簿图片的默认显示大小
			public static Size SizeImageType = new Size(14, 14);
			// 笔记簿名称的默认显示大小
			public static Size SizeTypeName = new Size(120, 14);

			// 笔记条目的默认显示大小

			// 条目类型图片的默认显示大小
			public static Size SizeImageNote = new Size(14, 14);
			// 条目的标题的默认显示大小
			public static Size SizeTitle = new Size(120, 14);
			// 条目内容的默认显示大小
			public static Size SizeContent = new Size(200, 14);

			// 条目的时间的默认显示大小
			public static Size SizeTimeCreate = new Size(140, 14);
			// 条目的用户类型（自己的笔记还是共享的笔记）的默认显示大小
			public static Size SizeTypeSelect = new Size(2, 14);

			// 笔记簿名称的字体
			public static Font FontHeard = new Font(FONTNAME, 9.5f);
			public static Font FontTypeName = new Font(FONTNAME, 9.5f);
		
			// 笔记条目标题的字体
			public static Font FontTitle = new Font(FONTNAME, 9.5f);
			// 笔记条目内容的字体
			public static Font FontContent = new Font(FONTNAME, 9.5f);
			// 笔记条目时间的字体
			public static Font FontTimeCreate = new Font(FONTNAME, 9.5f);
			// 笔记条目的用户类型（自己的笔记还是共享的笔记）的字体
			public static Font FontTypeSelect = new Font(FONTNAME, 9.5f);

			// 整个ListModel的背景色
			public static Color ColorBackGroup = Color.White;
			// 笔记簿的显示文本的颜色
			public static Color ColorTypeName = Color.FromArgb(55, 100, 160);
			// 笔记条目的标题的显示文本的颜色
			public static Color ColorTitle = Color.Black;
			// 笔记条目的内容的显示文本的颜色
			public static Color ColorContent = Color.Black;
			// 笔记条目的时间的显示文本的颜色
			public static Color ColorTimeCreate = Color.Black;
			// 笔记条目的用户类型（自己的笔记还是共享的笔记）的显示文本的颜色
			public static Color ColorTypeSelect = Color.Black;
			// 适用于任何单个条目处于普通状态（既不是选中状态也不是鼠标放在上面的高亮状态）下的背景色
			public static Color ColorNormal = Color.White;
			// 适用于任何单个条目处于鼠标放在上面的高亮状态下的背景色
			public static Color ColorHover = Color.FromArgb(255, 214, 240, 253);
			// 选中条目的背景色的填充圆角渐变开始色（'/'线的上顶点）
			public static Color ColorSelectedBegin = Color.FromArgb(255, 166, 175, 201);
			// 选中条目的背景色的填充圆角渐变结束色（'/'线的下顶点）
			public static Color ColorSelectedEnd = Color.FromArgb(255, 166, 175, 201);
			// 选中条目的背景色的填充圆角的外边框色
			public static Color ColorOutsideBorder = Color.FromArgb(255, 154, 223, 254);
			// 选中条目的背景色的填充圆角的内边框色
			public static Color ColorInsideBorder = Color.FromArgb(255, 232, 246, 254);
			// 笔记条目虽然已被选中且鼠标也移到了该条目的显示区上，但需要框出条目显示区的实际范围
			public static Color ColorSelectedAndHover = Color.FromArgb(255, 214, 240, 253);
			// 当控件不可用时（Enbalbe属性设置为False），就会显示成Disable状态
			public static Color ColorDisable = SystemColors.Control;
			// 查看未回复问题的列表中的"未回复"3个字显示为红色
			public static Color ColorNoAnswer = Color.Red;

			// 笔记簿区域上边框的颜色
			public static Color ColorBottomBorderType = Color.FromArgb(111, 157, 217);
			// 笔记条目区域上边框的颜色
			public static Color ColorBottomBorderItem = Color.FromArgb(227, 239, 255);
		}

		// ListModel的底层数据结构，存被选中的索引值，存其他在客服客户端中的可以用于定位的索引值

		private Control m_Control = null;
		/// <summary>
		/// The control whose window handle supplies the Graphics used to measure the selected row's
		/// text and to build NoteItemView instances. The layout methods call m_Control.Handle, so
		/// this has to be set, here or through the last constructor, before any of them reach the
		/// selected row or a note row.
		/// </summary>
		public Control Control { get { return m_Control; } set { m_Control = value; } }

		/// <summary>
		/// Display rectangle read only by IsMoreThanRectangleHeight; the layout methods take their
		/// rectangle as a parameter instead.
		/// </summary>
		private Rectangle m_RectangleBound;

		private ControlType m_ControlType = ControlType.None;

		/// <summary>
		/// Index in Model.NodeIndex of the row drawn at the top. Layout methods move it backward
		/// when they anchor rows on the bottom edge, and DrawNodes adds it to the ViewList position
		/// to recover each row's index.
		/// </summary>
		private int m_FirstRow = 0;		// ListModel中的数据结构索引值，表示从哪一行开始画起

		private int m_OldSelectedRow = 0;// 如果ListModel处于编辑状态，那么被选中的Item的错误编辑内容恢复为默认值时要从这里取得旧索引信息
		/// <summary>
		/// Every height calculation compares its loop index against this, so whichever row it names
		/// gets the measured content height instead of the fixed one.
		/// </summary>
		private int m_SelectedRow = 0;	// ListModel中的数据结构索引值，表示选中的项目是哪一项
		
		/// <summary>
		/// Stored through HoverRow but not read by the layout or drawing code in this class;
		/// DrawNodes finds the hovered row from the mouse arguments instead.
		/// </summary>
		private int m_HoverRow = -1;	// ListModel中的数据结构索引值，表示鼠标正在移动的项目是哪一项
		private int m_PreHoverRow = -1;	// ListModel中的数据结构索引值，表示鼠标刚刚移动过的那个项目是哪一项
		
		/// <summary>
		/// Pixels by which the row that overflowed sticks out of the display area. Forward passes
		/// leave it below the bottom edge, backward passes leave it above the top edge. It is
		/// written only when a pass overflows, so after a pass where all rows fit it keeps its
		/// previous value.
		/// </summary>
		private int m_OffsetY = 0;		// 表示最后一项的底边超出显示区域的距离高度(利用本import的计算只有这种情形)

		/// <summary>
		/// Null until first read through Model, which creates an empty RootGroupNote on demand.
		/// </summary>
		private RootGroupNote m_Model = null;

        /// <summary>
        /// 由上面的m_Model计算而得
        /// </summary>
		private List<IViewNote> m_ViewList = null;

		/// <summary>
		/// Set by GetPageDefaultRowCount: IsAscend when the rows from FirstRow downward overflow
		/// the rectangle, IsDescend when the rows counted back from the last index do.
		/// </summary>
		public bool IsAscend = false;// 当前节点向上能否在现有基础上多一个显示区域
		public bool IsDescend = false;// 当前节点向下能否在现有基础上多一个显示区域

		// 当Model发生变化时,经计算后ListModel中变化了的数据结构索引值，表示从哪一行开始可见
		
		public List<INode> VisitableNodeList = new List<INode>();
		/// <summary>
		/// Parallel to VisitableNodeList, so entry k is the rectangle of node k.
		/// CreateNodeDataStruct(Rectangle) and CreateNodeDataStructEx replace both lists on each
		/// call rather than appending to them.
		/// </summary>
		public List<Rectangle> VisitableRectangleList = new List<Rectangle>();
		/// <summary>
		/// True after a layout call moved FirstRow to anchor rows on the bottom edge, false after a
		/// call that kept FirstRow.
		/// </summary>
		public	bool IsAdjust = false;	

		// 默认构造函数
		public ListModelNote()
		{

		}

		// 构造函数################################综合操作
		public ListModelNote(int firstRow, int selectedRow, int hoverRow, int preHoverRow)
		{
			// These two constructors leave Control null, so Control must be assigned before any
			// layout that reaches the selected row or a note row.
			m_FirstRow	  = firstRow;
			m_SelectedRow = selectedRow;
			m_HoverRow	  = hoverRow;
			m_PreHoverRow = preHoverRow;
		}


		// 构造函数################################综合操作
		public ListModelNote(int firstRow, int selectedRow, int hoverRow, int preHoverRow, Rectangle rct)
		{
			m_FirstRow	  = firstRow;
			m_SelectedRow = selectedRow;
			m_HoverRow	  = hoverRow;
			m_PreHoverRow = preHoverRow;
			m_RectangleBound = rct;
		}

		// 构造函数##########################################ADD
		public ListModelNote(Control control, int firstRow, int selectedRow, int hoverRow, int preHoverRow, Rectangle rct)
		{
			m_Control     = control;
			m_FirstRow	  = firstRow;
			m_SelectedRow = selectedRow;
			m_HoverRow	  = hoverRow;
			m_PreHoverRow = preHoverRow;
			m_RectangleBound = rct;
		}

		// 属性ControlType
		public ControlType ControlType
		{
			// Stored and returned as is; nothing in this class branches on it.
			get { return m_ControlType; }
			set { m_ControlType = value; }
		}

		// 属性FirstRow
		public int FirstRow
		{
			get { return m_FirstRow; }

			set 
			{
				// Skips the write when the value is unchanged. No event or recalculation is tied
				// to FirstRow, so callers must rerun a layout method themselves after changing it.
				if (value == m_FirstRow) return;

				m_FirstRow = value; 
			}
		}

		// 属性SelectedRow
		public int OldSelectedRow
		{
			get { return m_OldSelectedRow; }
		}

		// 属性SelectedRow
		public int SelectedRow
		{
			get { return m_SelectedRow; }
			set 
			{   
				// The previous value is saved even when the new one is equal, so after setting the
				// same row twice OldSelectedRow equals SelectedRow. Both events fire only on a
				// real change, the index event first, each with a fresh empty EventArgs.
				m_OldSelectedRow = m_SelectedRow;
				m_SelectedRow = value;
				if (m_OldSelectedRow != m_SelectedRow)
				{
					if (NodeSelectedIndexChangled != null)
					{
						NodeSelectedIndexChangled(new EventArgs());
					}
					if (NodeSelectedValueChangled != null)
					{
						NodeSelectedValueChangled(new EventArgs());
					}
				}
			} 
		}

		public INode OldSelectedNode
		{
			get
			{
				// Indexes Model.NodeIndex directly, so it throws when the stored row lies outside
				// the current node list, for instance after the model shrank.
				return Model.NodeIndex[OldSelectedRow];
			}
		}
		public INode NewSelectedNode
		{
			get
			{
				// Same direct lookup as OldSelectedNode, for the current selection.
				return Model.NodeIndex[SelectedRow];
			}
		}

		// 属性HoverRow
		public int HoverRow
		{
			get { return m_HoverRow; }
			set 
			{   
				// Plain storage with no event and no redraw.
				m_HoverRow = value;
			} 
		}
		
		// 属性PreHoverRow
		public int PreHoverRow
		{
			get { return m_PreHoverRow; }
			set 
			{   
				m_PreHoverRow = value;
			} 
		}
		
		// 属性OffsetY
		public int OffsetY
		{
			// Read-only from outside; only the layout methods set it.
			get { return m_OffsetY; }
		}

		public RootGroupNote Model
		{
			// Reading Model on a list that has none creates and keeps an empty RootGroupNote, so
			// NodeIndex.Count is 0 and the layout methods return false at their first check.
			get { if (m_Model == null) m_Model = new RootGroupNote(); return m_Model; }
			set { m_Model = value; }
		}

		public Rectangle RectangleBound
		{
			get { return m_RectangleBound; }
			set { m_RectangleBound = value;  }
		}

		public List<IViewNote> ViewList
		{
			// Lazily creates an empty list, so DrawNodes on a list that was never laid out draws
			// nothing.
			get { if (m_ViewList == null) m_ViewList  = new List<IViewNote>(); return m_ViewList; }
			set { m_ViewList = value; }
		}

		/// <summary>
		/// Height a row takes when it is the selected one. A note-type row keeps its fixed 38
		/// pixels. A note row measures its Content with FontContent, wrapped to the width left
		/// after the title margin, note image, divider margins, time column, type column and right
		/// margin, then adds the 4 + 4 top and bottom margins. Any other node type keeps empty
		/// content and gets the fallback height.
		/// </summary>
		public static int GetDefaultSelectedINodeHeight(Control control, INode node, int width)
		{
			// Conent文本内容，刨去图标，用字体测量实际的显示高度，再加收缩区的上下边距至最后显示高度
			string content = "";
			switch (node.NodeType)
			{
				case NodeType.NoteType:  return Default.SizeBoundNoteType.Height;
				// A node whose type is NoteItem must be a NoteItemJ here, since the cast result is
				// dereferenced directly.
				case NodeType.NoteItem:  content = (node as NoteItemJ).Content; break;
			}
			int iH = 0;
			iH += Default.TopMargin + Default.BottomMargin;
			// Empty content gives 4 + 4 + 14 = 22 pixels. Otherwise the text is measured in a box
			// 168 pixels narrower than the given width (4 + 14 + 4 + 140 + 2 + 4), so a 400-pixel
			// row wraps at 232 pixels; if the wrapped text measures 30.2 pixels tall, Size.Ceiling
			// makes it 31 and the row is 39.
			if (string.IsNullOrEmpty(content)) iH += Default.SizeContent.Height; 
			else iH += Size.Ceiling(Graphics.FromHwnd(control.Handle).MeasureString(content, Default.FontContent, width - (Default.LeftMarginItemTitle + Default.SizeImageNote.Width + Default.HDivideMargin + Default.SizeTimeCreate.Width + Default.SizeTypeSelect.Width + Default.RightMargin))).Height;
			return iH;
		}

		/// <summary>
		/// Height of an unselected row: 38 for a note-type row, 28 for a note row, and 0 for any
		/// other type, which then takes no space in the layout.
		/// </summary>
		public static int GetDefaultINodeHeight(INode node)
		{
			int iH = 0;
			switch (node.NodeType)
			{
				case NodeType.NoteType:  iH = Default.SizeBoundNoteType.Height; break;
				case NodeType.NoteItem:  iH = Default.SizeBoundNoteItem.Height; break;
			}
			return iH;
		}


		// 以当前第一行为基础计算出显示区域可以显示的Item个数
		public int GetPageDefaultRowCount(Rectangle rct)
		{
			// Counts how many rows the rectangle holds from FirstRow, setting IsAscend and
			// IsDescend on the way. An empty model returns before the flags are reset, so they
			// keep whatever the previous call left.
			if (Model.NodeIndex.Count <= 0) return 0;
			IsAscend = false;
			IsDescend = false;

			#region 还有一个额外操作，确定当前选中的节点的高度状态

			// 先向下计算在显示区域能有多少行
			int iHeight = 0;
			int iRows = 0;
			for (int i = FirstRow; i < Model.NodeIndex.Count; i++)
			{
				// Counts rows downward from FirstRow; the row that pushes the total past the
				// height is counted too, so the result includes one partly visible row.
				iRows ++;
				if (i == this.SelectedRow) 
				{
					iHeight += GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
				}
				else
				{
					iHeight += GetDefaultINodeHeight(Model.NodeIndex[i]);
				}

				// Strictly greater, so rows that exactly fill the height do not set IsAscend.
				if (iHeight > rct.Height) { IsAscend = true; break;} 
			}

			// 判断向下查找Item行后剩余的空间能否放下(Model.NodeIndex.Count - 1 >= iRows)一行，如能则在基础上向上计算是否能多显示一行(去掉蒙蒙的一角)
			if(!IsAscend && Model.NodeIndex.Count - 1 >= iRows)
			{
				// Runs only when the rows from FirstRow all fit and fewer than Count rows were
				// counted, meaning FirstRow is above zero. Example: 10 note rows of 28, height
				// 100, FirstRow 7: the downward pass counts 3 rows totalling 84; since 9 >= 3 the
				// count restarts from row 9 and reaches 112 at the fourth row, so IsDescend is set
				// and 4 is returned.
				iRows = 0;
				iHeight = 0;
				for (int i = Model.NodeIndex.Count - 1; i >= 0; i--)
				{
					iRows ++;
					if (i == this.SelectedRow) 
					{
						iHeight += GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
					}
					else
					{
						iHeight += GetDefaultINodeHeight(Model.NodeIndex[i]);
					}

					if (iHeight > rct.Height) { IsDescend = true; break;} 
				}
			}

			#endregion
			// When the upward pass ran, this is its count rather than the downward one.
			return iRows;
		}

		// 按默认尺寸判断Rectangle当前总高度是否超过显示区域
		public bool IsMoreThanClientRectangleHeight(Rectangle rct)
		{
			// Checks from row 0 regardless of FirstRow.
			return this.IsMoreThanClientRectangleHeight(rct, 0);
		}

		// 按指定行开始的默认计算每一行的尺寸从而判断累计高度是否超过显示区域
		public bool IsMoreThanClientRectangleHeight(Rectangle rct, int iStartRow)
		{
			bool blResult = false;

			int iHeight = 0;
			int iRow = 0;
			for (int i = iStartRow; i < Model.NodeIndex.Count; i++)
			{
				// Sums row heights from iStartRow and returns true at the first row where the
				// total reaches the height, false when all rows from iStartRow fit below it.
				if (i == this.SelectedRow) 
				{
					iHeight += GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
				}
				else
				{
					iHeight += GetDefaultINodeHeight(Model.NodeIndex[i]);
				}

				// Greater-or-equal, so an exact fill counts as overflow here, unlike
				// GetPageDefaultRowCount.
				if (iHeight >= rct.Height) { iRow = i; blResult = true; break;} 
			}

			// 当i为0时,即将第一项选中在列表中且该项的尺寸大于显示区域的尺寸时，
			// 返回值TRUE说明第一项尺寸大于显示区域的尺寸，否则度返回False

			return blResult;
		}

		// 当出现第一行的上部分显示不完整，需要把第一行的索引值调整到后面时，调用以下方法得出调整后的FirstRow索引值
		public bool GetCurrentRealFirstRow(Rectangle rct, ref int iHeight, ref int iRow)
		{
			// Sums heights from the last row upward and, at the first row where the total reaches
			// the height, stores that index in iRow and returns true. Example: 10 note rows of 28,
			// height 100: rows 9, 8, 7, 6 give 28, 56, 84, 112, so iRow is 6 and iHeight 112. The
			// loop stops before index 0; when it never fills the height, iRow is left as passed
			// and iHeight holds the total of rows 1 to the end.
			bool blResult = false;

			iHeight = 0;
			for (int i = Model.NodeIndex.Count - 1; i > 0; i--)
			{
				//判断在倒序处理Model中所有的节点时，若第一项没有被选中赋当前的高度iHeight为初始值0开始累计，否则（选中了，通过GetDefaultSelectedINodeHeight取得该项选中后的高度)累计高度在iHeight被累计至Model中所有的节点的条件下(只要将rct.Height再累计了一次第一项就成了第二项)
				if (i == SelectedRow)
					iHeight += GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
				else
					iHeight += GetDefaultINodeHeight(Model.NodeIndex[i]);

				if (iHeight >= rct.Height ) { iRow = i; blResult = true; break; } 
			}

			// 正常计算，以所有节点都处于未选中状态得出iRow为当前第一行(若所有节点都未选中，则iRow必为MOdel.NodeIndex.Count-1)，满足  iHeight 时得出iRow为当前第一行
	
			return blResult;
		}






		// 根据目前设定的FirstRow为基础构建ListModel中的数据结构
		public bool CreateNodeDataStruct(Rectangle rct)
		{
			// Lays out rows from FirstRow into VisitableNodeList and VisitableRectangleList, then,
			// depending on whether and where the rows overflowed, either keeps that layout or
			// rebuilds it upward from a later row and moves FirstRow. Returns true when a layout
			// was kept or committed, false for an empty model or when a rebuild never filled the
			// height.
			bool blResult = false;
			if (this.Model.NodeIndex.Count <= 0) return blResult;

			// New lists on each call, so callers holding the old lists keep the previous layout.
			VisitableNodeList = new List<INode>();
			VisitableRectangleList = new List<Rectangle>();

			int prevBottom = 0;		// 上一条目上边缘距ListModel控件
			int heightBound = 0;	// 当前条目整体占据的总高度
			int real = 0;			// 以目前第一行为起始位置

			// 不超出最后一行的判断条件
			bool isToFinality = false;// firstRow的序号是否已达到或超过Model.Index.Count-1
			bool isSelected = false;// 目前正在绘制的项目是否为目前的选中项

			// real 是第一行，即当前需要起始显示的那个条目序号

			// 计算显示范围的总高度
			for (int i = this.FirstRow; i < Model.NodeIndex.Count; i ++)
			{	
				// real ends as the index of the last row placed, which the first rebuild branch
				// uses as its starting row.
				real = i;	
				prevBottom = heightBound;

				int height = 0;
				if (i == this.SelectedRow) 
				{
					height = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
					isSelected = true;
				}
				else
				{
					height = GetDefaultINodeHeight(Model.NodeIndex[i]);
					isSelected = false;
				}

				// 本方法中作用：当i变化按每个不同的条目的高度进行累加，当超过显示区域范围，则中断退出
				// prevBottom记录了，前一个条目的下边缘，而当前的条目以这个y坐标作为起始来绘画
				heightBound += height;
                
				// Row tops start at 0, not at rct.Top, so rectangles are offsets within the
				// display area; only the x position and width come from rct.
				Rectangle visitBound = new Rectangle(rct.Left, prevBottom, rct.Width, height);
				VisitableRectangleList.Add(visitBound);// 记下这个条目的绘制范围
				VisitableNodeList.Add(Model.NodeIndex[i]);// 记下这个条目的所在的节点实体

                // 已经超过最后一个条目的bottom在整个显示区域的offset偏移位
				if (heightBound > rct.Height)
				{
					// 以目前的firstRow为标准，判断当前的real值表示的节点是这个Model中的最后一个条目
					isToFinality = (i == (Model.NodeIndex.Count - 1 ) ); 
					// isToFinality is written only in this overflow block, so it stays false
					// whenever the rows run out without overflowing.
					m_OffsetY = (heightBound - rct.Height);
					break;
				}
			}// 主循环结束---------------------------------------------

			if (FirstRow == 0 && isToFinality == true && heightBound <  rct.Height) 
			{
												// 1. Model条目的总高度根本就没法铺满整个显示区域
				blResult = true; 
				IsAdjust = false;
				return blResult;				// 无须向上调整定位条目的序号
			}
			else if (!isToFinality && heightBound > rct.Height)
			{				// 2\当前判断逻辑先向下，再perform向上
				// 如果上面判断当前real序号后Model中还有其他条目，且上面判断显示区域已满，则尝试不移动real序号的情况下奇数选中项

				if(!isSelected) 
				{
					// This branch handles overflow at a row that is not the last one. If that row
					// is not the selected one, the top-down layout stands; if it is, the rows from
					// it back to FirstRow are re-placed bottom-up so the selected row's bottom
					// meets the bottom edge.
					blResult = true;// 如果目前选中的项不是最后一个，则这种情况可以不再考虑进行循环调整
					IsAdjust = false;
					return blResult; 
				}

				// The rebuild starts from the overflowing row and walks back no further than the
				// old FirstRow.
				prevBottom = 0;		// 上一条目上边缘距ListModel控件
				heightBound = 0;	// 当前条目整体占据的总高度
				isToFinality = false;// firstRow的序号是否已达到或超过Model.Index.Count-1
				
				List<INode> nodeList = new List<INode>();
				List<Rectangle> rectangleList = new List<Rectangle>();

				int stop = this.FirstRow;

				// Example: height 100, FirstRow 0, rows 0 and 1 unselected at 28, row 2 selected
				// at 60. Going up, row 2 totals 60 with top 40, row 1 totals 88 with top 12, row 0
				// totals 116 with top -16; the total passes 100, so FirstRow stays 0, OffsetY
				// becomes 16 and the first row is cut at the top.
				for (; real >= stop; real --)// 倒退来获得总的高度以决定firstRow，为了保证i是visible的 
				{
					int height = 0;
					if (real == this.SelectedRow) 
					{
						height = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[real], rct.Width);
					}
					else
					{						
						height = GetDefaultINodeHeight(Model.NodeIndex[real]);
					}

					heightBound += height;
					// Top edge counted up from the display bottom; it goes negative for the row
					// that sticks out above.
					prevBottom = rct.Height - heightBound;
                    
					Rectangle visitBound = new Rectangle(rct.Left, prevBottom, rct.Width, height);
					// Inserting at the front keeps both lists ordered top to bottom while walking
					// upward.
					rectangleList.Insert(0, visitBound);
					nodeList.Insert(0, Model.NodeIndex[real]);

					if (heightBound > rct.Height)
					{
						this.FirstRow = real;
						this.m_OffsetY = heightBound - rct.Height;
						VisitableRectangleList = rectangleList;
						VisitableNodeList = nodeList;
						blResult = true;
						isToFinality = (real == 0 );
						IsAdjust = true;
						return blResult;
					}
				}

				// When the walk reaches FirstRow without overflowing, control leaves the branch
				// and the method returns false with the top-down lists still in place.
				if (isToFinality && heightBound < rct.Height) 
				{// 如果已经调整到第0个条目也还装不满显示区域，那么就从头来真是出问题了，不管它返回
					System.Windows.Forms.MessageBox.Show("IsToFinality && iHeight < rct.Height");
					return blResult;
				}
			}
			else if (!isToFinality && heightBound < rct.Height)
			{				// 3\当前判断逻辑先向下，再perform向上
				// Reached when the rows from FirstRow ran out with space left over. The layout is
				// rebuilt from the last row upward so the list ends on the bottom edge. Example: 5
				// note rows of 28, height 100, FirstRow 3: the top-down total is 56; upward, rows
				// 4, 3, 2, 1 reach 112, so FirstRow becomes 1, OffsetY 12 and the tops are -12,
				// 16, 44, 72. If all rows together are shorter than the height, the walk finds no
				// overflow and false is returned.
				prevBottom = 0;		// 上一条目上边缘距ListModel控件
				heightBound = 0;	// 当前条目整体占据的总高度
				isToFinality = false;// firstRow的序号是否已达到或超过Model.Index.Count-1
				
				List<INode> nodeList = new List<INode>();
				List<Rectangle> rectangleList = new List<Rectangle>();

				real = Model.NodeIndex.Count - 1;

				for (; real >= 0; real --)// 倒退来获得总的高度以决定firstRow，为了保证i是visible的 
				{
					int height = 0;
					if (real == this.SelectedRow) 
					{
						height = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[real], rct.Width);
					}
					else
					{						
						height = GetDefaultINodeHeight(Model.NodeIndex[real]);
					}

					heightBound += height;
					prevBottom = rct.Height - heightBound;
					
					Rectangle visitBound = new Rectangle(rct.Left, prevBottom, rct.Width, height);
					rectangleList.Insert(0, visitBound);
					nodeList.Insert(0, Model.NodeIndex[real]);

					if (heightBound > rct.Height)
					{
						this.FirstRow = real;
						this.m_OffsetY = heightBound - rct.Height;
						VisitableRectangleList = rectangleList;
						VisitableNodeList = nodeList;
						blResult = true;
						isToFinality = (real == 0);
						IsAdjust = true;
						return blResult;
					}
				}

				if (isToFinality && heightBound < rct.Height) 
				{// 如果已经调整到第0个条目也还装不满显示区域，那么就从头来真是出问题了，不管它返回
					System.Windows.Forms.MessageBox.Show("IsToFinality && iHeight < rct.Height");
					return blResult;
				}
			}
			else
            {
				// Rows from FirstRow end exactly on the bottom edge, so the layout is kept
				// unchanged.
				if (!isToFinality && heightBound == rct.Height)
				{
					blResult = true;
					IsAdjust = false;
					return blResult;
				}
                else if (isToFinality && heightBound == rct.Height)
                {
                    blResult = true;
                    IsAdjust = false;
                    return blResult;
                }
                else if (isToFinality && heightBound < rct.Height)
				{
					
					// The remaining cases re-place rows from the last index upward, exactly as in
					// the space-left-over branch.
					prevBottom = 0;		// 上一条目上边缘距ListModel控件
					heightBound = 0;	// 当前条目整体占据的总高度
					isToFinality = false;// firstRow的序号是否已达到或超过Model.Index.Count-1
					
					List<INode> nodeList = new List<INode>();
					List<Rectangle> rectangleList = new List<Rectangle>();

					real = Model.NodeIndex.Count - 1;

					for (; real >= 0; real --)// 倒退来获得总的高度以决定firstRow，为了保证i是visible的 
					{
						int height = 0;
						if (real == this.SelectedRow) 
						{
							height = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[real], rct.Width);
						}
						else
						{						
							height = GetDefaultINodeHeight(Model.NodeIndex[real]);
						}

						heightBound += height;
						prevBottom = rct.Height - heightBound;
					
						Rectangle visitBound = new Rectangle(rct.Left, prevBottom, rct.Width, height);
						rectangleList.Insert(0, visitBound);
						nodeList.Insert(0, Model.NodeIndex[real]);

						if (heightBound > rct.Height)
						{
							this.FirstRow = real;
							this.m_OffsetY = heightBound - rct.Height;
							VisitableRectangleList = rectangleList;
							VisitableNodeList = nodeList;
							blResult = true;
							isToFinality = (real == 0);
							IsAdjust = true;
							return blResult;
						}
					}

					if (isToFinality && heightBound < rct.Height) 
					{// 如果已经调整到第0个条目也还装不满显示区域，那么就从头来真是出问题了，不管它返回
						System.Windows.Forms.MessageBox.Show("IsToFinality && iHeight < rct.Height");
						return blResult;
					}
				}
				else if (isToFinality && heightBound > rct.Height)
				{
					prevBottom = 0;		// 上一条目上边缘距ListModel控件
					heightBound = 0;	// 当前条目整体占据的总高度
					isToFinality = false;// firstRow的序号是否已达到或超过Model.Index.Count-1
					
					List<INode> nodeList = new List<INode>();
					List<Rectangle> rectangleList = new List<Rectangle>();

					real = Model.NodeIndex.Count - 1;

					for (; real >= 0; real --)// 倒退来获得总的高度以决定firstRow，为了保证i是visible的 
					{
						int height = 0;
						if (real == this.SelectedRow) 
						{
							height = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[real], rct.Width);
						}
						else
						{						
							height = GetDefaultINodeHeight(Model.NodeIndex[real]);
						}

						heightBound += height;
						prevBottom = rct.Height - heightBound;
					
						Rectangle visitBound = new Rectangle(rct.Left, prevBottom, rct.Width, height);
						rectangleList.Insert(0, visitBound);
						nodeList.Insert(0, Model.NodeIndex[real]);

						if (heightBound > rct.Height)
						{
							this.FirstRow = real;
							this.m_OffsetY = heightBound - rct.Height;
							VisitableRectangleList = rectangleList;
							VisitableNodeList = nodeList;
							blResult = true;
							isToFinality = (real == 0);
							IsAdjust = true;
							return blResult;
						}
					}

					if (isToFinality && heightBound < rct.Height) 
					{// 如果已经调整到第0个条目也还装不满显示区域，那么就从头来真是出问题了，不管它返回
						System.Windows.Forms.MessageBox.Show("IsToFinality && iHeight < rct.Height");
						return blResult;
					}
				}
			}
			return blResult;
		}
		
		// Normal计算Model.NodeIndexex中的节点从FirstRow开始到最大，得到其容器集ViewList
		public bool NormalCalculate(Rectangle rct, ref int overRow, ref bool isToFinality)
		{
			// Builds ViewList top-down from FirstRow with no backward adjustment, creating a
			// NoteTypeView or NoteItemView per row with the same rectangles as the other forward
			// passes. It returns true once the pass completes. An exception from measuring or view
			// creation is caught and gives false, with ViewList holding the views made so far; the
			// ref arguments come back as passed.
			bool blResult = false;
			int prevBottom = 0;		// 上一条目上边缘距ListModel控件
			int heightBound = 0;	// 当前条目整体占据的总高度
			int real = 0;			// 以目前第一行为起始位置
			bool isLastRow = false;

			try
			{
				ViewList = new List<IViewNote>();

				// 计算显示范围的总高度
				for (int i = this.FirstRow; i < Model.NodeIndex.Count; i ++)
				{	
					real = i;	
					prevBottom = heightBound;

					int height = 0;

					// 判断 real 这个节点是不是当前选中节点
					bool isSelected = false;

					// 是当前选中节点
					if (i == this.SelectedRow) 
					{
						// 以当前控件的Grapphics物件，library, 绘制字体，绘制宽度
						height = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
						isSelected = true;
					}
					else
					{
						height = GetDefaultINodeHeight(Model.NodeIndex[i]);
						isSelected = false;
					}
					heightBound += height;

					//显示的区域矩形实际的大小，左线，上线，宽度，高度
					Rectangle rectangle = new Rectangle(rct.Left, prevBottom, rct.Width, height);
					// Model.NodeIndex[real] 当前节点
					INode node = Model.NodeIndex[real];
					IViewNote view = null;
					switch (node.NodeType)
					{
						case NodeType.NoteType: view = new NoteTypeView(node, rectangle); break;
						// Only note rows get a Graphics from the control and the selection flag;
						// note-type views get just the node and rectangle.
						case NodeType.NoteItem: view = new NoteItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, isSelected); break;
					}
					ViewList.Add(view);  // 一个个的显示区域绘画实例

					if (heightBound > rct.Height)
					{
						isLastRow = (i == (Model.NodeIndex.Count - 1 ) );
						m_OffsetY = (heightBound - rct.Height);
						break;
					}
				}

				blResult = true;	
			}
			catch
			{}

			return blResult;
		}





		// 以当前第一行为基础构建ListModel中的数据结构
		public bool CreateNodeDataStruct(Rectangle rct, bool bLoadView)
		{
			// ViewList counterpart of CreateNodeDataStruct(Rectangle). It runs the same top-down
			// pass and makes the same choice between keeping the layout and rebuilding it upward,
			// but each placed row becomes a NoteTypeView or NoteItemView. Extra cases cover the
			// selected row being first, last or at the top of the view.
			bool blResult = false;
			if (this.Model.NodeIndex.Count <= 0) return blResult;


			ViewList = new List<IViewNote>();

			int prevBottom = 0;		// 上一条目上边缘距ListModel控件

			int heightBound = 0;	// 当前条目整体占据的总高度

			int real = 0;			// 以目前第一行为起始位置

			// 不超出最后一行的判断条件
			int overRow = 0;		// 超出预测FirstRow的位置（向下）
			bool isToFinality = false;// firstRow的序号是否已达到或超过Model.Index.Count-1
			bool isSelected = false;// 目前正在绘制的项目是否为目前的选中项

			// real 是第一行，即当前需要起始显示的那个条目序号

			// 计算显示范围的总高度
			
			for (int i = this.FirstRow; i < Model.NodeIndex.Count; i ++)
			{	
				real = i;	
				prevBottom = heightBound;

				int height = 0;
				if (i == this.SelectedRow) 
				{
					height = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
					isSelected = true;
				}
				else
				{
					height = GetDefaultINodeHeight(Model.NodeIndex[i]);
					isSelected = false;
				}

				// 本方法中作用：当i变化按每个不同的条目的高度进行累加，当超过显示区域范围，则中断退出
				// prevBottom记录了，前一个条目的下边缘，而当前的条目以这个y坐标作为起始来绘画
				heightBound += height;
                
				Rectangle rectangle = new Rectangle(rct.Left, prevBottom, rct.Width, height);
                INode node = Model.NodeIndex[real];
                IViewNote view = null;
                switch (node.NodeType)
                {
					case NodeType.NoteType: view = new NoteTypeView(node, rectangle); break;
					case NodeType.NoteItem: view = new NoteItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, isSelected); break;
                }
                ViewList.Add(view);  // 一个个的显示区域绘画实例

                // 已经超过最后一个条目的bottom在整个显示区域的offset偏移位
				if (heightBound > rct.Height)
				{
					
					// 以目前的firstRow为标准，判断当前的real值表示的节点是这个Model中的最后一个条目
					isToFinality = (i == (Model.NodeIndex.Count - 1 ) ); 
					m_OffsetY = (heightBound - rct.Height);
					break;
				}
			}// 主循环结束---------------------------------------------

			if (FirstRow == 0 && isToFinality && heightBound <= rct.Height) 
			{
												// 1. Model条目的总高度根本就没法铺满整个显示区域
				blResult = true; 
				IsAdjust = false;
				return blResult;				// 无须向上调整定位条目的序号
			}
			else if (FirstRow == 0 && isToFinality && heightBound > rct.Height && SelectedRow == 0)
			{
				// The whole list from row 0 overflows only at its last row and row 0 is selected,
				// so the top-down layout is kept with the selection at the top.
				blResult = true; 
				IsAdjust = false;
				return blResult;  
			}
			else if (FirstRow == 0 && isToFinality && heightBound > rct.Height && SelectedRow == Model.NodeIndex.Count - 1)
			{
				// Same overflow but with the last row selected: ReverseCalculate lays rows out
				// from the end so the selected last row sits on the bottom edge, and its result is
				// returned.
				return this.ReverseCalculate(rct);
			}
			else if (FirstRow == SelectedRow && heightBound > rct.Height)
			{
				// The selected row is the top row and the rows overflow, so it is already fully
				// visible and FirstRow stays.
				blResult = true;
				IsAdjust = false;
				return blResult; 
			}
			else if (!isToFinality && heightBound > rct.Height)
			{				// 2\当前判断逻辑先向下，再perform向上
				// 如果上面判断当前real序号后Model中还有其他条目，且上面判断显示区域已满，则尝试不移动real序号的情况下奇数选中项

				if(!isSelected) 
				{
					// The overflowing row is not the selected one, so the selection, when it is on
					// screen, already lies wholly above the bottom edge and the layout is kept.
					blResult = true;// 如果目前选中的项不是最后一个，则这种情况可以不再考虑进行循环调整
					IsAdjust = false;
					return blResult; 
				}

				prevBottom = 0;		// 上一条目上边缘距ListModel控件
				heightBound = 0;	// 当前条目整体占据的总高度
				isToFinality = false;// firstRow的序号是否已达到或超过Model.Index.Count-1
				
				List<IViewNote> vList = new List<IViewNote>();

				int stop = this.FirstRow;

				for (; real >= stop; real --)// 倒退来获得总的高度以决定firstRow，为了保证i是visible的 
				{
					int height = 0;
					if (real == this.SelectedRow) 
					{
						height = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[real], rct.Width);
						// isSelected is recomputed for each row here, so the view created for the
						// selected row gets the selection flag.
						isSelected = true;
					}
					else
					{						
						height = GetDefaultINodeHeight(Model.NodeIndex[real]);
						isSelected = false;
					}

					heightBound += height;
					prevBottom = rct.Height - heightBound;
                    
					Rectangle rectangle = new Rectangle(rct.Left, prevBottom, rct.Width, height);
					INode node = Model.NodeIndex[real];
					IViewNote view = null;
					switch (node.NodeType)
					{
						case NodeType.NoteType: view = new NoteTypeView(node, rectangle); break;
						case NodeType.NoteItem: view = new NoteItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, isSelected); break;
					}
					vList.Insert(0, view);

					if (heightBound > rct.Height)
					{
						this.FirstRow = real;
						this.m_OffsetY = heightBound - rct.Height;
						ViewList = vList;
						blResult = true;
						isToFinality = (real == 0 );
						IsAdjust = true;
						return blResult;
					}
				}

				if (isToFinality && heightBound < rct.Height) 
				{// 如果已经调整到第0个条目也还装不满显示区域，那么就从头来真是出问题了，不管它返回
					System.Windows.Forms.MessageBox.Show("IsToFinality && iHeight < rct.Height");
					return blResult;
				}
			}
			else if (!isToFinality && heightBound < rct.Height)
			{				// 3\当前判断逻辑先向下，再perform向上
				// Same bottom-anchored rebuild as the Visitable version, producing views: with 5
				// note rows of 28, height 100 and FirstRow 3, FirstRow becomes 1 and OffsetY 12.
				prevBottom = 0;		// 上一条目上边缘距ListModel控件
				heightBound = 0;	// 当前条目整体占据的总高度
				isToFinality = false;// firstRow的序号是否已达到或超过Model.Index.Count-1
				
				List<IViewNote> vList = new List<IViewNote>();

				real = Model.NodeIndex.Count - 1;

				for (; real >= 0; real --)// 倒退来获得总的高度以决定firstRow，为了保证i是visible的 
				{
					int height = 0;
					if (real == this.SelectedRow) 
					{
						height = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[real], rct.Width);
						isSelected = true;
					}
					else
					{						
						height = GetDefaultINodeHeight(Model.NodeIndex[real]);
						isSelected = false;
					}

					heightBound += height;
					prevBottom = rct.Height - heightBound;
					
					Rectangle rectangle = new Rectangle(rct.Left, prevBottom, rct.Width, height);
					INode node = Model.NodeIndex[real];
					IViewNote view = null;
					switch (node.NodeType)
					{
						case NodeType.NoteType: view = new NoteTypeView(node, rectangle); break;
						case NodeType.NoteItem: view = new NoteItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, isSelected); break;
					}
					vList.Insert(0, view);

					if (heightBound > rct.Height)
					{
						this.FirstRow = real;
						this.m_OffsetY = heightBound - rct.Height;
						ViewList = vList;
						blResult = true;
						isToFinality = (real == 0);
						IsAdjust = true;
						return blResult;
					}
				}

				if (isToFinality && heightBound < rct.Height) 
				{// 如果已经调整到第0个条目也还装不满显示区域，那么就从头来真是出问题了，不管它返回
					System.Windows.Forms.MessageBox.Show("IsToFinality && iHeight < rct.Height");
					return blResult;
				}
			}
			else
            {
				// 考虑当前正好FirstRow为合适的条件，且该条不超过FirstRow
				if (!isToFinality && heightBound == rct.Height)
				{
					blResult = true;
					IsAdjust = false;
					return blResult;
				}
				else if (isToFinality && heightBound == rct.Height)
				{
					blResult = true;
					IsAdjust = false;
					return blResult;
				}
				else if (isToFinality && heightBound < rct.Height)// 可能FirstRow在切换时是刚好最后一项占据ListModel整个剩余区域时的情况了
				{
					
					prevBottom = 0;		// 上一条目上边缘距ListModel控件
					heightBound = 0;	// 当前条目整体占据的总高度
					isToFinality = false;// firstRow的序号是否已达到或超过Model.Index.Count-1
					
					List<IViewNote> vList = new List<IViewNote>();

					real = Model.NodeIndex.Count - 1;

					for (; real >= 0; real --)// 倒退来获得总的高度以决定firstRow，为了保证i是visible的 
					{
						int height = 0;
						if (real == this.SelectedRow) 
						{
							height = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[real], rct.Width);
							isSelected = true;
						}
						else
						{						
							height = GetDefaultINodeHeight(Model.NodeIndex[real]);
							isSelected = false;
						}

						heightBound += height;
						prevBottom = rct.Height - heightBound;
					
						Rectangle rectangle = new Rectangle(rct.Left, prevBottom, rct.Width, height);
						INode node = Model.NodeIndex[real];
						IViewNote view = null;
						switch (node.NodeType)
						{
							case NodeType.NoteType: view = new NoteTypeView(node, rectangle); break;
							case NodeType.NoteItem: view = new NoteItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, isSelected); break;
						}
						vList.Insert(0, view);					

						if (heightBound > rct.Height)
						{
							this.FirstRow = real;
							this.m_OffsetY = heightBound - rct.Height;
							ViewList = vList;
							blResult = true;
							isToFinality = (real == 0);
							IsAdjust = true;
							return blResult;
						}
					}

					if (isToFinality && heightBound < rct.Height) 
					{// 如果已经调整到第0个条目也还装不满显示区域，那么就从头来真是出问题了，不管它返回
						System.Windows.Forms.MessageBox.Show("IsToFinality && iHeight < rct.Height");
						return blResult;
					}
				}
				else if (isToFinality && heightBound > rct.Height)
				{
					prevBottom = 0;		// 上一条目上边缘距ListModel控件
					heightBound = 0;	// 当前条目整体占据的总高度
					isToFinality = false;// firstRow的序号是否已达到或超过Model.Index.Count-1
					
					List<IViewNote> vList = new List<IViewNote>();

					real = Model.NodeIndex.Count - 1;

					for (; real >= 0; real --)// 倒退来获得总的高度以决定firstRow，为了保证i是visible的 
					{
						int height = 0;
						if (real == this.SelectedRow) 
						{
							height = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[real], rct.Width);
							isSelected = true;
						}
						else
						{						
							height = GetDefaultINodeHeight(Model.NodeIndex[real]);
							isSelected = false;
						}

						heightBound += height;
						prevBottom = rct.Height - heightBound;
					
						Rectangle rectangle = new Rectangle(rct.Left, prevBottom, rct.Width, height);
						INode node = Model.NodeIndex[real];
						IViewNote view = null;
						switch (node.NodeType)
						{
							case NodeType.NoteType: view = new NoteTypeView(node, rectangle); break;
							case NodeType.NoteItem: view = new NoteItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, isSelected); break;
						}
						vList.Insert(0, view);

						if (heightBound > rct.Height)
						{
							this.FirstRow = real;
							this.m_OffsetY = heightBound - rct.Height;
							ViewList = vList;
							blResult = true;
							isToFinality = (real == 0);
							IsAdjust = true;
							return blResult;
						}
					}

					if (isToFinality && heightBound < rct.Height) 
					{// 如果已经调整到第0个条目也还装不满显示区域，那么就从头来真是出问题了，不管它返回
						System.Windows.Forms.MessageBox.Show("IsToFinality && iHeight < rct.Height");
						return blResult;
					}
				}
			}

			return blResult;
		}

		// 计算出当前要显示的第一行
		public int GetFirstRow(int pageLastRow, Rectangle rct)
		{
			// Returns the index of the row, counting upward from pageLastRow, at which the summed
			// heights first pass the height, or 0 when all those rows fit. Example: 10 note rows
			// of 28, height 100, pageLastRow 9: totals 28, 56, 84, 112, so 6 is returned and rows
			// 6 to 9 fill the area with 12 pixels past the bottom. The selected row counts with
			// its measured height.
			int maxHei = rct.Height;

			int iHeight = 0;
			for (int i = pageLastRow; i >= 0; i --)
			{
				if (i == (this.SelectedRow)) 
					iHeight += GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
				else
					iHeight += GetDefaultINodeHeight(Model.NodeIndex[i]);

				if (iHeight > maxHei) return Math.Max(0, i);
			}

			return 0;
		}
		
		// 逆向由nIndex = NodeIndex.count - 1 判断获得ViewList，并由Index表得到firstRow行，返回指定范围内最后的一个索引行
		private bool ReverseCalculate(Rectangle rct)
		{
			// Lays out views from the last row upward, pinning the last row's bottom to the
			// display bottom. On the first overflow it sets FirstRow to that row, OffsetY to the
			// overshoot above the top, and replaces ViewList, returning true with IsAdjust set.
			// When all rows fit, FirstRow, OffsetY, ViewList and IsAdjust stay as they were and
			// false is returned.
			bool blResult = false;

			int prevBottom = 0;		// 上一条目上边缘距ListModel控件
			int heightBound = 0;	// 当前条目整体占据的总高度
			bool isSelected = false;// 目前正在绘制的项目是否为目前的选中项
			bool isToFinality = false;

			List<IViewNote> vList = new List<IViewNote>();

			for (int i = Model.NodeIndex.Count - 1; i >= 0; i --)
			{
				int height = 0;
				if (i == this.SelectedRow) 
				{
					height = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
					isSelected = true;
				}
				else
				{						
					height = GetDefaultINodeHeight(Model.NodeIndex[i]);
					isSelected = false;
				}

				heightBound += height;
                
				prevBottom = rct.Height - heightBound;

				Rectangle rectangle = new Rectangle(rct.Left,  prevBottom, rct.Width, height);// 上一条目上边缘距ListModel控件
				INode node = Model.NodeIndex[i];
				IViewNote view = null;
				switch (node.NodeType)
				{
					case NodeType.NoteType: view = new NoteTypeView(node, rectangle); break;
					case NodeType.NoteItem: view = new NoteItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, isSelected); break;
				}
				vList.Insert(0, view);

				isToFinality = (i == 0);
				if (heightBound > rct.Height)
				{
					FirstRow = i;
					this.m_OffsetY = heightBound - rct.Height;
					break;
				}
			}

			// Reached without overflow when the rows together are shorter than the height, for
			// example a single 28-pixel row in a 100-pixel area; the new views are then dropped.
			if (heightBound > rct.Height)// 双重确认防止 NodeIndex.Count <= 1 的时候
			{
				ViewList = vList;
				blResult = true;
				IsAdjust = true;
				return blResult;
			}

			return blResult;
		}

		// 构造Root的Children的ViewList的list，供OnpaInt绘制
		// ModelNote中表示项的集合，但不附带距离可供显示区域边缘的偏移量信息(主要方便索引值的获得)
		public bool CreateNodeDataStructEx(Rectangle rct)
		{
			// Top-down only: records rectangles and nodes from FirstRow until one row passes the
			// bottom edge, never moves FirstRow, and returns true for any non-empty model.
			bool blResult = false;
			if (this.Model.NodeIndex.Count <= 0) return blResult;

			VisitableNodeList = new List<INode>();
			VisitableRectangleList = new List<Rectangle>();

			int prevBottom = 0;		// 上一条目上边缘距ListModel控件
			int heightBound = 0;	// 当前条目整体占据的总高度
			int real = 0;			// 以目前第一行为起始位置

			// 不超出最后一行的判断条件
			bool isToFinality = false;// firstRow的序号是否已达到或超过Model.Index.Count-1

			for (int i = this.FirstRow; i < Model.NodeIndex.Count; i ++)
			{	
				real = i;	
				prevBottom = heightBound;

				int height = 0;
				if (i == this.SelectedRow) 
				{
					height = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
				}
				else
				{
					height = GetDefaultINodeHeight(Model.NodeIndex[i]);
				}

				heightBound += height;
                
				Rectangle visitBound = new Rectangle(rct.Left, prevBottom, rct.Width, height);
				VisitableRectangleList.Add(visitBound);// 记下这个条目的绘制范围
				VisitableNodeList.Add(Model.NodeIndex[i]);// 记下这个条目的所在的节点实体

				if (heightBound > rct.Height)
				{
					isToFinality = (i == Model.NodeIndex.Count - 1);
					m_OffsetY = heightBound - rct.Height;
					break;
				}
			}

			blResult = true;
			IsAdjust = false;
			return blResult;
		}

		// Normal计算不需要出现rct的低端只显示还能装下的最后高度比当前rct.Height高高度，返回预显示区最多能显示行数；
		// ReverseCalculate计算不需要出现rct的低端只显示还能装下的最后高度比当前rct.Height高高度，且由此确定ViewList的起始行为firstRow调整后的值
		// 需要重复计算，加载多行Items时
		public bool CreateNodeDataStructNormal(Rectangle rct, bool bLoadView)
		{
			// Top-down only, like NormalCalculate: builds ViewList from FirstRow, clears IsAdjust
			// and returns true, leaving blank space below when the rows run out. An exception from
			// measuring or view creation is caught and gives false, with IsAdjust unchanged and
			// ViewList partly built.
			bool blResult = false;
			if (this.Model.NodeIndex.Count <= 0) return blResult;

			try
			{

			ViewList = new List<IViewNote>();

			int prevBottom = 0;		// 上一条目上边缘距ListModel控件

			int heightBound = 0;	// 当前条目整体占据的总高度

			int real = 0;			// 以目前第一行为起始位置

			// 不超出最后一行的判断条件
			bool isToFinality = false;// firstRow的序号是否已达到或超过Model.Index.Count-1
			bool isSelected = false;// 目前正在绘制的项目是否为目前的选中项

            for (int i = this.FirstRow; i < Model.NodeIndex.Count; i++)
			{	
				real = i;	
				prevBottom = heightBound;

				int height = 0;
				if (i == this.SelectedRow) 
				{
					height = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
					isSelected = true;
				}
				else
				{
					height = GetDefaultINodeHeight(Model.NodeIndex[i]);
					isSelected = false;
				}

				heightBound += height;
                
				Rectangle rectangle = new Rectangle(rct.Left, prevBottom, rct.Width, height);
                INode node = Model.NodeIndex[real];
                IViewNote view = null;
                switch (node.NodeType)
                {
					case NodeType.NoteType: view = new NoteTypeView(node, rectangle); break;
					case NodeType.NoteItem: view = new NoteItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, isSelected); break;
                }
                ViewList.Add(view);  // 一个个的显示区域绘画实例

				if (heightBound > rct.Height)
				{
					isToFinality = (i == (Model.NodeIndex.Count - 1 ) ); 
					m_OffsetY = (heightBound - rct.Height);
					break;
				}
			}

			blResult = true;
			IsAdjust = false;
			}
			catch
			{
			}
			return blResult;
		}


		// Scroll计算过程中需要出现rct的低端同时显示区域最后还要再装下的内容高度比当前rct.Height高高度
		public bool CreateNodeDataStructScroll(Rectangle rct, bool bLoadView)
		{
			// Layout used while scrolling. After the top-down pass, overflow at the last row with
			// bLoadView set rebuilds the layout from the end; space left over pulls FirstRow back
			// with GetFirstRow and lays the rows top-down again from there; an exact fill is kept.
			// Exceptions are caught and give false.
			bool blResult = false;
			if (this.Model.NodeIndex.Count <= 0) return blResult;

			try
			{

			ViewList = new List<IViewNote>();

			int prevBottom = 0;		// 上一条目上边缘距ListModel控件

			int heightBound = 0;	// 当前条目整体占据的总高度

			int real = 0;			// 以目前第一行为起始位置

			// 不超出最后一行的判断条件
			bool isToFinality = false;// firstRow的序号是否已达到或超过Model.Index.Count-1
			bool isSelected = false;// 目前正在绘制的项目是否为目前的选中项

			// real 是第一行，即当前需要起始显示的那个条目序号

			// 计算显示范围的总高度
			
			for (int i = this.FirstRow; i < Model.NodeIndex.Count; i ++)
			{	
				real = i;	
				prevBottom = heightBound;

				int height = 0;
				if (i == this.SelectedRow) 
				{
					height = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
					isSelected = true;
				}
				else
				{
					height = GetDefaultINodeHeight(Model.NodeIndex[i]);
					isSelected = false;
				}

				heightBound += height;
                
				Rectangle rectangle = new Rectangle(rct.Left, prevBottom, rct.Width, height);
                INode node = Model.NodeIndex[real];
                IViewNote view = null;
                switch (node.NodeType)
                {
					case NodeType.NoteType: view = new NoteTypeView(node, rectangle); break;
					case NodeType.NoteItem: view = new NoteItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, isSelected); break;
                }
                ViewList.Add(view);  // 一个个的显示区域绘画实例

                // 已经超过最后一个条目的bottom在整个显示区域的offset偏移位
				if (heightBound > rct.Height)
				{
					isToFinality = (i == (Model.NodeIndex.Count - 1 ) ); 
					m_OffsetY = (heightBound - rct.Height);
					break;
				}
			}

			if (heightBound > rct.Height)
			{
				blResult = true;
				// The last row overflows the bottom edge; ReverseCalculate instead pins its bottom
				// to the bottom edge and lets the top row stick out above. Its return value is not
				// checked, and true is returned either way.
				if (isToFinality && bLoadView) 
				{
					this.ReverseCalculate(rct);
					IsAdjust = true;
				}
				else
					IsAdjust = false;

				return blResult; 
			}
			else if (heightBound < rct.Height)
			{
				// Example: 10 note rows of 28, height 100, FirstRow 8: the top-down total is 56,
				// GetFirstRow gives 6, and rows 6 to 9 are laid at tops 0, 28, 56, 84, reaching
				// 112, so OffsetY is 12 below the bottom. When all rows fit, GetFirstRow returns
				// 0.
				int iRow = this.GetFirstRow(Model.NodeIndex.Count - 1, rct);

				// 判断新调整的FirstRow值与旧的FirstRow值相等，则无须调整
				if (iRow != this.FirstRow)
				{	
					// When iRow equals FirstRow, the first pass's ViewList is kept as is.
					this.FirstRow = iRow;
					ViewList = new List<IViewNote>();
					heightBound = 0;
					for (int i = iRow; i < Model.NodeIndex.Count; i ++)
					{	
						real = i;	
						prevBottom = heightBound;


						int height = 0;
						if (i == this.SelectedRow) 
						{
							height = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
							isSelected = true;
						}
						else
						{
							height = GetDefaultINodeHeight(Model.NodeIndex[i]);
							isSelected = false;
						}

						heightBound += height;
                
						Rectangle rectangle = new Rectangle(rct.Left, prevBottom, rct.Width, height);
						INode node = Model.NodeIndex[real];
						IViewNote view = null;
						switch (node.NodeType)
						{
							case NodeType.NoteType: view = new NoteTypeView(node, rectangle); break;
							case NodeType.NoteItem: view = new NoteItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, isSelected); break;
						}
						ViewList.Add(view);  // 一个个的显示区域绘画实例

						isToFinality = (i == (Model.NodeIndex.Count - 1 ) ); 
						// This rebuild stops at greater-or-equal, so an exact fill also records
						// OffsetY, as 0.
						if (heightBound >= rct.Height)
						{
							m_OffsetY = (heightBound - rct.Height);
							break;
						}
					}
				}
			}
			else
			{
				blResult = true;
				IsAdjust = false;
				return blResult; 
			}
			blResult = true;
			IsAdjust = false;
			}
			catch
			{
			}
			return blResult;
		}

		// Resize中的CreateListViewNodeDataStruct启用重新计算（与通常版的区别在于来确定ViewList中的数据结构）所不同之处在于ViewList此时就是是（通常版是将ViewList赋给Model.NodeIndex使用）
		public bool CreateNodeDataStructResize(Rectangle rct, bool bLoadView)
		{
			// Layout used after a resize. Rows are placed top-down from FirstRow until they reach
			// the height, equal counting as full. If they fill it, the layout stands; if they run
			// out with FirstRow above zero, FirstRow is pulled back with GetFirstRow and the rows
			// are placed again, so a taller area shows earlier rows instead of blank space. It
			// returns true whenever the model is non-empty.
			bool blResult = false;
			if (this.Model.NodeIndex.Count <= 0) return blResult;


			ViewList = new List<IViewNote>();

			int prevBottom = 0;		// 上一条目上边缘距ListModel控件

			int heightBound = 0;	// 当前条目整体占据的总高度

			int real = 0;			// 以目前第一行为起始位置

			// 不超出最后一行的判断条件
			bool isToFinality = false;// firstRow的序号是否已达到或超过Model.Index.Count-1
			bool isSelected = false;// 目前正在绘制的项目是否为目前的选中项

			// real 是第一行，即当前需要起始显示的那个条目序号

			// 计算显示范围的总高度
			
			for (int i = this.FirstRow; i < Model.NodeIndex.Count; i ++)
			{	
				real = i;	
				prevBottom = heightBound;

				int height = 0;
				if (i == this.SelectedRow) 
				{
					height = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
					isSelected = true;
				}
				else
				{
					height = GetDefaultINodeHeight(Model.NodeIndex[i]);
					isSelected = false;
				}

				heightBound += height;
                
				Rectangle rectangle = new Rectangle(rct.Left, prevBottom, rct.Width, height);
                INode node = Model.NodeIndex[real];
                IViewNote view = null;
                switch (node.NodeType)
                {
					case NodeType.NoteType: view = new NoteTypeView(node, rectangle); break;
					case NodeType.NoteItem: view = new NoteItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, isSelected); break;
                }
                ViewList.Add(view);  // 一个个的显示区域绘画实例

                // 已经超过最后一个条目的bottom在整个显示区域的offset偏移位
				isToFinality = (i == (Model.NodeIndex.Count - 1 ) ); 
				// isToFinality is updated for every placed row, so after a pass that ran out of
				// rows it is true.
				if (heightBound >= rct.Height)
				{
					m_OffsetY = (heightBound - rct.Height);
					break;
				}
			}

			// 完整显示或没有完整显示，但调整不了，同为上边零界判断旧调整成FirstRow = 0后情况，返回值FALSE，表示不调整FirstRow
			if (heightBound >= rct.Height)
			{
				blResult = true;
				IsAdjust = false;
				return blResult; 
			}
			// All rows from 0 fit, so there is nothing above to pull in.
			if (heightBound < rct.Height && FirstRow == 0 && isToFinality)
			{
				blResult = true;
				IsAdjust = false;
				return blResult; 
			}
			else if (heightBound < rct.Height && FirstRow != 0 && isToFinality)
			{
				// Same example as the scroll case: 10 rows of 28, height 100 and FirstRow 8 give
				// FirstRow 6, rows 6 to 9 and OffsetY 12.
				int iRow = this.GetFirstRow(Model.NodeIndex.Count - 1, rct);

				// 判断新调整的FirstRow值与旧的FirstRow值相等，则无须调整
				if (iRow != this.FirstRow)
				{	
					this.FirstRow = iRow;
					ViewList = new List<IViewNote>();
					heightBound = 0;
					for (int i = iRow; i < Model.NodeIndex.Count; i ++)
					{	
						real = i;	
						prevBottom = heightBound;

						int height = 0;
						if (i == this.SelectedRow) 
						{
							height = GetDefaultSelectedINodeHeight(m_Control, Model.NodeIndex[i], rct.Width);
							isSelected = true;
						}
						else
						{
							height = GetDefaultINodeHeight(Model.NodeIndex[i]);
							isSelected = false;
						}

						heightBound += height;
                
						Rectangle rectangle = new Rectangle(rct.Left, prevBottom, rct.Width, height);
						INode node = Model.NodeIndex[real];
						IViewNote view = null;
						switch (node.NodeType)
						{
							case NodeType.NoteType: view = new NoteTypeView(node, rectangle); break;
							case NodeType.NoteItem: view = new NoteItemView(Graphics.FromHwnd(m_Control.Handle), node, rectangle, isSelected); break;
						}
						ViewList.Add(view);  // 一个个的显示区域绘画实例

						isToFinality = (i == (Model.NodeIndex.Count - 1 ) ); 
						if (heightBound >= rct.Height)
						{
							m_OffsetY = (heightBound - rct.Height);
							break;
						}
					}
				}

				blResult = true;
				IsAdjust = false;
				return blResult; 
			}
			else
			{
				// 未知的条件，按默认方式处理
				System.Console.WriteLine("进入了奇怪的逻辑判断中-----if (iHeight < rct.Height && FirstRow != 0 && !IsToFinality)");
				blResult = true;
				IsAdjust = false;
				return blResult; 
			}
		}

		/// <summary>
		/// Sums the heights of the views in ViewList and compares them against RectangleBound's
		/// height rather than a passed rectangle, so RectangleBound must hold the current display
		/// area; an equal total counts as more.
		/// </summary>
		public bool IsMoreThanRectangleHeight()
		{
			bool blResult = false;

			int iNodes = 0;
			for (int i =0; i < ViewList.Count; i++)
			{
				iNodes += ViewList[i].RectangleBound.Height;
				if (iNodes >= this.RectangleBound.Height) { blResult = true; break;} 
			}

			return blResult;
		}

		/// <summary>
		/// Paints each view in ViewList in one of four states. ViewList[i] is taken to be row
		/// FirstRow + i, which holds after each layout method here, since each either builds from
		/// FirstRow or sets FirstRow to the first view's row. Hover comes from asking each view
		/// whether the mouse arguments fall inside it.
		/// </summary>
		public void DrawNodes(PaintEventArgs e, MouseEventArgs mea)
		{			
			bool finding = false;
			for (int i = 0; i < this.ViewList.Count; i ++)
			{
				int real = this.FirstRow + i;

				finding = false;

				if (ViewList[i].MouseMoveDetect(mea))
			    {
					finding = true; 
			    }

				// The selected row draws with or without the hover frame; other rows draw the
				// hover or the normal background.
				if (real == this.SelectedRow) 
				{ 
					if (finding) 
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
					if (finding) 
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
        #region Node节点改变
        /// <summary>
        /// Both events share the NodeSelectedValueChanged delegate type and are raised together by
        /// the SelectedRow setter on a real change.
        /// </summary>
        public event NodeSelectedValueChanged NodeSelectedIndexChangled;
        public event NodeSelectedValueChanged NodeSelectedValueChangled;
        /// <summary>
        /// Lets outside code raise the event; sender is ignored and e is passed through.
        /// </summary>
        public void OnNodeSelectedIndexChange(object sender,EventArgs e)
        {
            if (NodeSelectedIndexChangled != null) NodeSelectedIndexChangled(e);
        }
        public void OnNodeSelectedValueChange(object sender, EventArgs e)
        {
            if (NodeSelectedValueChangled != null) NodeSelectedValueChangled(e);
        }
        #endregion
	}
}
