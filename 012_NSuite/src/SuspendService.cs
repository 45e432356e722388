/*
 * Process-wide singleton created eagerly, with a private constructor. StartUp and ShutDown share
 * m_LockObject, so starting and stopping cannot interleave. Counts reach subscribers through
 * OnCurrentNoProcessItemEventHandler.
 */
using ElraTra.NSuite.Common.Global;

namespace NSuite
{
    /// <summary>
    /// 悬浮窗的后台服务: 由 WatchThread 定时统计未处理事项, 经 CurrentNoProcessItemEventHandler 通知悬浮窗
    /// </summary>
    public class SuspendService
    {
        #region static

        private static readonly SuspendService m_Instance = new SuspendService();

        public static SuspendService Instance
        {
            get { return m_Instance; }
        }

        #endregion

        private readonly object m_LockObject = new object();
        private WatchThread m_WatchThread = null;

        /// <summary>
        /// 未处理事项的数量, 内容为 "总数;普通;超时"
        /// </summary>
        public event InfoEventHandler CurrentNoProcessItemEventHandler;

        private SuspendService()
        {
        }

        /// <summary>
        /// 启动统计线程; 已在运行时什么也不做
        /// </summary>
        public void StartUp()
        {
            lock (m_LockObject)
            {
                // A thread that exists but is no longer alive is replaced with a new one.
                if (m_WatchThread != null && m_WatchThread.IsAlive)
                    return;
                m_WatchThread = new WatchThread("SuspendService", 5000, true);
            }
        }

        /// <summary>
        /// 停止统计线程
        /// </summary>
        public void ShutDown()
        {
            lock (m_LockObject)
            {
                if (m_WatchThread == null)
                    return;
                m_WatchThread.Shutdown();
                // The field is cleared after Shutdown so that a later StartUp creates a fresh
                // thread.
                m_WatchThread = null;
            }
        }

        public void OnCurrentNoProcessItemEventHandler(InfoEventArgs e)
        {
            // The handler is copied to a local first, so an unsubscribe on another thread between
            // the null check and the call cannot leave a null delegate to invoke.
            InfoEventHandler handler = CurrentNoProcessItemEventHandler;
            if (handler != null)
                handler(e);
        }
    }
}
