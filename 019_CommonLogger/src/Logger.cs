using System;
using System.IO;
using System.Text;

namespace CommonLogger
{
    /// <summary>
    /// 日志记录器：每个名称每天一个文件（目录\名称_yyyyMMdd.log），按初始化时的级别过滤
    /// </summary>
    public class Logger
    {
        #region 单例

        private static readonly Logger m_Instance = new Logger();

        public static Logger Instance
        {
            get { return m_Instance; }
        }

        private Logger()
        {
        }

        #endregion

        #region 字段

        private readonly object m_Lock = new object();
        /// <summary>
        /// Starts OFF so nothing is written before IniLogger is called.
        /// </summary>
        private Level m_Level = Level.OFF;
        private string m_Folder;
        private string m_Name;

        #endregion

        #region 初始化

        /// <summary>
        /// 初始化日志：级别、日志目录与日志文件名称
        /// </summary>
        public void IniLogger(Level level, string folder, string name)
        {
            lock (m_Lock)
            {
                m_Level = level;
                m_Folder = folder;
                m_Name = name;
                // Unlike Write, this does not catch failures: a bad or inaccessible folder throws
                // to the caller.
                Directory.CreateDirectory(folder);
            }
        }

        /// <summary>
        /// 停止写日志
        /// </summary>
        public void UnInitLogger()
        {
            lock (m_Lock)
            {
                m_Level = Level.OFF;
                // A null folder alone makes Write return early; the name is kept.
                m_Folder = null;
            }
        }

        /// <summary>
        /// 当前日志文件的路径；未初始化时为 null
        /// </summary>
        private string CurrentFile
        {
            // The date is read on every write, so logging after midnight rolls over to a new
            // name_yyyyMMdd.log file.
            get { return m_Folder == null ? null : Path.Combine(m_Folder, m_Name + "_" + DateTime.Now.ToString("yyyyMMdd") + ".log"); }
        }

        private void Write(Level level, string text)
        {
            lock (m_Lock)
            {
                // A message is written only if its level is at least the configured one; for
                // example, at WARN, INFO (2) is dropped and ERROR (4) is written.
                if (m_Folder == null || level < m_Level || m_Level == Level.OFF)
                    return;
                // Only IO and access errors are swallowed so that logging does not break the
                // caller; other exceptions still propagate.
                try
                {
                    File.AppendAllText(CurrentFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + level + "] " + text + Environment.NewLine, Encoding.UTF8);
                }
                catch (IOException)
                {
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }

        #endregion

        #region 格式化

        private static string Join(string className, string method, string message, object detail)
        {
            string text = className + " " + method + " " + message;
            // A null detail, or one whose string is empty, adds no trailing space.
            return detail == null || detail.ToString().Length == 0 ? text : text + " " + detail;
        }

        private static string Format(string format, object[] args)
        {
            // Without arguments the text is written as is, so braces in a plain message never
            // reach string.Format.
            if (args == null || args.Length == 0)
                return format;
            try
            {
                return string.Format(format, args);
            }
            catch (FormatException)
            {
                // For a malformed format, the raw text is followed by the arguments, e.g. ("a
                // {x}", 1) gives "a {x} 1".
                return format + " " + string.Join(" ", Array.ConvertAll(args, a => Convert.ToString(a)));
            }
        }

        #endregion

        #region 静态接口

        public static void DEBUG(string className, string method, string message, object detail) { m_Instance.Write(Level.DEBUG, Join(className, method, message, detail)); }
        public static void DEBUG(string className, string method, string message) { m_Instance.Write(Level.DEBUG, Join(className, method, message, null)); }
        public static void DEBUG(string format, params object[] args) { m_Instance.Write(Level.DEBUG, Format(format, args)); }

        public static void INFO(string className, string method, string message, object detail) { m_Instance.Write(Level.INFO, Join(className, method, message, detail)); }
        public static void INFO(string className, string method, string message) { m_Instance.Write(Level.INFO, Join(className, method, message, null)); }
        public static void INFO(string format, params object[] args) { m_Instance.Write(Level.INFO, Format(format, args)); }

        public static void WARN(string className, string method, string message, object detail) { m_Instance.Write(Level.WARN, Join(className, method, message, detail)); }
        public static void WARN(string format, params object[] args) { m_Instance.Write(Level.WARN, Format(format, args)); }

        public static void ERROR(string className, string method, string message, object detail) { m_Instance.Write(Level.ERROR, Join(className, method, message, detail)); }
        public static void ERROR(string className, string method, string message) { m_Instance.Write(Level.ERROR, Join(className, method, message, null)); }
        /// <summary>
        /// This overload has no method part: only the class name and the message, separated by a
        /// space.
        /// </summary>
        public static void ERROR(string className, string message) { m_Instance.Write(Level.ERROR, className + " " + message); }
        public static void ERROR(object message) { m_Instance.Write(Level.ERROR, Convert.ToString(message)); }

        public static void InfoLog(string className, string method, string message, string detail) { m_Instance.Write(Level.INFO, Join(className, method, message, detail)); }
        public static void InfoLog(Level level, string className, string method, string message, string detail) { m_Instance.Write(level, Join(className, method, message, detail)); }
        public static void InfoLog(string message) { m_Instance.Write(Level.INFO, message); }

        public static void ImportantLog(string className, string method, string message, string detail) { m_Instance.Write(Level.IMPORTANT, Join(className, method, message, detail)); }

        #endregion
    }
}
