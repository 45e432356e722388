/*
 * A background thread that polls the database every 20 seconds for counts of unprocessed work
 * orders and publishes them through SuspendService as a total;ordinary;timeout string. A failed
 * poll is printed and the loop goes on. The loop ends when Kill or Shutdown sets EndLoop, and the
 * finally block calls the base Run to set the completion event.
 */
using System;
using System.Threading;
using ElraTra.NSuite.Common.Global;
using NSuite.User;

namespace NSuite
{
    /// <summary>
    /// 工单数目监控线程
    /// </summary>
    public class WatchThread : BaseThread
    {
        #region 构造函数
        /// <summary>
        /// Chains to the parameterless base constructor, which does not start the thread; call
        /// Start.
        /// </summary>
        public WatchThread()
        {

        }
        public WatchThread(bool autoStart)
            : base(autoStart)
        {
        }

        public WatchThread(int timeOutMax, bool autoStart)
            : base(timeOutMax, autoStart)
        {
        }

        public WatchThread(string threadName, int timeOutMax, bool autoStart)
            : base(threadName, timeOutMax, autoStart)
        {
        }
        #endregion 构造函数

        #region 重载监控线程的Run()方法
        protected override void Run()
        {
            try
            {
                while (!this.EndLoop)
                {
                    try
                    {
                        QueryCountNoProcessItems();
                    }
                    catch (Exception ex) 
                    {
                        Console.WriteLine(ex.Message);
                    }
                    // EndLoop is checked only between sleeps, so a stop request waits out the rest
                    // of the current 20 s sleep unless the thread is aborted.
                    Thread.Sleep(20 * 1000); // 20s
                } // while
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Console.WriteLine(ex.Message);
                // ResetAbort cancels the abort, so the exception is not raised again when this
                // catch ends.
                System.Threading.Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                base.Run();
            }
        }
        /// <summary>
        /// 查询未处理的工单数量
        /// </summary>
        private void QueryCountNoProcessItems()
        {
            int total = 0;
            int ordinaryCount = 0;
            int timeOutCount = 0;
            bool result = false;
            result = DBQuery.QueryCountNoProcessItems(out total, out ordinaryCount, out timeOutCount);
            Console.WriteLine("Result = {3}\t{0}\t{1}\t{2}", total.ToString(), ordinaryCount.ToString(), timeOutCount.ToString(), result);

            // For IsAnhui users total and timeout are sent as 0, so counts of 5, 3 and 2 publish
            // 0;3;0 rather than 5;3;2.
            if (UserData.Instance.IsAnhui)
            {
                SuspendService.Instance.OnCurrentNoProcessItemEventHandler(new InfoEventArgs(string.Format("{0};{1};{2}", "0", ordinaryCount.ToString(), "0")));
                return; 
            }

            SuspendService.Instance.OnCurrentNoProcessItemEventHandler(new InfoEventArgs(string.Format("{0};{1};{2}", total.ToString(), ordinaryCount.ToString(), timeOutCount.ToString())));
        }

        #endregion 重载监控线程的Run()方法

        /// <summary>
        /// 停止监控线程
        /// </summary>
        public void Shutdown()
        {
            this.Kill();
        }

    }
}
