/*
 * Holds one entry for a list: its display text, an optional image, an arbitrary Tag value and an
 * Enable flag. The parameterless constructor keeps the default text "ListBoxAdvItem" and a null
 * image, and the text-only constructor passes a null image. ToString returns the stored text, so
 * anything that displays the item through ToString shows that text, including null when the item
 * was constructed with null. Dispose only clears the image and tag references; it does not call
 * Dispose on the image. The item can be called again afterwards and is then left with no image and
 * no tag.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace ElraTra.Common.UI
{
    /// <summary>
    /// 这个类是放在 ListBoxAdv 中的项
    /// 每一个项显示的是一段文本
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ListBoxAdvItem : IDisposable
    {
        /// <summary>
        /// Ctor
        /// </summary>
        public ListBoxAdvItem()
        {
        }

        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="text"></param>
        public ListBoxAdvItem(string text)
            : this(text, null)
        {

        }
        /// <summary>
        /// Ctor
        /// </summary>
        /// <param name="text"></param>
        /// <param name="image"></param>
        public ListBoxAdvItem(string text, System.Drawing.Image image)
        {
            // Stores the arguments as given, without validation, so a null text replaces the
            // default.
            m_Text = text;
            m_Image = image;
        }


        /// <summary>
        /// 显示的文字
        /// </summary>
        [Description("当前条目中显示的文字")]
        [DefaultValue("ListBoxAdvItem")]
        [Localizable(true)]
        public string Text
        {
            get { return m_Text; }
            set { m_Text = value; }
        }

        /// <summary>
        /// 显示的图片
        /// </summary>
        [Description("当前条目中显示的图片")]
        [DefaultValue(typeof(Image), "null")]
        public System.Drawing.Image Image
        {
            get { return m_Image; }
            set { m_Image = value; }

        }

        /// <summary>
        /// 数据源,可按自己实际需要进行赋值
        /// </summary>
        [Bindable(true)]
        [Localizable(false)]
        [DefaultValue("")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [TypeConverter(typeof(StringConverter))]
        public object Tag
        {
            get { return m_Tag; }
            set { m_Tag = value; }
        }
        /// <summary>
        /// 数据源,可按自己实际需要进行赋值
        /// </summary>
        object m_Tag;

        /// <summary>
        /// Item可用?
        /// </summary>
        [Description("当前条目是否可用")]
        [DefaultValue(typeof(bool), "true")]
        public bool Enable
        {
            get { return m_Enable; }
            set { m_Enable = value; }
        }

        /// <summary>
        /// Override ToString
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns the field directly, so it can be null.
            return m_Text;
        }
        System.Drawing.Image m_Image;
        /// <summary>
        /// Items start enabled unless Enable is set to false.
        /// </summary>
        bool m_Enable = true;
        string m_Text = "ListBoxAdvItem";

        #region Dispose
        /// <summary>
        /// 显式的释放资源
        /// </summary>
        public void Dispose()
        {
            // Only drops the references. The Image object itself is not disposed here.
            m_Image = null;
            m_Tag = null;
        }
        #endregion
    }
}
