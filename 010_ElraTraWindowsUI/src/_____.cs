/*
 * Supplies named color sets for painting toolbars and menus, the title bar, the status bar, the
 * work area, the login screen and the navigation bar. The base type holds defaults taken from the
 * WinForms ProfessionalColors palette and from fixed RGB values. Eight internal subtypes each
 * replace the normal base color and the four toolbar gradient colors in their constructors, and
 * each points the navigation bar at the NavigateBarColorTable member of the same name. One
 * instance of each is created in static fields and handed out by static properties, so all callers
 * share it, and a setter call on one changes what every caller sees. Pressed and mouse-over colors
 * are not stored settings; every read works them out from ColorNormalBase through GetColor, which
 * shifts each channel and clamps it to 0–255.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using MT.WindowsUI.NavigationPane;

namespace ElraTra.WindowsUI
{
    /// <summary>
    /// 用户界面色彩表类。
    /// 中性文件
    /// </summary>
    public class PredefinedColorTable
    {
        #region 静态系统字段
        //预定义颜色表
        private static PredefinedColorTable m_SystemColor = new PredefinedColorTable();
        /// <summary>
        /// Static field initializers run in textual order, so these eight subtype instances are
        /// built right after the base instance above, the first time the class is touched. Every
        /// later read of a static property returns that same object.
        /// </summary>
        private static Office2003Blue	m_Office2003Blue = new Office2003Blue();
        private static Office2003Silver m_Office2003Silver = new Office2003Silver();
        private static Office2003Olive	m_Office2003Olive = new Office2003Olive();
        private static Office2007Blue	m_Office2007Blue = new Office2007Blue();
        private static Office2007CustomBlue	m_Office2007CustomBlue = new Office2007CustomBlue();
        private static Office2007OdinGray m_Office2007OdinGray = new Office2007OdinGray();
        private static Office2007Black	m_Office2007Black = new Office2007Black();
        private static Office2007Silver	m_Office2007Silver = new Office2007Silver();
        #endregion

        #region 静态属性
        /// <summary>
        /// 系统色彩表
        /// </summary>
        public static PredefinedColorTable SystemColor
        {
            // This is a plain base instance that changes nothing, so its colors are the
            // ProfessionalColors and fixed defaults below. The ProfessionalColors values are
            // copied into the Color fields once, when this instance is built, so a later system
            // theme change is not reflected in them.
            get { return PredefinedColorTable.m_SystemColor; }
        }
        /// <summary>
        /// 获取预定义的office 2003 蓝色色彩表
        /// </summary>
        public static PredefinedColorTable Office2003Blue
        {
            // Each of these properties returns a shared subtype instance typed as the base class.
            // The subtypes are internal, so code outside this assembly reaches them only through
            // these properties.
            get { return PredefinedColorTable.m_Office2003Blue; }
        }
        /// <summary>
        /// 获取预定义的office 2003 银色色彩表
        /// </summary>
        public static PredefinedColorTable Office2003Silver
        {
            get { return PredefinedColorTable.m_Office2003Silver; }
        }
        /// <summary>
        /// 获取预定义的office 2003 橄榄绿色彩表
        /// </summary>
        public static PredefinedColorTable Office2003Olive
        {
            get { return PredefinedColorTable.m_Office2003Olive; }
        }
        /// <summary>
        /// 获取预定义的office 2007 蓝色色彩表
        /// </summary>
        public static PredefinedColorTable Office2007Blue
        {
            get { return PredefinedColorTable.m_Office2007Blue; }
        }
        /// <summary>
        /// 获取预定义的office 2007 自定义蓝色色彩表
        /// </summary>
        public static PredefinedColorTable Office2007CustomBlue
        {
            get { return PredefinedColorTable.m_Office2007CustomBlue; }
        }
        /// <summary>
        /// 获取预定义的office 2007 橄榄灰色彩表
        /// </summary>
        public static PredefinedColorTable Office2007OdinGray
        {
            get { return PredefinedColorTable.m_Office2007OdinGray; }
        }
        /// <summary>
        /// 获取预定义的office 2007 黑色色彩表
        /// </summary>
        public static PredefinedColorTable Office2007Black
        {
            get { return PredefinedColorTable.m_Office2007Black; }
        }
        /// <summary>
        /// 获取预定义的office 2007 银色色彩表
        /// </summary>
        public static PredefinedColorTable Office2007Silver
        {
            get { return PredefinedColorTable.m_Office2007Silver; }
        }
        #endregion
        #region 常规
        /// <summary>
        /// Only the base instance keeps this default, because every subtype constructor overwrites
        /// it. ColorPressedBase and ColorMouseOverBase are both derived from this value, so
        /// changing it through the setter also moves those two colors.
        /// </summary>
        private Color m_ColorNormalBase = ProfessionalColors.ToolStripGradientMiddle;
        /// <summary>
        /// 正常显示标准色
        /// </summary>
        public virtual System.Drawing.Color ColorNormalBase
        {
            get { return this.m_ColorNormalBase; }
            set { this.m_ColorNormalBase = value; }
        }
        /// <summary>
        /// The getter below overwrites this field with a freshly derived value on every read, so
        /// the initializer's color is never what callers get back.
        /// </summary>
        private Color m_ColorPressedBase = ProfessionalColors.ButtonPressedGradientMiddle;
        /// <summary>
        /// 按下显示标准色
        /// </summary>
        public virtual System.Drawing.Color ColorPressedBase
        {
            get
            {
                // Darkens the normal color and leaves alpha unchanged. For example,
                // Office2003Blue's normal color is (255,129,168,226) in ARGB, and the offsets
                // (0,-35,-24,-9) give (255,94,144,217). The result is recomputed on each read, so
                // it always follows the current ColorNormalBase.
                this.m_ColorPressedBase = this.GetColor(this.ColorNormalBase, 0, -35, -24, -9);
                return this.m_ColorPressedBase;
            }
        }
        /// <summary>
        /// Holds the last derived mouse-over color. Like m_ColorPressedBase, it is replaced on
        /// every read, so the initializer's color is never returned.
        /// </summary>
        private Color m_ColorSelectedBase = ProfessionalColors.ButtonSelectedGradientMiddle;
        /// <summary>
        /// 选定状态色
        /// </summary>
        public virtual System.Drawing.Color ColorMouseOverBase
        {
            get
            {
                // Uses a smaller darkening than the pressed state, so the mouse-over color falls
                // between normal and pressed. With Office2003Blue, (129,168,226) becomes
                // (116,160,223) from the offsets (-13,-8,-3), and alpha stays at 255.
                this.m_ColorSelectedBase = this.GetColor(this.ColorNormalBase, 0, -13, -8, -3);
                return this.m_ColorSelectedBase;
            }
        }
        #endregion

        #region 界面表现----------------------------------------WorkSpaceCanvas菜单栏、菜单、工具条等

        /// <summary>
        /// The four toolbar gradient colors below are the only ones the subtypes change, besides
        /// ColorNormalBase. The base defaults come from ProfessionalColors.
        /// </summary>
        private Color m_ColorGradientBegin = ProfessionalColors.ToolStripGradientBegin;
        /// <summary>
        /// 菜单栏、菜单、工具条等的开始渐变色
        /// </summary>
        public virtual System.Drawing.Color ColorGradientBegin
        {
            get { return this.m_ColorGradientBegin; }
            set { this.m_ColorGradientBegin = value; }
        }

        private Color m_ColorGradientEnd = ProfessionalColors.ToolStripGradientEnd;
        /// <summary>
        /// 菜单栏、菜单、工具条等的结束渐变色
        /// </summary>
        public virtual System.Drawing.Color ColorGradientEnd
        {
            get { return this.m_ColorGradientEnd; }
            set { this.m_ColorGradientEnd = value; }
        }

        /// <summary>
        /// In the base table, the middle begin and middle end colors both come from
        /// ToolStripGradientMiddle, so the middle band has no color change unless a subtype or
        /// caller sets them apart.
        /// </summary>
        private Color m_ColorGradientMiddleBegin = ProfessionalColors.ToolStripGradientMiddle;

        /// <summary>
        /// 菜单栏、菜单、工具条等的中心开始渐变色
        /// </summary>
        public virtual System.Drawing.Color ColorGradientMiddleBegin
        {
            get { return this.m_ColorGradientMiddleBegin; }
            set { this.m_ColorGradientMiddleBegin = value; }
        }

        private Color m_ColorGradientMiddleEnd = ProfessionalColors.ToolStripGradientMiddle;
        /// <summary>
        /// 菜单栏、菜单、工具条等的中心结束渐变色
        /// </summary>
        public virtual System.Drawing.Color ColorGradientMiddleEnd
        {
            get { return this.m_ColorGradientMiddleEnd; }
            set { this.m_ColorGradientMiddleEnd = value; }
        }

        /// <summary>
        /// From here on, the title, status and work-area colors are fixed RGB values with full
        /// alpha. No subtype here assigns them, so all nine shared tables return the same values
        /// until a caller sets one.
        /// </summary>
        private Color m_ColorTitleBegin = Color.FromArgb(228, 236, 249);
        /// <summary>
        /// 标题栏开始渐变色
        /// </summary>
        public virtual System.Drawing.Color ColorTitleBegin
        {
            get { return this.m_ColorTitleBegin; }
            set { this.m_ColorTitleBegin = value; }
        }

        private Color m_ColorTitleEnd = Color.FromArgb(152, 197, 220);
        /// <summary>
        /// 标题栏结束渐变色
        /// </summary>
        public virtual System.Drawing.Color ColorTitleEnd
        {
            get { return this.m_ColorTitleEnd; }
            set { this.m_ColorTitleEnd = value; }
        }

        /// <summary>
        /// A single color rather than a gradient pair, used for the line between the title bar and
        /// the menu bar.
        /// </summary>
        private Color m_ColorTitleBottom = Color.FromArgb(55, 127, 177);
        /// <summary>
        /// 标题栏与菜单栏中间的分隔条颜色
        /// </summary>
        public virtual System.Drawing.Color ColorTitleBottom
        {
            get { return this.m_ColorTitleBottom; }
            set { this.m_ColorTitleBottom = value; }
        }

        private Color m_ColorStatusBegin = Color.FromArgb(123, 159, 183);
        /// <summary>
        /// 状态栏开始渐变色
        /// </summary>
        public virtual System.Drawing.Color ColorStatusBegin
        {
            get { return this.m_ColorStatusBegin; }
            set { this.m_ColorStatusBegin = value; }
        }

        private Color m_ColorStatusEnd = Color.FromArgb(57, 95, 170);
        /// <summary>
        /// 状态栏结束渐变色
        /// </summary>
        public virtual System.Drawing.Color ColorStatusEnd
        {
            get { return this.m_ColorStatusEnd; }
            set { this.m_ColorStatusEnd = value; }
        }

        /// <summary>
        /// The upper and lower separator lines of the status bar are set separately. This lets the
        /// two lines contrast, one dark and one light.
        /// </summary>
        private Color m_ColorStatusBottomUp = Color.FromArgb(66, 110, 181);
        /// <summary>
        /// 状态栏顶层分隔条颜色
        /// </summary>
        public virtual System.Drawing.Color ColorStatusBottomUp
        {
            get { return this.m_ColorStatusBottomUp; }
            set { this.m_ColorStatusBottomUp = value; }
        }
        private Color m_ColorStatusBottomDown = Color.FromArgb(217, 228, 232);
        /// <summary>
        /// 状态栏底层分隔条颜色
        /// </summary>
        public virtual System.Drawing.Color ColorStatusBottomDown
        {
            get { return this.m_ColorStatusBottomDown; }
            set { this.m_ColorStatusBottomDown = value; }
        }

        /// <summary>
        /// Begin and end are the same color, so a gradient drawn between them comes out as a flat
        /// fill.
        /// </summary>
        private Color m_ColorWorkAreaBegin = Color.FromArgb(122, 142, 167);
        /// <summary>
        /// 工作区的开始渐变色
        /// </summary>
        public virtual System.Drawing.Color ColorWorkAreaBegin
        {
            get { return this.m_ColorWorkAreaBegin; }
            set { this.m_ColorWorkAreaBegin = value; }
        }

        private Color m_ColorWorkAreaEnd = Color.FromArgb(122, 142, 167);
        /// <summary>
        /// 工作区的结束渐变色
        /// </summary>
        public virtual System.Drawing.Color ColorWorkAreaEnd
        {
            get { return this.m_ColorWorkAreaEnd; }
            set { this.m_ColorWorkAreaEnd = value; }
        }

        #endregion

        #region 界面表现----------------------------------------WorkSpaceLoginCanvas窗口登录界面

        /// <summary>
        /// The login-screen colors form their own group, separate from the main window colors
        /// above. No subtype overrides them either, so every table shows the same login screen by
        /// default.
        /// </summary>
        private Color m_ColorForLoginTitleBegin = Color.FromArgb(149, 188, 229);
        /// <summary>
        /// 登录界面标题栏开始渐变色
        /// </summary>
        public virtual System.Drawing.Color ColorForLoginTitleBegin
        {
            get { return this.m_ColorForLoginTitleBegin; }
            set { this.m_ColorForLoginTitleBegin = value; }
        }

        private Color m_ColorForLoginTitleEnd = Color.FromArgb(53, 125, 201);
        /// <summary>
        /// 登录界面标题栏结束渐变色
        /// </summary>
        public virtual System.Drawing.Color ColorForLoginTitleEnd
        {
            get { return this.m_ColorForLoginTitleEnd; }
            set { this.m_ColorForLoginTitleEnd = value; }
        }

        private Color m_ColorForLoginTitleBorder = Color.FromArgb(68, 68, 68);
        /// <summary>
        /// 登录界面 标题栏 边框色
        /// </summary>
        public virtual System.Drawing.Color ColorForLoginTitleBorder
        {
            get { return this.m_ColorForLoginTitleBorder; }
            set { this.m_ColorForLoginTitleBorder = value; }
        }

        private Color m_ColorForLoginWorkAreaBegin = Color.FromArgb(228, 245, 255);
        /// <summary>
        /// 登录界面工作区的开始渐变色
        /// </summary>
        public virtual System.Drawing.Color ColorForLoginWorkAreaBegin
        {
            get { return this.m_ColorForLoginWorkAreaBegin; }
            set { this.m_ColorForLoginWorkAreaBegin = value; }
        }

        /// <summary>
        /// Equal to the work-area begin color, so the login work area is painted as a single flat
        /// color.
        /// </summary>
        private Color m_ColorForLoginWorkAreaEnd = Color.FromArgb(228, 245, 255);
        /// <summary>
        /// 登录界面工作区的结束渐变色
        /// </summary>
        public virtual System.Drawing.Color ColorForLoginWorkAreaEnd
        {
            get { return this.m_ColorForLoginWorkAreaEnd; }
            set { this.m_ColorForLoginWorkAreaEnd = value; }
        }

        private Color m_ColorForLoginStatusBegin = Color.FromArgb(191, 225, 250);
        /// <summary>
        /// 登录界面状态栏开始渐变色
        /// </summary>
        public virtual System.Drawing.Color ColorForLoginStatusBegin
        {
            get { return this.m_ColorForLoginStatusBegin; }
            set { this.m_ColorForLoginStatusBegin = value; }
        }

        /// <summary>
        /// Equal to the status begin color, so the login status bar is also flat.
        /// </summary>
        private Color m_ColorForLoginStatusEnd = Color.FromArgb(191, 225, 250);
        /// <summary>
        /// 登录界面状态栏结束渐变色
        /// </summary>
        public virtual System.Drawing.Color ColorForLoginStatusEnd
        {
            get { return this.m_ColorForLoginStatusEnd; }
            set { this.m_ColorForLoginStatusEnd = value; }
        }

        private Color m_ColorForLoginTextBorder = Color.FromArgb(84, 164, 213);
        /// <summary>
        /// 登录界面状态栏边框色
        /// </summary>
        public virtual System.Drawing.Color ColorForLoginTextBorder
        {
            get { return this.m_ColorForLoginTextBorder; }
            set { this.m_ColorForLoginTextBorder = value; }
        }

        #endregion

        #region 界面表现----------------------------------------ContainerNavbar导航栏

        /// <summary>
        /// 模块控制件颜色表。
        /// </summary>
        public virtual NavigateBarColorTable ContainerNavigateBarColorTable { get { return NavigateBarColorTable.SystemColor; } }

        #endregion
        /// <summary>
        /// 得到色彩值
        /// </summary>
        /// <param name="colorBase"></param>
        /// <param name="a"></param>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private Color GetColor(System.Drawing.Color colorBase, int a, int r, int g, int b)
        {
            // Adds each offset to the matching channel of colorBase. A sum above 255 becomes 255
            // and a sum below 0 becomes 0. Color.FromArgb throws for components outside 0–255, so
            // this clamp keeps any offset from raising an exception. For example, a channel of 20
            // with an offset of -35 gives -15, which becomes 0. A channel of 250 with an offset of
            // +10 gives 260, which becomes 255.
            int aint = colorBase.A;
            int rint = colorBase.R;
            int gint = colorBase.G;
            int bint = colorBase.B;
            // Both callers pass 0 for alpha, so an opaque base color stays opaque. The sum 255 is
            // not above 255, so the else branch runs, and Math.Max keeps it at 255.
            if ((a + aint) > 0xff)
            {
                a = 0xff;
            }
            else
            {
                a = Math.Max(a + aint, 0);
            }
            if ((r + rint) > 0xff)
            {
                r = 0xff;
            }
            else
            {
                r = Math.Max(r + rint, 0);
            }
            if ((g + gint) > 0xff)
            {
                g = 0xff;
            }
            else
            {
                g = Math.Max(g + gint, 0);
            }
            if ((b + bint) > 0xff)
            {
                b = 0xff;
            }
            else
            {
                b = Math.Max(b + bint, 0);
            }
            // The parameters are reused to hold the clamped channel values, passed in the order
            // alpha, red, green, blue.
            return Color.FromArgb(a, r, g, b);
        }

        /// <summary>
        /// 获取显示字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns a fixed display name for the base table, while each subtype returns its own
            // type name. A list or property grid that shows these objects uses this text.
            return "NSuiteFormColorTable";
        }
    }

    #region Office颜色

    /// <summary>
    /// office 2003 蓝色
    /// </summary>
    internal class Office2003Blue : PredefinedColorTable
    {
        /// <summary>
        /// The base constructor runs first and fills every default. This constructor then replaces
        /// only the normal base color and the four toolbar gradient colors, so title, status,
        /// work-area and login colors stay the base values.
        /// </summary>
        public Office2003Blue()
        {

            ColorNormalBase = Color.FromArgb(129, 168, 226);

            ColorGradientBegin = Color.FromArgb(201, 223, 251);
            ColorGradientEnd = Color.FromArgb(165, 196, 239);
            ColorGradientMiddleBegin = Color.FromArgb(165, 196, 239);
            ColorGradientMiddleEnd = Color.FromArgb(129, 168, 226);
        }

        /// <summary>
        /// 模块控制件颜色表。
        /// </summary>
        public override NavigateBarColorTable ContainerNavigateBarColorTable { get { return NavigateBarColorTable.Office2003Blue; } }

        /// <summary>
        /// 获取显示字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Each subtype's ToString returns exactly its type name, which makes the shared tables
            // easy to tell apart when listed.
            return "Office2003Blue";
        }
    }

    /// <summary>
    /// office 2003 银色
    /// </summary>
    internal class Office2003Silver : PredefinedColorTable
    {
        /// <summary>
        /// Silver's normal color (190,190,209) gives a pressed color of (155,166,200) and a
        /// mouse-over color of (177,182,206) through GetColor.
        /// </summary>
        public Office2003Silver()
        {

            ColorNormalBase = Color.FromArgb(190, 190, 209);

            ColorGradientBegin = Color.FromArgb(223, 224, 234);
            ColorGradientEnd = Color.FromArgb(190, 190, 209);
            ColorGradientMiddleBegin = Color.FromArgb(190, 190, 209);
            ColorGradientMiddleEnd = Color.FromArgb(150, 148, 178);
        }

        /// <summary>
        /// 模块控制件颜色表。
        /// </summary>
        public override NavigateBarColorTable ContainerNavigateBarColorTable { get { return NavigateBarColorTable.Office2003Silver; } }

        /// <summary>
        /// 获取显示字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "Office2003Silver";
        }
    }

    /// <summary>
    /// office 2003 橄榄绿
    /// </summary>
    internal class Office2003Olive : PredefinedColorTable
    {
        /// <summary>
        /// Olive's normal color (208,218,176) gives a pressed color of (173,194,167), since none of
        /// the channels goes below 0 after the offsets.
        /// </summary>
        public Office2003Olive()
        {

            ColorNormalBase = Color.FromArgb(208, 218, 176);

            ColorGradientBegin = Color.FromArgb(233, 239, 205);
            ColorGradientEnd = Color.FromArgb(208, 218, 176);
            ColorGradientMiddleBegin = Color.FromArgb(208, 218, 176);
            ColorGradientMiddleEnd = Color.FromArgb(182, 196, 144);
        }

        /// <summary>
        /// 模块控制件颜色表。
        /// </summary>
        public override NavigateBarColorTable ContainerNavigateBarColorTable { get { return NavigateBarColorTable.Office2003Olive; } }

        /// <summary>
        /// 获取显示字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "Office2003Olive";
        }
    }

    /// <summary>
    /// office 2007 蓝色
    /// </summary>
    internal class Office2007Blue : PredefinedColorTable
    {
        /// <summary>
        /// Blue's blue channel is already 255. The pressed offset -9 brings it to 246 and the
        /// mouse-over offset -3 to 252, so (196,221,255) becomes (161,197,246) when pressed and
        /// (183,213,252) on mouse-over.
        /// </summary>
        public Office2007Blue()
        {

            ColorNormalBase = Color.FromArgb(196, 221, 255);

            ColorGradientBegin = Color.FromArgb(227, 239, 255);
            ColorGradientEnd = Color.FromArgb(196, 221, 255);
            ColorGradientMiddleBegin = Color.FromArgb(173, 209, 255);
            ColorGradientMiddleEnd = Color.FromArgb(192, 219, 255);
        }

        /// <summary>
        /// 模块控制件颜色表。
        /// </summary>
        public override NavigateBarColorTable ContainerNavigateBarColorTable { get { return NavigateBarColorTable.Office2007Blue; } }

        /// <summary>
        /// 获取显示字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "Office2007Blue";
        }
    }

    /// <summary>
    /// office 2007 自定义蓝色
    /// </summary>
    internal class Office2007CustomBlue : PredefinedColorTable
    {
        /// <summary>
        /// The normal color (118,226,243) gives a pressed color of (83,202,234). The navigation bar
        /// uses the NavigateBarColorTable member of the same name.
        /// </summary>
        public Office2007CustomBlue()
        {

            ColorNormalBase = Color.FromArgb(118, 226, 243);

            ColorGradientBegin = Color.FromArgb(222, 239, 252);
            ColorGradientEnd = Color.FromArgb(178, 228, 247);
            ColorGradientMiddleBegin = Color.FromArgb(170, 227, 246);
            ColorGradientMiddleEnd = Color.FromArgb(118, 226, 243);
        }

        /// <summary>
        /// 模块控制件颜色表。
        /// </summary>
        public override NavigateBarColorTable ContainerNavigateBarColorTable { get { return NavigateBarColorTable.Office2007CustomBlue; } }

        /// <summary>
        /// 获取显示字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "Office2007CustomBlue";
        }
    }
    /// <summary>
    /// office 2007 橄榄灰
    /// </summary>
    internal class Office2007OdinGray : PredefinedColorTable
    {
        /// <summary>
        /// The normal color is a near-white (242,243,245), so the pressed color (207,219,236) is
        /// the largest visible change among these tables. The gradient pairs alternate between 244
        /// gray and 210 gray.
        /// </summary>
        public Office2007OdinGray()
        {

            ColorNormalBase = Color.FromArgb(242, 243, 245);

            ColorGradientBegin = Color.FromArgb(244, 244, 244);
            ColorGradientEnd = Color.FromArgb(210, 210, 210);
            ColorGradientMiddleBegin = Color.FromArgb(244, 244, 244);
            ColorGradientMiddleEnd = Color.FromArgb(210, 210, 210);
        }

        /// <summary>
        /// 模块控制件颜色表。
        /// </summary>
        public override NavigateBarColorTable ContainerNavigateBarColorTable { get { return NavigateBarColorTable.Office2007OdinGray; } }

        /// <summary>
        /// 获取显示字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "Office2007OdinGray";
        }
    }

    /// <summary>
    /// office 2007 黑色
    /// </summary>
    internal class Office2007Black : PredefinedColorTable
    {
        /// <summary>
        /// The normal color (178,228,247) gives a pressed color of (143,204,238) and a mouse-over
        /// color of (165,220,244). Its four gradient colors are grays set separately from it.
        /// </summary>
        public Office2007Black()
        {

            ColorNormalBase = Color.FromArgb(178, 228, 247);

            ColorGradientBegin = Color.FromArgb(248, 249, 249);
            ColorGradientEnd = Color.FromArgb(223, 226, 228);
            ColorGradientMiddleBegin = Color.FromArgb(199, 203, 209);
            ColorGradientMiddleEnd = Color.FromArgb(219, 222, 226);
        }

        /// <summary>
        /// 模块控制件颜色表。
        /// </summary>
        public override NavigateBarColorTable ContainerNavigateBarColorTable { get { return NavigateBarColorTable.Office2007Black; } }

        /// <summary>
        /// 获取显示字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "Office2007Black";
        }
    }

    /// <summary>
    /// office 2007 银色
    /// </summary>
    internal class Office2007Silver : PredefinedColorTable
    {
        /// <summary>
        /// Silver's normal color (214,218,228) gives a pressed color of (179,194,219). Like the
        /// other subtypes, it also returns the matching NavigateBarColorTable member and its own
        /// type name.
        /// </summary>
        public Office2007Silver()
        {

            ColorNormalBase = Color.FromArgb(214, 218, 228);

            ColorGradientBegin = Color.FromArgb(235, 238, 250);
            ColorGradientEnd = Color.FromArgb(214, 218, 228);
            ColorGradientMiddleBegin = Color.FromArgb(197, 199, 204);
            ColorGradientMiddleEnd = Color.FromArgb(212, 216, 226);
        }

        /// <summary>
        /// 模块控制件颜色表。
        /// </summary>
        public override NavigateBarColorTable ContainerNavigateBarColorTable { get { return NavigateBarColorTable.Office2007Silver; } }

        /// <summary>
        /// 获取显示字符串
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return "Office2007Silver";
        }
    }

    #endregion 

}
