/*
 * Fits a string into a given width for single-line drawing. GetSingleLineShowText returns the
 * whole text when it fits. Otherwise it returns a prefix followed by the caller's mark. The prefix
 * length is found by a binary search that measures each candidate with Graphics.MeasureString, and
 * the last measured size is passed back through the out parameter.
 */
using System.Drawing;

namespace ElraTra.Control.Component
{
    public static class ComputePaintCharHelper
    {
        /// <summary>
        /// 获得单行文本显示时的实际显示文本
        /// </summary>
        /// <param name="size">显示文本的宽高</param>
        public static string GetSingleLineShowText(Graphics g, string text, Font font,
            float limitWidth, StringFormat sf, string mark, out SizeF size)
        {
            #region 简易二分查找算法
            // Null or empty text returns an empty string and SizeF.Empty before anything is
            // measured.
            if (string.IsNullOrEmpty(text))
            {
                size = SizeF.Empty;
                return "";
            }
            int bottom = 0;
            int top = text.Length - 1;
            int mid = top;
            size = g.MeasureString(text, font, 0, sf);
            if (size.Width <= limitWidth)
            {
                return text;
            }
            string showText = null;
            while (bottom <= top)
            {
                // mid is the index of the prefix's last character. With six characters the first
                // probe is (0+5)>>1 = 2, which measures the first three characters plus the mark.
                mid = (bottom + top) >> 1;
                showText = text.Substring(0, mid + 1);
                size = g.MeasureString(showText + mark, font, 0, sf);
                if (size.Width > limitWidth)
                {
                    top = mid - 1;
                }
                else if (size.Width < limitWidth)
                {
                    bottom = mid + 1;
                }
                else
                {
                    return showText;
                }
            }
            // The search can end on a probe that was too wide. In that case characters are dropped
            // from that prefix one at a time until prefix plus mark fits. If no character is left,
            // an empty string is returned without the mark.
            while (size.Width > limitWidth)
            {
                mid--;
                if (mid < 0)
                    return "";
                showText = showText.Substring(0, mid + 1);
                size = g.MeasureString(showText + mark, font, 0, sf);
            }
            return showText + mark;

            #endregion
        }
    }
}
