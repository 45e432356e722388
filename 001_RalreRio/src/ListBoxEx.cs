/*
 * Draws a list box whose rows alternate two background colours, take a highlight colour when
 * selected, show an optional icon before the text and get a custom border. The constructor
 * switches the control to owner drawing, so the system calls OnDrawItem for each visible row;
 * WndProc adds the border after each paint. Items is a typed view that forwards every call through
 * BaseItems to the base ListBox collection, so both share one store. Each colour or ellipsis
 * setter stores its value and invalidates, so the change appears on the next paint.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RalreRio
{
    /// <summary>
    /// 自定义ListBox控件：隔行换色、选中色、边框色、图标与文字省略号，列表项为 ListBoxExItem。
    /// </summary>
    public class ListBoxEx : ListBox
    {
        #region 成员变量

        /// <summary>
        /// 边框颜色
        /// </summary>
        private Color m_BorderColor = Color.FromArgb(108, 107, 107);

        /// <summary>
        /// 奇数行（第1、3、5…行）背景色
        /// </summary>
        private Color m_RowBackColor1 = Color.White;

        /// <summary>
        /// 偶数行（第2、4、6…行）背景色
        /// </summary>
        private Color m_RowBackColor2 = Color.FromArgb(224, 224, 224);

        /// <summary>
        /// 选中行背景色
        /// </summary>
        private Color m_SelectedColor = Color.FromArgb(51, 161, 224);

        /// <summary>
        /// 文字过长时是否以省略号结尾
        /// </summary>
        private bool m_IsAutoWordEllipsis = false;

        /// <summary>
        /// 强类型的列表项集合
        /// </summary>
        private ListBoxExItemCollection m_Items;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 RalreRio.ListBoxEx 类的实例。
        /// </summary>
        public ListBoxEx()
        {
            // The wrapper holds no items of its own, so it can be created before the base
            // collection is touched. Owner drawing is what routes painting to OnDrawItem; with the
            // default mode the base ListBox draws rows itself and the colour properties have no
            // visible effect.
            m_Items = new ListBoxExItemCollection(this);
            base.DrawMode = DrawMode.OwnerDrawFixed;
        }

        #endregion

        #region 公有属性

        /// <summary>
        /// 获取或设置边框颜色
        /// </summary>
        [Description("边框颜色"), DefaultValue(typeof(Color), "108, 107, 107")]
        public Color BorderColor
        {
            get { return m_BorderColor; }
            set
            {
                m_BorderColor = value;
                // Invalidate leads to a new WM_PAINT, so both the rows and the border drawn in
                // WndProc pick up the new value.
                Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置奇数行背景色
        /// </summary>
        [Description("奇数行背景色"), DefaultValue(typeof(Color), "White")]
        public Color RowBackColor1
        {
            get { return m_RowBackColor1; }
            set
            {
                m_RowBackColor1 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置偶数行背景色
        /// </summary>
        [Description("偶数行背景色"), DefaultValue(typeof(Color), "224, 224, 224")]
        public Color RowBackColor2
        {
            get { return m_RowBackColor2; }
            set
            {
                m_RowBackColor2 = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置选中行背景色
        /// </summary>
        [Description("选中行背景色"), DefaultValue(typeof(Color), "51, 161, 224")]
        public Color SelectedColor
        {
            get { return m_SelectedColor; }
            set
            {
                m_SelectedColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置文字过长时是否以省略号结尾
        /// </summary>
        [Description("文字过长时以省略号结尾"), DefaultValue(false)]
        public bool IsAutoWordEllipsis
        {
            get { return m_IsAutoWordEllipsis; }
            set
            {
                m_IsAutoWordEllipsis = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 获取列表项集合
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new ListBoxExItemCollection Items
        {
            // Because this hides ListBox.Items with new, code holding the control as a plain
            // ListBox still reaches the untyped ObjectCollection and can add objects that are not
            // ListBoxExItem. Content serialisation makes the designer write out the items inside
            // the collection rather than the property itself.
            get { return m_Items; }
        }

        /// <summary>
        /// 基类的原始列表项集合，供 ListBoxExItemCollection 使用
        /// </summary>
        internal ObjectCollection BaseItems
        {
            // Internal because the public name Items is taken by the typed wrapper; this accessor
            // is the wrapper's only route to the stored objects.
            get { return base.Items; }
        }

        #endregion

        #region 重写系统方法

        /// <summary>
        /// 绘制一行：背景（隔行色或选中色）、图标、文字
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // The base call raises the DrawItem event first, so anything a handler draws is then
            // painted over by the code below.
            base.OnDrawItem(e);
            // Index is -1 when the list has no items, and the range check also stops a stale index
            // from reaching base.Items.
            if (e.Index < 0 || e.Index >= base.Items.Count)
            {
                return;
            }

            Graphics g = e.Graphics;
            Rectangle bounds = e.Bounds;
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;

            // The first row (index 0) uses RowBackColor1, the second RowBackColor2, and so on.
            Color backColor = selected ? m_SelectedColor
                : (e.Index % 2 == 0 ? m_RowBackColor1 : m_RowBackColor2);
            // A transparent row colour lets the list box's own BackColor show through.
            using (SolidBrush brush = new SolidBrush(BackColor))
            {
                // BackColor is painted first. A row colour with alpha between 1 and 254 then
                // blends over it; at alpha 0 the second fill is skipped.
                g.FillRectangle(brush, bounds);
            }
            if (backColor.A > 0)
            {
                using (SolidBrush brush = new SolidBrush(backColor))
                {
                    g.FillRectangle(brush, bounds);
                }
            }

            object value = base.Items[e.Index];
            ListBoxExItem item = value as ListBoxExItem;
            // An item's Text is never null because its setter maps null to an empty string.
            // Objects added through the base collection are shown with Convert.ToString.
            string text = item != null ? item.Text : Convert.ToString(value);
            // Leaves a 2-pixel margin on the left and right of the text.
            Rectangle textRect = new Rectangle(bounds.X + 2, bounds.Y, bounds.Width - 4, bounds.Height);

            if (item != null && item.Image != null)
            {
                // The icon is drawn as a square that fits the row height minus 4 but is never
                // enlarged past the image's own height. Example: row height 20 with a 32x32 image
                // gives size 16 at a vertical offset of (20 - 16) / 2 = 2. A wide image is
                // squeezed into the square.
                int size = Math.Min(bounds.Height - 4, item.Image.Height);
                Rectangle imageRect = new Rectangle(bounds.X + 2, bounds.Y + (bounds.Height - size) / 2, size, size);
                g.DrawImage(item.Image, imageRect);
                // Text starts 4 pixels after the icon and keeps the 2-pixel right margin.
                textRect.X = imageRect.Right + 4;
                textRect.Width = bounds.Right - textRect.X - 2;
            }

            // SingleLine stops wrapping; without EndEllipsis, long text is cut at the edge of
            // textRect.
            TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine;
            if (m_IsAutoWordEllipsis)
            {
                flags |= TextFormatFlags.EndEllipsis;
            }
            // ForeColor is used on every row, including the selected one.
            TextRenderer.DrawText(g, text, Font, textRect, ForeColor, flags);
        }

        /// <summary>
        /// 可变行高时每行取 ItemHeight
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMeasureItem(MeasureItemEventArgs e)
        {
            base.OnMeasureItem(e);
            e.ItemHeight = ItemHeight;
        }

        /// <summary>
        /// 选中行变化时重绘，使旧选中行恢复隔行色
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            Invalidate();
        }

        /// <summary>
        /// 系统绘制之后补画边框
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            // The base window procedure paints first; drawing the border before it would let the
            // system paint cover the border again.
            base.WndProc(ref m);
            // WM_PAINT: the border is drawn over the client edge once the items are painted.
            if (m.Msg == 0x000F && BorderStyle != BorderStyle.None && IsHandleCreated)
            {
                // The rectangle stops at ClientSize - 1 so its right and bottom lines land on the
                // last pixel. For example, a 120x80 client area gives corners (0, 0) and (119,
                // 79). These lines overpaint the outermost pixels of the rows.
                using (Graphics g = Graphics.FromHwnd(Handle))
                using (Pen pen = new Pen(m_BorderColor))
                {
                    g.DrawRectangle(pen, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// ListBoxEx 的强类型列表项集合，存取都落在 ListBox 的原始集合上。
    /// </summary>
    public class ListBoxExItemCollection : IEnumerable<ListBoxExItem>
    {
        #region 成员变量

        /// <summary>
        /// 所属列表
        /// </summary>
        private ListBoxEx m_Owner;

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化一个新的 RalreRio.ListBoxExItemCollection 类的实例。
        /// </summary>
        /// <param name="owner">所属列表</param>
        internal ListBoxExItemCollection(ListBoxEx owner)
        {
            // Every member forwards to the owner's base collection, so this object keeps no count
            // or order of its own.
            m_Owner = owner;
        }

        #endregion

        #region 公有成员

        /// <summary>
        /// 获取项数
        /// </summary>
        public int Count
        {
            // Counts every object in the base collection, including any that are not
            // ListBoxExItem.
            get { return m_Owner.BaseItems.Count; }
        }

        /// <summary>
        /// 按位置获取或设置列表项
        /// </summary>
        /// <param name="index">位置</param>
        public ListBoxExItem this[int index]
        {
            // The cast throws InvalidCastException if the base collection holds a foreign object
            // at this index.
            get { return (ListBoxExItem)m_Owner.BaseItems[index]; }
            set { m_Owner.BaseItems[index] = value; }
        }

        /// <summary>
        /// 在末尾加入一项
        /// </summary>
        /// <param name="item">列表项</param>
        /// <returns>新项的位置</returns>
        public int Add(ListBoxExItem item)
        {
            // Returns the index that the base collection reports for the new item.
            return m_Owner.BaseItems.Add(item);
        }

        /// <summary>
        /// 在末尾加入多项
        /// </summary>
        /// <param name="items">列表项</param>
        public void AddRange(ListBoxExItem[] items)
        {
            m_Owner.BaseItems.AddRange(items);
        }

        /// <summary>
        /// 在指定位置插入一项
        /// </summary>
        /// <param name="index">位置</param>
        /// <param name="item">列表项</param>
        public void Insert(int index, ListBoxExItem item)
        {
            m_Owner.BaseItems.Insert(index, item);
        }

        /// <summary>
        /// 移除一项
        /// </summary>
        /// <param name="item">列表项</param>
        public void Remove(ListBoxExItem item)
        {
            // ListBoxExItem does not override Equals, so only that exact instance matches; another
            // item with the same text is not removed.
            m_Owner.BaseItems.Remove(item);
        }

        /// <summary>
        /// 移除指定位置的项
        /// </summary>
        /// <param name="index">位置</param>
        public void RemoveAt(int index)
        {
            m_Owner.BaseItems.RemoveAt(index);
        }

        /// <summary>
        /// 清空
        /// </summary>
        public void Clear()
        {
            m_Owner.BaseItems.Clear();
        }

        /// <summary>
        /// 是否包含某项
        /// </summary>
        /// <param name="item">列表项</param>
        /// <returns>包含时为 true</returns>
        public bool Contains(ListBoxExItem item)
        {
            return m_Owner.BaseItems.Contains(item);
        }

        /// <summary>
        /// 取某项的位置
        /// </summary>
        /// <param name="item">列表项</param>
        /// <returns>位置，没有时为 -1</returns>
        public int IndexOf(ListBoxExItem item)
        {
            return m_Owner.BaseItems.IndexOf(item);
        }

        /// <summary>
        /// 枚举列表项
        /// </summary>
        /// <returns>枚举器</returns>
        public IEnumerator<ListBoxExItem> GetEnumerator()
        {
            // Each element is cast only when the enumeration reaches it, so a foreign object
            // throws at that point rather than up front.
            foreach (object value in m_Owner.BaseItems)
            {
                yield return (ListBoxExItem)value;
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            // The non-generic enumerator forwards to the typed one, so foreach over IEnumerable
            // casts in the same way.
            return GetEnumerator();
        }

        #endregion
    }
}
