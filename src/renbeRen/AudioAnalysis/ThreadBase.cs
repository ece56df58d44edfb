/*
 * Runs a worker thread that waits on two auto-reset events and calls the derived class's Run once
 * per signal on run_event_, until stop_event_ ends the loop. Start creates a fresh thread,
 * ExecuteOnce requests one pass and SuspendRun withdraws a pending request. Stop signals the
 * thread and blocks until Exit has run. idleEvent is cleared for the length of each Run so other
 * threads can wait for a pass to finish.
 */
using System.Threading;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// 线程基类，有运行、暂停和退出三种状态
    /// </summary>
    public abstract class ThreadBase
    {
        private bool run_flag_;

        private Thread thread_;

        private int wait_time_;

        /// <summary>
        /// Protected so derived classes can reach its OS handle, as DSAudioIn does for DirectSound
        /// notifications. Because it auto-resets, several signals before the next wait give one
        /// Run.
        /// </summary>
        protected AutoResetEvent run_event_;

        private AutoResetEvent stop_event_;

        private AutoResetEvent exit_event_;

        /// <summary>
        /// Nothing in this class assigns it, so it is 0, and wait_time_ stays 0 unless the
        /// wait_time property is set.
        /// </summary>
        private readonly int Def_Wait_Time;

        /// <summary>
        /// Manual-reset and initially set, so it reads as idle before the first pass and between
        /// passes.
        /// </summary>
        public ManualResetEvent idleEvent = new ManualResetEvent(true);

        protected ThreadBase()
        {
            wait_time_ = Def_Wait_Time;
            run_event_ = new AutoResetEvent(false);
            stop_event_ = new AutoResetEvent(false);
            exit_event_ = new AutoResetEvent(false);
        }

        /// <summary>
        /// 启动线程
        /// </summary>
        public void Start()
        {
            // A running worker is stopped first, so Start never leaves two threads on these
            // events. The events are then cleared so stale signals cause no pass or exit.
            if (run_flag_)
            {
                Stop();
            }
            run_event_.Reset();
            stop_event_.Reset();
            exit_event_.Reset();

            thread_ = new Thread(new ThreadStart(ThreadProc));
            thread_.Start();
            run_flag_ = true;
        }

        /// <summary>
        /// 停止线程
        /// </summary>
        public void Stop()
        {
            if (run_flag_)
            {
                // Drops any pending run request, then blocks until the thread sets exit_event_
                // after Exit, so it must not be called from inside Run on the worker thread.
                run_event_.Reset();

                stop_event_.Set();//停止线程
                exit_event_.WaitOne();

                stop_event_.Reset();//无信号，线程就会继续运行
                run_flag_ = false;
                thread_ = null;
            }
        }

        public void SuspendRun()
        {
            if (run_flag_)
            {
                // Only withdraws a request not yet taken. A pass already in Run finishes, and any
                // later Set on run_event_ triggers another pass.
                run_event_.Reset();
            }
        }

        public void ExecuteOnce()
        {
            if (run_flag_)
            {
                run_event_.Set();
            }
        }

        public bool isRunning
        {
            get { return this.run_flag_; }
        }

        /// <summary>
        /// 循环过程（在每一次循环中设置停止运行信号事件）
        /// </summary>
        private void Loop()
        {
            idleEvent.Reset();
            Run();
            idleEvent.Set();
        }

        /// <summary>
        /// 线程主体执行过程
        /// </summary>
        protected virtual void Run()
        {
        }

        /// <summary>
        /// 初始化过程
        /// </summary>
        protected virtual void Entrance()
        {
        }

        /// <summary>
        /// 退出前执行过程
        /// </summary>
        protected virtual void Exit()
        {
        }

        public int wait_time
        {
            get { return wait_time_; }
            set { wait_time_ = value; }
        }

        //线程内部执行函数，不停的检查运行标记，
        //运行标记为真执行Run函数，运行标记为假暂停线程，
        //如果遇到退出信号退出函数。

        private void ThreadProc()
        {
            /*****添加初始化过程**********/
            Entrance();

            /**********/
            EventWaitHandle[] wait_events = new EventWaitHandle[2];
            // stop_event_ is first, so when both events are signalled WaitAny returns 0 and the
            // loop ends without another Run.
            wait_events[0] = stop_event_;
            wait_events[1] = run_event_;
            bool need_break = false;
            while (true)
            {
                int index = WaitHandle.WaitAny(wait_events);
                switch (index)
                {
                    case 0:
                        need_break = true;
                        break;
                    case 1:
                        Loop();
                        break;
                }

                if (need_break)
                {
                    break;
                }
                // Sleeps wait_time_ ms after each wake. Signals that arrive meanwhile stay set and
                // are handled on the next wait.
                Thread.Sleep(wait_time_);
            }

            /***添加退出过程****/
            Exit();

            // Set last, so Stop returns only after Exit has run.
            exit_event_.Set();//线程退出
        }
    }
}
