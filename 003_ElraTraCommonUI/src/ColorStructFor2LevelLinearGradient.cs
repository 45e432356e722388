/*
 * A serialisable value type holding a begin colour and an end colour; its TypeConverter attribute
 * hands design-time display and editing to ColorStructFor2LevelLinearGradientConverter.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace ElraTra.Common.UI
{
    /// <summary>
    /// 两段线性渐变的颜色结构：起始色、结束色。
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ColorStructFor2LevelLinearGradientConverter))]
    public struct ColorStructFor2LevelLinearGradient
    {
        /// <summary>
        /// With no constructor, a default instance leaves both colours as Color.Empty.
        /// </summary>
        private Color m_ColorForBegin;
        private Color m_ColorForEnd;

        /// <summary>
        /// 起始色
        /// </summary>
        [Description("起始色")]
        public Color ColorForBegin
        {
            get { return m_ColorForBegin; }
            set { m_ColorForBegin = value; }
        }

        /// <summary>
        /// 结束色
        /// </summary>
        [Description("结束色")]
        public Color ColorForEnd
        {
            get { return m_ColorForEnd; }
            set { m_ColorForEnd = value; }
        }
    }
}
