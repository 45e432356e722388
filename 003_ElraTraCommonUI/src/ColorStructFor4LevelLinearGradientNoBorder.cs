/*
 * Holds the same top and bottom gradient colour pairs as ColorStructFor4LevelLinearGradient but no
 * border colours, as a serialisable struct edited at design time through
 * ColorStructFor4LevelLinearGradientNoBorderConverter.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace ElraTra.Common.UI
{
    /// <summary>
    /// 不带边框的四段线性渐变颜色结构：上半段起止色、下半段起止色。
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ColorStructFor4LevelLinearGradientNoBorderConverter))]
    public struct ColorStructFor4LevelLinearGradientNoBorder
    {
        /// <summary>
        /// There is no constructor, so a default instance has all four colours as Color.Empty until
        /// each property is set.
        /// </summary>
        private Color m_ColorForTopBegin;
        private Color m_ColorForTopEnd;
        private Color m_ColorForBottomBegin;
        private Color m_ColorForBottomEnd;

        /// <summary>
        /// 上半段起始色
        /// </summary>
        [Description("上半段起始色")]
        public Color ColorForTopBegin
        {
            get { return m_ColorForTopBegin; }
            // Setting a colour changes only this copy of the struct; a value read from another
            // object's property must be assigned back for the change to persist.
            set { m_ColorForTopBegin = value; }
        }

        /// <summary>
        /// 上半段结束色
        /// </summary>
        [Description("上半段结束色")]
        public Color ColorForTopEnd
        {
            get { return m_ColorForTopEnd; }
            set { m_ColorForTopEnd = value; }
        }

        /// <summary>
        /// 下半段起始色
        /// </summary>
        [Description("下半段起始色")]
        public Color ColorForBottomBegin
        {
            get { return m_ColorForBottomBegin; }
            set { m_ColorForBottomBegin = value; }
        }

        /// <summary>
        /// 下半段结束色
        /// </summary>
        [Description("下半段结束色")]
        public Color ColorForBottomEnd
        {
            get { return m_ColorForBottomEnd; }
            set { m_ColorForBottomEnd = value; }
        }
    }
}
