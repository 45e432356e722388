/*
 * Supplies the title bar image as one 24 by 24 Bitmap, made on first use and shared after that.
 */
namespace CommonAutoUpdate.Properties
{
    using System.Drawing;

    /// <summary>
    /// 资源类:原资源图片不在源码中,以同尺寸的空白图片代替
    /// </summary>
    internal class Resources
    {
        private static Bitmap m_无线商机 = null;

        internal Resources()
        {
        }

        /// <summary>
        /// 标题栏图标(空白占位图)
        /// </summary>
        internal static Bitmap 无线商机
        {
            get
            {
                // Created only once; later calls return the same Bitmap, so callers must not
                // dispose it.
                if (m_无线商机 == null)
                    m_无线商机 = new Bitmap(24, 24);
                return m_无线商机;
            }
        }
    }
}
