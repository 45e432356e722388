/*
 * Groups six colours into one serialisable value: outer and inner border colours, plus begin and
 * end colours for an upper and a lower gradient. A property grid edits the value through
 * ColorStructFor4LevelLinearGradientConverter. Colours are set either by the six-argument
 * constructor or by the individual properties, which only store and return the fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace ElraTra.Common.UI
{
    /// <summary>
    /// 四段线性渐变的颜色结构：外边框、内边框、上半段起止色、下半段起止色。
    /// 上半段从 0 渐变到基准位置，下半段从分界位置渐变到底部（见 HelperForRender）。
    /// 可序列化，窗体设计器把它存放在 .resx 中。
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ColorStructFor4LevelLinearGradientConverter))]
    public struct ColorStructFor4LevelLinearGradient
    {
        #region 成员变量

        /// <summary>
        /// A default instance, from default(...) or the parameterless struct constructor, leaves
        /// all six fields as Color.Empty.
        /// </summary>
        private Color m_ColorForBorderOuter;
        private Color m_ColorForBorderInner;
        private Color m_ColorForTopBegin;
        private Color m_ColorForTopEnd;
        private Color m_ColorForBottomBegin;
        private Color m_ColorForBottomEnd;

        #endregion

        #region 构造函数

        /// <summary>
        /// 以六种颜色初始化
        /// </summary>
        /// <param name="colorForBorderOuter">外边框色</param>
        /// <param name="colorForBorderInner">内边框色</param>
        /// <param name="colorForTopBegin">上半段起始色</param>
        /// <param name="colorForTopEnd">上半段结束色</param>
        /// <param name="colorForBottomBegin">下半段起始色</param>
        /// <param name="colorForBottomEnd">下半段结束色</param>
        public ColorStructFor4LevelLinearGradient(Color colorForBorderOuter, Color colorForBorderInner,
            Color colorForTopBegin, Color colorForTopEnd, Color colorForBottomBegin, Color colorForBottomEnd)
        {
            // Arguments are stored in field order: outer border, inner border, top begin, top end,
            // bottom begin, bottom end. All six are Color, so swapping two at a call site still
            // compiles.
            m_ColorForBorderOuter = colorForBorderOuter;
            m_ColorForBorderInner = colorForBorderInner;
            m_ColorForTopBegin = colorForTopBegin;
            m_ColorForTopEnd = colorForTopEnd;
            m_ColorForBottomBegin = colorForBottomBegin;
            m_ColorForBottomEnd = colorForBottomEnd;
        }

        #endregion

        #region 公有属性

        /// <summary>
        /// 外边框色
        /// </summary>
        [Description("外边框色")]
        public Color ColorForBorderOuter
        {
            get { return m_ColorForBorderOuter; }
            // Because this is a struct, a copy returned by another object's property is separate;
            // setting a colour on that copy leaves the owner unchanged, so the whole value must be
            // assigned back.
            set { m_ColorForBorderOuter = value; }
        }

        /// <summary>
        /// 内边框色
        /// </summary>
        [Description("内边框色")]
        public Color ColorForBorderInner
        {
            get { return m_ColorForBorderInner; }
            set { m_ColorForBorderInner = value; }
        }

        /// <summary>
        /// 上半段起始色
        /// </summary>
        [Description("上半段起始色")]
        public Color ColorForTopBegin
        {
            get { return m_ColorForTopBegin; }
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

        #endregion
    }
}
