/*
 * Runs RunTask on a background thread in an endless loop, pausing ten seconds after each pass;
 * subclasses override RunTask, or Run for a different loop. stop reads m_Thread directly, so start
 * must be called first.
 */
using System;
using System.Threading;
using NSuite;

namespace DataSynchronise.Synchronizer
{
    /// <summary>
    /// 线程任务类
    /// </summary>
    public class TaskThread
    {
        public Thread m_Thread;

        /// <summary>
        /// 启动线程
        /// </summary>
        public void start()
        {
            m_Thread = new Thread(Run);
            m_Thread.Name = "SyncThread";
            m_Thread.IsBackground = true;
            m_Thread.Start();
        }
        
        /// <summary>
        /// 停止线程
        /// </summary>
        public void stop()
        {
            if (m_Thread.IsAlive)
            {
                m_Thread.Abort();
            }
        }
        
        /// <summary>
        /// 循环执行线程
        /// </summary>
        public virtual void Run()
        {            
            while (true)
            {
                RunTask();
                // The pause comes after each pass, so the first RunTask runs as soon as the thread
                // starts.
                Thread.Sleep(1000 * 10);
            }

        }

        /// <summary>
        /// 虚方法，运行函数
        /// </summary>
        public virtual void RunTask()
        {            
            Console.WriteLine("running!");
        }

        
    }
}
