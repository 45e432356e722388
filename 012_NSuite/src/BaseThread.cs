/*
 * Runs one background worker thread whose work a subclass supplies by overriding Run, and gives it
 * a stop flag and a shutdown path. Start builds a fresh background Thread on Run or Run(object). A
 * subclass loop can poll EndLoop, which a Mutex guards. Kill sets EndLoop and signals the
 * ManualResetEvent, then joins for the timeout given at construction. If the join fails it aborts
 * the thread, and in both cases it closes both handles. Overrides finish by calling the base Run,
 * which sets the event, and Dispose simply calls Kill.
 */
using System;
using System.Diagnostics;
using System.Threading;

namespace NSuite
{
    /// <summary>
    /// 线程基类
    /// </summary>
    public class BaseThread : IDisposable
    {
        /// <summary>
        /// 默认的超时
        /// </summary>
        private const int m_DefaultTimeOut = 5000;
        /// <summary>
        /// 默认的线程名称
        /// </summary>
        private const string m_DefaultThreadName = "BaseThread";

        /// <summary>
        /// 用于线程内循环条件的互斥对象
        /// </summary>
        private Mutex m_EndLoopMutex;     
        /// <summary>
        /// 线程用于等待句柄使用的                           
        /// </summary>
        private ManualResetEvent m_ThreadHandle;        
        /// <summary>
        /// .NET Framework线程
        /// </summary>
        private Thread m_ThreadObj;
        /// <summary>
        /// 线程内循环控制变量
        /// </summary>
        private bool m_EndLoop = false;
        /// <summary>
        /// 获取或设置线程内循环控制变量
        /// </summary>
        protected bool EndLoop
        {
            // Reads the flag under the mutex so the worker sees a value written by Kill on another
            // thread; copying it to retValue lets the mutex be released before returning.
            get
            {
                bool retValue = false;
                m_EndLoopMutex.WaitOne();
                retValue = m_EndLoop;
                m_EndLoopMutex.ReleaseMutex();
                return retValue;
            }
            set
            {
                // Writes take the same mutex as reads, so a set from Kill and a poll from the
                // worker loop never interleave on the field.
                m_EndLoopMutex.WaitOne();
                m_EndLoop = value;
                m_EndLoopMutex.ReleaseMutex();
            }
        }
        /// <summary>
        /// 线程名称
        /// </summary>
        private string m_ThreadName = string.Empty;
        /// <summary>
        /// 线程超时的毫秒数
        /// </summary>
        private int m_TimeOutMax = 0;

        #region override Methods
        public override int GetHashCode()
        {
            // Hashes the wrapped Thread to match Equals; m_ThreadObj is null until Start runs, so
            // this and the members reading it need Start first.
            return m_ThreadObj.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Another BaseThread is compared by its Thread, and any other object is compared to
            // the Thread directly, so a BaseThread equals the Thread it wraps.
            BaseThread other = obj as BaseThread;
            return m_ThreadObj.Equals(other != null ? other.m_ThreadObj : obj);
        }

        #endregion override Method

        #region Public Methods

        /// <summary>
        /// 获取当前线程的名称。
        /// </summary>
        public string Name
        {
            get
            {
                return m_ThreadObj.Name;
            }
        }

        /// <summary>
        /// 函数返回线程表示的调用此属性的线程是否已经是活动的
        /// </summary>
        public bool IsAlive
        {
            get
            {
                return m_ThreadObj.IsAlive;
            }
        }

        /// <summary>
        /// 获取当前受管理线程的唯一标识符。
        /// </summary>
        public int ManagedThreadId
        {
            get
            {
                return m_ThreadObj.ManagedThreadId;
            }
        }
        #endregion Public Methods

        #region 构造函数

        /// <summary>
        /// 构造函数[缺省的估计线程的等待时间5000毫秒]
        /// 默认监控线程名称为“BaseThread”,默认的估计线程的等待时间5000毫秒
        /// </summary>
        public BaseThread():this(false)
        {
        }

        /// <summary>
        /// 构造函数
        /// 默认监控线程名称为“BaseThread”,默认的估计线程的等待时间5000毫秒
        /// </summary>
        /// <param name="autoStart">线程被实例化之后，是否立刻启动</param>
        public BaseThread(bool autoStart):this(m_DefaultThreadName, m_DefaultTimeOut, autoStart)
        {
        }

        /// <summary>
        /// 构造函数[缺省的监控线程名称为“BaseThread”]
        /// 默认监控线程名称为“BaseThread”
        /// </summary>
        /// <param name="timeOutMax">线程停止的估计等待时间，当超时后线程还没有正确停止，
        /// 系统将执行Abort操作强制线程停止</param>
        /// <param name="autoStart">线程被实例化之后，是否立刻启动</param>
        public BaseThread(int timeOutMax, bool autoStart)
            : this(m_DefaultThreadName, timeOutMax, autoStart)
        {
        }

        /// <summary>
        /// 构造函数[带全部参数]
        /// </summary>
        /// <param name="threadName">监控线程实例的名称</param>
        /// <param name="timeOutMax">线程停止的估计等待时间，当超时后线程还没有正确停止，
        /// 系统将执行Abort操作强制线程停止</param>
        /// <param name="autoStart">线程被实例化之后，是否立刻启动</param>
        public BaseThread(string threadName, int timeOutMax, bool autoStart)
        {
            m_EndLoop = false;
            m_ThreadObj = null;
            // Kept for the join in Kill; the shorter constructors pass 5000 ms.
            m_TimeOutMax = timeOutMax;
            // Each instance owns an unnamed mutex and an unsignalled event, both closed at the end
            // of Kill.
            m_EndLoopMutex = new Mutex();
            m_ThreadHandle = new ManualResetEvent(false);
            m_ThreadName = threadName;

            // Start runs inside the base constructor, before any derived constructor body, so an
            // override of Run cannot rely on fields the subclass sets there.
            if (autoStart)
            {
                Start();
            }            
        }
        
        #endregion 构造函数

        #region IDisposable 成员

        /// <summary>
        /// 释放当前监控线程基类使用的所有资源
        /// </summary>
        public void Dispose()
        {
            // Same as Kill, so a thread never started or already ended leaves nothing to release.
            Kill();            
        }

        #endregion IDisposable 成员

        #region 启动监控线程

        /// <summary>
        /// 启动线程
        /// </summary>
        public void Start()
        {
            // Each call builds a new Thread and replaces m_ThreadObj, so Name, IsAlive and Join
            // then refer to the latest one.
            m_ThreadObj = new System.Threading.Thread(new ThreadStart(Run));
            m_ThreadObj.Name = m_ThreadName;
            // A background thread does not keep the process running once foreground threads end.
            m_ThreadObj.IsBackground = true;
            m_ThreadObj.Start();
        }

        /// <summary>
        /// 线程传递参数对象
        /// </summary>
        /// <param name="obj">线程参数传递对象</param>
        public void Start(object obj)
        {
            // Same steps as Start, but runs Run(object), which receives obj.
            m_ThreadObj = new System.Threading.Thread(new ParameterizedThreadStart(Run));
            m_ThreadObj.Name = m_ThreadName;
            m_ThreadObj.IsBackground = true;
            m_ThreadObj.Start(obj);
        }

        /// <summary>
        /// 监控线程启动需要执行的方法
        /// </summary>
        protected virtual void Run()
        {
            try
            {
                // Setting the event marks the work as finished; overrides call this at their end.
                m_ThreadHandle.Set();
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// 监控线程启动需要执行的方法(带对象参数)
        /// </summary>
        protected virtual void Run(object obj)
        {
            try
            {
                m_ThreadHandle.Set();
            }
            catch (System.Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }


        #endregion 启动监控线程

        #region 停止监控线程

        /// <summary>
        /// 关闭线程
        /// 1 如果线程不是活动的，退出；
        /// 2 否则将内循环变量设为true，强制循环停止
        /// 3 如果线程内循环没有结束，则程序在等待一个时间间隔之后，强制中断线程
        /// </summary>
        public void Kill()
        {
            // A thread never started or already ended needs no stop, and its handles are left open
            // here.
            if (m_ThreadObj == null || !IsAlive)
            {
                return;
            }

            //Thread Stop
            EndLoop = true;
            m_ThreadHandle.Set();

            // Waits up to m_TimeOutMax, 5000 ms by default; a false return means the thread is
            // still alive, so it is aborted.
            if (Join(m_TimeOutMax))
            {
                Trace.WriteLine("Thread Join Success!");
            }
            else
            {
                Trace.WriteLine("Thread Join Fail, Try Abort(),Thread Still Alive Is Possible!");
                m_ThreadObj.Abort();
            }
            // The handles are closed only after the thread has been joined or aborted.
            m_EndLoopMutex.Close();
            m_ThreadHandle.Close();
        }

        #endregion 停止监控线程

        #region 阻塞线程

        /// <summary>
        /// 阻塞当前线程——保证运行此方法的线程持续阻塞，直到调用被阻塞线程
        /// </summary>
        public void Join()
        {
            // -1 ms becomes a TimeSpan of -1 ms, which Thread.Join takes as waiting without limit.
            Join(-1);
        }

        /// <summary>
        /// 阻塞当前线程——保证运行此方法的线程持续阻塞，直到调用被阻塞线程
        /// </summary>
        /// <returns>获取一个值，该值指示线程是否已终止</returns>
        public bool Join(int millisecondsTimeout)
        {
            TimeSpan timeOut = TimeSpan.FromMilliseconds(millisecondsTimeout);
            return Join(timeOut);
        }

        /// <summary>
        /// 阻塞当前线程——保证运行此方法的线程持续阻塞，直到调用被阻塞线程
        /// </summary>
        /// <returns>获取一个值，该值指示线程是否已终止</returns>
        public bool Join(TimeSpan timeout)
        {
            // A thread that has already ended counts as terminated, so true returns without
            // joining.
            if (!IsAlive)
            {
                return true;
            }

            return m_ThreadObj.Join(timeout);

        }

        #endregion 阻塞线程
    }


}
