/*
 * Runs the host side of a link to a device. It opens a serial port or a TCP link, performs a
 * handshake, and then reads, writes or switches device state. Each of these steps builds commands
 * with lmCommProtocol, sends them through the current lmCommBase and checks the bytes left in its
 * receive buffer. Connect-and-read, download and mode-call jobs run one at a time on a background
 * thread guarded by threadIsRun. They report progress through OutputInfo and completion through
 * ConnectEnd. A Windows Forms timer sends heartbeats and raises Offline after repeated misses. The
 * isConnected and threadIsRun flags are shared between threads under commLock.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using renleTec;
using norviNo;
using lmEQ;

namespace lmComm
{
    /// <summary>
    /// A singleton, because the constructor is private and only GetInstance hands out the object,
    /// so every caller shares one link, one heartbeat timer and one set of receive buffers.
    /// </summary>
    public class lmCommService
    {
        /// <summary>
        /// Created during type initialization, which runs the private constructor and therefore
        /// Init, so the heartbeat timer is configured before any caller can obtain the instance.
        /// </summary>
        private static readonly lmCommService _instance = new lmCommService();

        private const int ConnectDeviceWaitTime = 1000;                         //连接设备等待回应时间
        private const int LoadNonSystemModuleWaitTime = 2000;                   //加载非系统模块数据等待回应时间
        private const int WriteNonSystemModuleWaitTime = 2000;                  //写入非系统模块数据等待回应时间
        private const int LoadSystemModuleDataWaitTime = 1000;                  //导入系统模块数据等待回应时间
        private const int WriteSystemModuleDataWaitTime = 1000;                 //写入系统模块数据等待回应时间
        private const int LoadDeviceModeWaitTime = 1000;                        //调用模式等待回应时间
        private const int WriteDeviceModeWaitTime = 2000;                       //写入模式等待回应时间
        /// <summary>
        /// The heartbeat wait is far shorter than the 1500 ms OnlineTimerInterval between
        /// heartbeats.
        /// </summary>
        private const int WriteHeartbeatWaitTime = 50;                          //发送心跳命令等待回应时间
        private const int MaxCheckOnlineCount = 3;                              //检测在线的最大次数
        private const int ReadBufferLength = 10;                                //读取数据数组长度
        private const int ModuleBufferLength = 256;                             //模块读取数组长度
        private const int SystemBufferLength = 32;                              //系统模块读取数组长度(地址2字节(1,2)，命令1字节(3)，长度2字节(4,5)，参数2字节(6,7))
        private const int OnlineTimerInterval = 1500;                           //检测在线是时间间隔


        /// <summary>
        /// Pairs a module index with its display text from lmResource._moduleDict; when the index
        /// has no entry there, comment stays null.
        /// </summary>
        public class lmModuleComment
        {
            public int moduleIndex;
            public string comment;
            public lmModuleComment(int i)
            {
                moduleIndex = i;
                if (lmResource.GetInstance()._moduleDict.ContainsKey(i))
                {
                    comment = lmResource.GetInstance()._moduleDict[i];
                }
            }
        }
        /// <summary>
        /// Describes one system parameter for the load and write loops: the protocol id, the
        /// localized text used in progress messages and, for writes only, the value to send.
        /// </summary>
        public class lmParamCommentValue
        {
            public lmCommProtocol.lmSystemParam param;
            public string comment;
            public short value;

            /// <summary>
            /// Used by the read lists, where value keeps its default of 0 and is never read.
            /// </summary>
            public lmParamCommentValue(lmCommProtocol.lmSystemParam p, string c)
            {
                param = p;
                comment = c;
            }

            public lmParamCommentValue(lmCommProtocol.lmSystemParam p, string c, short v)
            {
                param = p;
                comment = c;
                value = v;
            }
        }

        public static lmCommService GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Every progress message below looks up its text by key in this resource's _strDict, and
        /// module names in its _moduleDict.
        /// </summary>
        private lmResource resource = lmResource.GetInstance();

        /// <summary>
        /// Filled by TryConnectBySerialPort with the port names it will try, in order.
        /// </summary>
        private string[] ports;
        /// <summary>
        /// Replaced by a new lmSerialPort or lmTCPClient on every connection attempt; it starts as
        /// a serial port so Close and the sends have an object before the first attempt.
        /// </summary>
        private lmCommBase commEntity = new lmSerialPort();
        /// <summary>
        /// Drives the heartbeat; a Windows Forms timer raises Tick on the thread that pumps window
        /// messages, not on the worker threads used for connect, download and mode calls.
        /// </summary>
        private System.Windows.Forms.Timer onlineTimer = new System.Windows.Forms.Timer();
        private bool _isConnected;
        /// <summary>
        /// Written by worker threads and the heartbeat path and read by the Update methods, so each
        /// access takes commLock. It becomes true only when a connect, download or mode-call job
        /// ends successfully, so during the first read after a handshake the Update methods and
        /// heartbeats still send nothing.
        /// </summary>
        private bool isConnected
        {
            get
            {
                bool b;
                lock (commLock)
                {
                    b = _isConnected;
                }
                return b;
            }
            set
            {
                lock (commLock)
                {
                    _isConnected = value;
                }
            }
        }

        /// <summary>
        /// Read-only view of the same flag for other classes; it takes the lock directly instead of
        /// going through isConnected, but returns the same value.
        /// </summary>
        public bool deviceIsConnected
        {
            get
            {
                bool b;
                lock (commLock)
                {
                    b = _isConnected;
                }
                return b;
            }
        }

        /// <summary>
        /// Protects reads and writes of _isConnected and _threadIsRun; no send or receive in this
        /// class runs under it.
        /// </summary>
        private object commLock = new object();
        /// <summary>
        /// Read replies for non-system modules are unpacked into this 256-byte buffer and handed to
        /// ParseModuleData; each module's reply overwrites the previous one.
        /// </summary>
        private byte[] moduleDataBuffer = new byte[ModuleBufferLength];
        private byte[] readBuffer = new byte[ReadBufferLength];
        /// <summary>
        /// Shared by every system-parameter and mode-name read; each reply is parsed before the
        /// next read reuses the buffer.
        /// </summary>
        private byte[] systemDataBuffer = new byte[SystemBufferLength];
        private bool _threadIsRun;
        /// <summary>
        /// Set by the Start methods and cleared by the worker when its job ends; while it is true,
        /// any further Start call returns without doing anything.
        /// </summary>
        private bool threadIsRun
        {
            get
            {
                bool b;
                lock (commLock)
                {
                    b = _threadIsRun;
                }
                return b;
            }
            set
            {
                lock (commLock)
                {
                    _threadIsRun = value;
                }
            }
        }

        #region public method
        /// <summary>
        /// Disconnect comes first so the offline command and its reply can still use the open link;
        /// ClosePort then closes it.
        /// </summary>
        public void StopService()
        {
            Disconnect();
            ClosePort();
        }

        /// <summary>
        /// Closes whichever link commEntity holds at that moment, which after a connect attempt may
        /// be the serial port or the TCP client.
        /// </summary>
        private void ClosePort()
        {
            commEntity.Close();
        }
        #endregion

        #region event
        /// <summary>
        /// The job kind, set by each Start method before its thread starts and passed with the
        /// result to ConnectEnd handlers, so one handler can tell a connect, a download and a mode
        /// call apart.
        /// </summary>
        private lmCommProcess commProcess;

        private OutputInfoHandler _outputInfo;
        private ConnectEndHandler _connectEnd;
        private OfflineHandler _offline;
        /// <summary>
        /// Handlers are combined with +=, so registering the same handler twice makes it run twice
        /// per event, and nothing here removes one.
        /// </summary>
        public void RegisterOfflineHandler(OfflineHandler handler)
        {
            _offline += handler;
        }
        public void RegisterOutputInfoHandler(OutputInfoHandler handler)
        {
            _outputInfo += handler;
        }
        public void RegisterConnectEnd(ConnectEndHandler handler)
        {
            _connectEnd += handler;
        }

        /// <summary>
        /// Progress text is raised on whichever thread calls this, which for connect, download and
        /// mode-call jobs is the background worker, so UI handlers have to marshal to the UI thread
        /// themselves.
        /// </summary>
        private void OutputInfo(string info)
        {
            if (_outputInfo != null)
            {
                _outputInfo(info);
            }
        }

        /// <summary>
        /// 连接结束
        /// </summary>
        /// <param name="isConnect"></param>
        private void ConnectEnd(bool isConnect)
        {
            // Each worker calls this after clearing threadIsRun, so a handler may start the next
            // job at once; isConnect is the job's outcome and commProcess names the job.
            if (_connectEnd != null)
            {
                _connectEnd(isConnect, commProcess);
            }
        }

        /// <summary>
        /// 掉线
        /// </summary>
        private void Offline()
        {
            // Raised from CheckOnline after the timer has stopped and isConnected is false, so
            // handlers already see deviceIsConnected as false.
            if (_offline != null)
            {
                _offline();
            }
        }
        #endregion

        private lmCommService()
        {
            Init();
        }

        private void Init()
        {
            // The timer is created disabled and only StartOnline starts it; the tick handler is
            // attached here once, since the constructor runs once.
            onlineTimer.Enabled = false;
            onlineTimer.Interval = OnlineTimerInterval;
            onlineTimer.Tick += new EventHandler(onlineTimer_Tick);
        }

        /// <summary>
        /// 判断设备在线
        /// </summary>
        void onlineTimer_Tick(Object sender, EventArgs e)
        {
            CheckOnline();
        }

        #region public method
        /// <summary>
        /// 更新模块EQ
        /// </summary>
        /// <param name="moduleIndex"></param>
        /// <param name="eq"></param>
        public void UpdateModuleEQ(int moduleIndex, lmEQ.lmEQ eq)
        {
            // As with every Update method below, a change made while isConnected is false is
            // dropped without an error or a queue, and the reply to SendWait is not checked.
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteEQ(moduleIndex, eq));
            }
        }

        /// <summary>
        /// 批量更新模块EQ
        /// </summary>
        /// <param name="moduleIndex"></param>
        /// <param name="eqs"></param>
        public void UpdateModuleEQs(int moduleIndex, lmEQ.lmEQ[] eqs)
        {
            if (isConnected)
            {
                // Sends one write command per EQ in array order; an empty array sends nothing, and
                // a null array throws only when connected, because Length is read after the check.
                for (int i = 0; i < eqs.Length; i++)
                {
                    commEntity.SendWait(lmCommProtocol.GetWriteEQ(moduleIndex, eqs[i]));
                }
            }
        }

        /// <summary>
        /// 更新EQIsPass开关
        /// </summary>
        /// <param name="moduleIndex"></param>
        /// <param name="isPass"></param>
        public void UpdateEQIsPass(int moduleIndex, bool isPass)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteEQIsPass(moduleIndex, isPass));
            }
        }

        /// <summary>
        /// 更新音乐模块内部参数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="value"></param>
        public void UpdateMusicParam(lmCommProtocol.lmMusicParam param,short value)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteMusicParam(param, value));
            }
        }

        /// <summary>
        /// 更新话筒A模块内部参数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="value"></param>
        public void UpdateMICParam(lmCommProtocol.lmMICParam param,short value)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteMICParam(param, value));
            }
        }

        /// <summary>
        /// 更新话筒B模块内部参数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="value"></param>
        public void UpdateMICBParam(lmCommProtocol.lmMICParam param, short value)
        {
            if (isConnected)
            {
                // Takes the same parameter type as UpdateMICParam; the only difference is the
                // command builder, GetWriteMICBParam.
                commEntity.SendWait(lmCommProtocol.GetWriteMICBParam(param, value));
            }
        }

        /// <summary>
        /// 更新DEQIsPass开关
        /// </summary>
        /// <param name="moduleIndex"></param>
        /// <param name="eqIndex"></param>
        /// <param name="isPass"></param>
        public void UpdateDEQIsPass(int moduleIndex, int eqIndex, bool isPass)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteDEQIsPass(moduleIndex, eqIndex, isPass));
            }
        }

        /// <summary>
        /// 更新DEQ
        /// </summary>
        /// <param name="moduleIndex"></param>
        /// <param name="deq"></param>
        /// <param name="param"></param>
        public void UpdateDEQ(int moduleIndex, renleTec.lmDEQ deq, lmCommProtocol.lmDEQParam param)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteDEQParam(moduleIndex, deq, param));
            }
        }

        /// <summary>
        /// 更新回声效果器
        /// </summary>
        /// <param name="param"></param>
        /// <param name="value"></param>
        public void UpdateEchoEffect(lmCommProtocol.lmEchoEffectParam param,short value)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteEchoEffect(param, value));
            }
        }

        /// <summary>
        /// 更新混响效果器
        /// </summary>
        /// <param name="param"></param>
        /// <param name="value"></param>
        public void UpdateReverbEffect(lmCommProtocol.lmReverbEffectParam param, short value)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteReverbEffect(param, value));
            }
        }

        /// <summary>
        /// 更新输出基础参数
        /// </summary>
        public void UpdateOutputBase(short moduleIndex, lmCommProtocol.lmOutputBaseParam param,short value)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteOutputBase(moduleIndex, param, value));
            }
        }

        /// <summary>
        /// 更新输出参数
        /// </summary>
        public void UpdateOutput(short moduleIndex, lmCommProtocol.lmOutputParam param, short value)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteOutput(moduleIndex, param, value));
            }
        }

        /// <summary>
        /// 更新辅助输出参数
        /// </summary>
        public void UpdateAUX(short moduleIndex, lmCommProtocol.lmAUXParam param, short value)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteAUX(moduleIndex, param, value));
            }
        }

        /// <summary>
        /// 更新系统模块
        /// </summary>
        /// <param name="param"></param>
        /// <param name="value"></param>
        public void UpdateSystem(lmCommProtocol.lmSystemParam param,short value)
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetWriteSystemModule(param, value));
            }
        }

        /// <summary>
        /// 更新模式
        /// </summary>
        public void UpdateDeviceMode(short modeIndex, string modeName)
        {
            if (isConnected)
            {
                // Writes a mode slot's index and name; unlike StartCallDeviceMode, it neither
                // checks the reply nor reloads any data.
                commEntity.SendWait(lmCommProtocol.GetWriteDeviceMode(modeIndex, modeName));
            }
        }

        /// <summary>
        /// 更新系统密码
        /// </summary>
        /// <param name="param"></param>
        /// <param name="password"></param>
        public void UpdateSystemPassword(lmCommProtocol.lmSystemParam param, byte[] password)
        {
            if (isConnected)
            {
                // The password is handed to the command builder as raw bytes, rather than as a
                // short the way UpdateSystem sends its value.
                commEntity.SendWait(lmCommProtocol.GetWriteSystemPasswordModule(param, password));
            }
        }

        #region Online

        /// <summary>
        /// Counts consecutive missed heartbeats; any good reply resets it to 0, and so does
        /// declaring the device offline.
        /// </summary>
        private int onlineErrCount = 0;
        /// <summary>
        /// 检测硬件在线情况
        /// </summary>
        private void CheckOnline()
        {
            // SendOnlineSignal sends only while isConnected is true; the check below still reads
            // whatever the receive buffer holds.
            SendOnlineSignal();
            //如果检测回复心跳命令正确
            if (lmCommProtocol.CheckWriteResponseIsOk(commEntity._recvBuffer))
            {
                // A good reply resets the miss count and empties the receive buffer, so the next
                // tick judges only bytes that arrive after this point.
                onlineErrCount = 0;
                //连续回复，更新读取数据
                commEntity.ClearRecvBuffer();
            }
            else
            {//心跳不回复次数增加
                // With MaxCheckOnlineCount 3 and a 1500 ms tick, misses at StartOnline (t=0 s) and
                // at the ticks at 1.5 s and 3.0 s reach the limit, so Offline fires about 3 s
                // after starting on a silent device; the pattern miss, miss, good, miss leaves the
                // count at 1.
                ++onlineErrCount;
                //次数大于最大次数，表示掉线
                if (onlineErrCount >= MaxCheckOnlineCount)
                {
                    //清空数据
                    StopOnline();
                    // The timer is already stopped here. Clearing the buffer and the count lets a
                    // later StartOnline begin from zero misses, and isConnected is cleared before
                    // Offline so handlers see the device as disconnected.
                    commEntity.ClearRecvBuffer();
                    onlineErrCount = 0;
                    isConnected = false;
                    //硬件掉线、断开，通知UI
                    Offline();
                }
                //否则继续检测
            }
        }

        /// <summary>
        /// 开始检测在线
        /// </summary>
        public void StartOnline()
        {
            // One check runs immediately, so a silent link counts its first miss now instead of
            // after the first 1500 ms interval; heartbeats are sent only while isConnected is
            // true, so this is useful only after a successful connect job.
            CheckOnline();
            onlineTimer.Start();
        }

        /// <summary>
        /// 停止检测在线
        /// </summary>
        public void StopOnline()
        {
            onlineTimer.Stop();
        }
        #endregion
        #region 模式调用
        public void StartCallDeviceMode(short modeIndex)
        {
            // Returns silently if another job is running; the caller gets no sign that the mode
            // call was skipped.
            if (threadIsRun)
            {
                return;
            }
            threadIsRun = true;
            commProcess = lmCommProcess.CallDeviceMode;

            Thread connectThread = new Thread(new ParameterizedThreadStart(CallDeviceMode));
            connectThread.IsBackground = true;
            // modeIndex is boxed as a short and CallDeviceMode unboxes it with (short)obj, so the
            // argument passed here must stay a short or the cast throws InvalidCastException.
            connectThread.Start(modeIndex);
        }

        /// <summary>
        /// Switches the device to a stored mode by writing deviceModeCall through the system-module
        /// write command. It then reloads the non-system modules and the nine volume-related system
        /// parameters; passwords, input settings and mode names are not reread.
        /// </summary>
        private void CallDeviceMode(object obj)
        {
            OutputInfo(resource._strDict["CallingDeviceMode"]);

            short modeIndex = (short)obj;
            //更新系统模块调用模式
            commEntity.ClearRecvBuffer();
            byte[] cmd = lmCommProtocol.GetWriteSystemModule(lmCommProtocol.lmSystemParam.deviceModeCall, modeIndex);
            commEntity.SendWait(cmd, WriteDeviceModeWaitTime);
            //检测数据是否可靠
            bool ok = lmCommProtocol.CheckWriteResponseIsOk(commEntity._recvBuffer);
            // If the mode write is not acknowledged, isConnected keeps its previous value and the
            // job ends with ConnectEnd(false).
            if (!ok)
            {
                OutputInfo(resource._strDict["CallDeviceModeFailed"]);
                threadIsRun = false;
                ConnectEnd(false);
                return;
            }
            OutputInfo(resource._strDict["CallDeviceModeSuccess"]);

            //导入非模式内部数据
            isConnected = LoadAllNonDeviceModeData();

            // isConnected now follows the reload: a failure partway through marks the device
            // disconnected, even though the mode write succeeded and the link is still open.
            threadIsRun = false;
            ConnectEnd(isConnected);
        }
        #endregion

        #region 下载配置文件
        /// <summary>
        /// Pushes the in-memory configuration to the device on a background thread; the call is
        /// ignored while another job runs.
        /// </summary>
        public void StartDownloadData2Device()
        {
            if (threadIsRun)
            {
                return;
            }
            threadIsRun = true;
            commProcess = lmCommProcess.DownloadData;

            Thread downloadThread = new Thread(new ThreadStart(DownloadData2Device));
            downloadThread.IsBackground = true;
            downloadThread.Start();
        }
        private void DownloadData2Device()
        {
            //下载数据
            isConnected = WriteAllModuleData();

            // A failed write leaves isConnected false, so the Update methods and heartbeats stop
            // sending until a new connect job succeeds.
            threadIsRun = false;
            ConnectEnd(isConnected);
        }
        #endregion
        /// <summary>
        /// Non-system modules are written before the system parameters, and the first failure stops
        /// the sequence. Modules already written keep their new data on the device, while later
        /// ones are left untouched.
        /// </summary>
        private bool WriteAllModuleData()
        {
            //写入非系统模块数据
            if (!WriteNonSystemModuleData())
            {
                return false;
            }
            //写入系统模块数据
            if (!WriteSystemModuleData())
            {
                return false;
            }

            return true;
        }
        #region 连接读取数据

        /// <summary>
        /// Starts the connect-and-read job on a background thread; if the device is already
        /// connected, the job skips opening and only rereads all data.
        /// </summary>
        public void StartConnect()
        {
            if (threadIsRun)
            {
                return;
            }
            threadIsRun = true;
            commProcess = lmCommProcess.Connect;


            Thread connectThread = new Thread(new ThreadStart(ConnectDeviceReadData));
            connectThread.IsBackground = true;
            connectThread.Start();
        }

        private void ConnectDeviceReadData()
        {
            // When the device is already marked connected, no new port or socket is opened and the
            // handshake is not repeated.
            if (!isConnected)
            {
                //打开端口/TCP/IP
                bool openDevice = OpenDeviceAndConnect();
                //没有正确打开端口返回。
                if (!openDevice)
                {
                    OutputInfo(resource._strDict["ConnectionFailed"]);
                    threadIsRun = false;
                    ConnectEnd(false);
                    return;
                }
            }

            //读取数据
            isConnected = LoadAllModuleData();

            // A successful open and handshake are not enough: isConnected becomes true only if
            // every module, system parameter and mode name is read, so a read failure leaves the
            // open link marked disconnected.
            threadIsRun = false;
            ConnectEnd(isConnected);
        }
        #endregion

        /// <summary>
        /// 写入非系统模块
        /// </summary>
        /// <returns></returns>
        private bool WriteNonSystemModuleData()
        {
            lmModules modules = lmModules.GetInstance();
            foreach (int moduleIndex in modules.nonSystemModules)
            {
                //读取模块数据
                commEntity.ClearRecvBuffer();
                // Only the module index goes into the command builder; this method itself supplies
                // no module data.
                byte[] cmd = lmCommProtocol.GetWriteModuleCmd(moduleIndex);
                // The buffer was cleared just before, so the write check judges only the reply to
                // this module's command, with a 2000 ms wait.
                commEntity.SendWait(cmd, WriteNonSystemModuleWaitTime);

                //检测数据是否可靠
                bool ok = lmCommProtocol.CheckWriteResponseIsOk(commEntity._recvBuffer);
                string comment = resource._moduleDict[moduleIndex];
                if (!ok)//如果不可靠
                {
                    // Stops at the first module the device does not acknowledge; modules written
                    // before it stay written.
                    OutputInfo(string.Format("{0} {1} {2} {3}!", resource._strDict["Write"], comment, resource._strDict["Data"], resource._strDict["Failed"]));
                    return false;
                }

                OutputInfo(string.Format("{0} {1} {2} {3}.", resource._strDict["Write"], comment, resource._strDict["Data"], resource._strDict["Succeeded"]));
            }

            return true;
        }

        /// <summary>
        /// 读取非系统模块
        /// </summary>
        /// <returns></returns>
        private bool LoadNonSystemModuleData()
        {
            // Modules are read in nonSystemModules order. Each reply is validated into
            // moduleDataBuffer and parsed before the next read, and the first bad reply aborts the
            // whole load.
            foreach (int moduleIndex in lmModules.GetInstance().nonSystemModules)
            {
                //读取模块数据
                byte[] cmd = lmCommProtocol.GetReadModuleCmd(moduleIndex);
                commEntity.SendWait(cmd, LoadNonSystemModuleWaitTime);

                //检测数据是否可靠
                bool ok = lmCommProtocol.CheckReadResponseIsOk(commEntity._recvBuffer, moduleDataBuffer);
                string comment = resource._moduleDict[moduleIndex];
                if (!ok)//如果不可靠
                {
                    OutputInfo(string.Format("{0} {1} {2} {3}!", resource._strDict["Read"], comment, resource._strDict["Data"], resource._strDict["Failed"]));
                    return false;
                }

                OutputInfo(string.Format("{0} {1} {2} {3}.", resource._strDict["Read"], comment, resource._strDict["Data"], resource._strDict["Succeeded"]));
                //解析模块数据
                lmCommProtocol.ParseModuleData(moduleDataBuffer);
            }

            return true;
        }

        /// <summary>
        /// 导入非模式内部数据
        /// </summary>
        /// <returns></returns>
        private bool LoadAllNonDeviceModeData()
        {
            //导入非系统模块数据
            if (!LoadNonSystemModuleData())
            {
                return false;
            }

            //导入系统模块非模式内部数据
            if (!LoadSystemNonDeviceModeData())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 加载所有模块数据
        /// </summary>
        /// <returns></returns>
        private bool LoadAllModuleData()
        {
            //导入非系统模块数据
            if (!LoadNonSystemModuleData())
            {
                // Non-system modules are read first; if any of them fails, no system parameter is
                // requested.
                return false;
            }

            //导入系统模块数据
            if (!LoadSystemModuleData())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rereads the nine volume-related system parameters one at a time, in the listed order,
        /// then applies ConstraintParam to the system module; only the mode-call job uses this
        /// reduced list.
        /// </summary>
        private bool LoadSystemNonDeviceModeData()
        {
            // Built with the two-argument constructor, so each entry's value is 0; only param and
            // comment are used.
            lmParamCommentValue[] systemParams = new lmParamCommentValue[]
            {
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicStartVolume,resource._strDict["MusicStartVolume"]),//0 开机音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicMaxVolume,resource._strDict["MusicMaxVolume"]),//1 最大音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.micStartVolume,resource._strDict["MICStartVolume"]),//2 开机麦克风音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.micMaxVolume,resource._strDict["MICMaxVolume"]),//3 麦克风最大音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.effectStartVolume,resource._strDict["EffectStartVolume"]),//4 开机效果音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.effectMaxVolume,resource._strDict["EffectMaxVolume"]),//5 效果音量最大值
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicVolume,resource._strDict["MusicVolume"]),//6 音乐音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.micVolume,resource._strDict["MICVolume"]),//7 麦克风音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.effectVolume,resource._strDict["EffectVolume"]),//8 效果音量
            };
            foreach (lmParamCommentValue p in systemParams)
            {
                //读取模块数据
                byte[] cmd = lmCommProtocol.GetReadSystemModule(p.param);
                // ParseSystemData receives only systemDataBuffer, not p, so p serves here just to
                // build the request and name it in messages.
                commEntity.SendWait(cmd, LoadSystemModuleDataWaitTime);
                //检测数据是否可靠
                if (lmCommProtocol.CheckReadResponseIsOk(commEntity._recvBuffer, systemDataBuffer))
                {
                    OutputInfo(string.Format("{0} {1} {2}.", resource._strDict["Read"], p.comment, resource._strDict["Data"]));
                    //解析模块数据
                    lmCommProtocol.ParseSystemData(systemDataBuffer);
                }
                else
                {
                    OutputInfo(string.Format("{0} {1} {2}{3}!", resource._strDict["Read"], p.comment, resource._strDict["Data"], resource._strDict["Failed"]));
                    return false;
                }
            }
            //约束参数
            lmModules.GetInstance().system.ConstraintParam();
            // ConstraintParam runs only after all nine reads succeed; a failed read returns before
            // it, leaving the values parsed so far unconstrained.
            return true;
        }
        /// <summary>
        /// 写入系统模块
        /// </summary>
        /// <returns></returns>
        private bool WriteSystemModuleData()
        {
            // Each short value is copied from the system module's fields when the array is built,
            // so edits to those fields made while the writes run are not sent.
            lmSystemModule system = lmModules.GetInstance().system;
            lmParamCommentValue[] systemParams = new lmParamCommentValue[]
            {
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicStartVolume,resource._strDict["MusicStartVolume"],system._musicStartVolume),//0 开机音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicMaxVolume,resource._strDict["MusicMaxVolume"],system._musicMaxVolume),//1 最大音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.micStartVolume,resource._strDict["MICStartVolume"],system._micStartVolume),//2 开机麦克风音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.micMaxVolume,resource._strDict["MICMaxVolume"],system._micMaxVolume),//3 麦克风最大音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.effectStartVolume,resource._strDict["EffectStartVolume"],system._effectStartVolume),//4 开机效果音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.effectMaxVolume,resource._strDict["EffectMaxVolume"],system._effectMaxVolume),//5 效果音量最大值
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicVolume,resource._strDict["MusicVolume"],system._musicVolume),//6 音乐音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.micVolume,resource._strDict["MICVolume"],system._micVolume),//7 麦克风音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.effectVolume,resource._strDict["EffectVolume"],system._effectVolume),//8 效果音量
            };
            // Each parameter is written after clearing the receive buffer, with a 1000 ms wait for
            // its acknowledgement. The first failure stops the loop, so parameters earlier in the
            // list are already changed on the device.
            foreach (lmParamCommentValue p in systemParams)
            {
                //数据更新，清理缓冲内存
                commEntity.ClearRecvBuffer();
                //写入模块数据
                byte[] cmd = lmCommProtocol.GetWriteSystemModule(p.param, p.value);
                commEntity.SendWait(cmd, WriteSystemModuleDataWaitTime);
                //检测数据是否可靠
                bool ok = lmCommProtocol.CheckWriteResponseIsOk(commEntity._recvBuffer);
                if (ok)
                {
                    OutputInfo(string.Format("{0} {1} {2}...", resource._strDict["Write"], p.comment, resource._strDict["Data"]));
                }
                else
                {
                    OutputInfo(string.Format("{0} {1} {2}{3}!", resource._strDict["Write"], p.comment, resource._strDict["Data"], resource._strDict["Failed"]));
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 加载系统模块数据
        /// </summary>
        /// <returns></returns>
        private bool LoadSystemModuleData()
        {
            // The full read list, nineteen entries in this order: the same nine volume parameters,
            // then input gain and port, both passwords, the current user, auto lock, remote
            // enable, the mode save and call entries and the device ID.
            lmParamCommentValue[] systemParams = new lmParamCommentValue[]
            {
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicStartVolume,resource._strDict["MusicStartVolume"]),//开机音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicMaxVolume,resource._strDict["MusicMaxVolume"]),//最大音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.micStartVolume,resource._strDict["MICStartVolume"]),//开机麦克风音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.micMaxVolume,resource._strDict["MICMaxVolume"]),//麦克风最大音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.effectStartVolume,resource._strDict["EffectStartVolume"]),//开机效果音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.effectMaxVolume,resource._strDict["EffectMaxVolume"]),//效果音量最大值
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicVolume,resource._strDict["MusicVolume"]),//音乐音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.micVolume,resource._strDict["MICVolume"]),//麦克风音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.effectVolume,resource._strDict["EffectVolume"]),//效果音量
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicInputGain,resource._strDict["MusicInputGain"]),//音乐输入增益
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.musicInputPort,resource._strDict["MusicInputPort"]),//音乐输入端口
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.systemAuthorityPassword,resource._strDict["SystemAuthPassword"]),//超级密码
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.keyboardLockPassword,resource._strDict["KeyLockPassword"]),//按键锁定密码
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.authorityUser,resource._strDict["SystemUser"]),//当前系统用户
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.autoLockKeyboard,resource._strDict["AutoLockKeyControl"]),//自动锁定功能
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.enableRemote,resource._strDict["EnableRemote"]),//使能远程遥控器
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.deviceModeSave,resource._strDict["SaveDeviceMode"]),//保存模式
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.deviceModeCall,resource._strDict["CallDeviceMode"]),//调用模式
                new lmParamCommentValue(lmCommProtocol.lmSystemParam.deviceId,resource._strDict["DeviceID"]),//设备ID编号
            };
            foreach (lmParamCommentValue p in systemParams)
            {
                //读取模块数据
                byte[] cmd = lmCommProtocol.GetReadSystemModule(p.param);
                commEntity.SendWait(cmd, LoadSystemModuleDataWaitTime);
                //检测数据是否可靠
                if (lmCommProtocol.CheckReadResponseIsOk(commEntity._recvBuffer, systemDataBuffer))
                {
                    OutputInfo(string.Format("{0} {1} {2}.", resource._strDict["Read"], p.comment, resource._strDict["Data"]));
                    //解析模块数据
                    lmCommProtocol.ParseSystemData(systemDataBuffer);
                }
                else
                {
                    OutputInfo(string.Format("{0} {1} {2}{3}!", resource._strDict["Read"], p.comment, resource._strDict["Data"], resource._strDict["Failed"]));
                    return false;
                }
            }
            //约束参数
            lmModules.GetInstance().system.ConstraintParam();

            //读取模式名称
            if (!LoadDeviceModeName())
            {
                // Mode names are read only after ConstraintParam has run, and a failure there
                // fails the whole load even though every parameter above was read.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 读取模式名称
        /// </summary>
        /// <returns></returns>
        private bool LoadDeviceModeName()
        {
            // Reads the name of each of the DEVICE_MODE_NUMBER slots in order, passing the slot
            // index as a byte, so the slot count has to fit in a byte.
            for (int i = 0; i < lmSystemModule.DEVICE_MODE_NUMBER; ++i)
            {
                //读取模块数据
                byte[] cmd = lmCommProtocol.GetReadDeviceModeName((byte)i);
                // A reply counts only if it validates and index 2 of the decoded buffer equals
                // lmCommProtocol.ModeNameLength; otherwise the whole name load fails.
                commEntity.SendWait(cmd, LoadSystemModuleDataWaitTime);
                //检测数据是否可靠
                if (lmCommProtocol.CheckReadResponseIsOk(commEntity._recvBuffer, systemDataBuffer) && systemDataBuffer[2] == lmCommProtocol.ModeNameLength)
                {
                    // Messages number slots from 1, while ParseDeviceModeNameData receives the
                    // zero-based i, so slot 0 is reported as mode 1.
                    OutputInfo(string.Format("{0}{1} {2} {3}.", resource._strDict["Read"], resource._strDict["DeviceMode"], i + 1, resource._strDict["Data"]));
                    //解析模块数据
                    lmCommProtocol.ParseDeviceModeNameData(systemDataBuffer, i);
                }
                else
                {
                    OutputInfo(string.Format("{0}{1} {2} {3}{4}!", resource._strDict["Read"], resource._strDict["DeviceMode"], i + 1, resource._strDict["Data"], resource._strDict["Failed"]));
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// Public, so other code can send a heartbeat directly; it does nothing while isConnected
        /// is false, which also covers the first read after a handshake.
        /// </summary>
        public void SendOnlineSignal()
        {
            if (isConnected)
            {
                commEntity.SendWait(lmCommProtocol.GetOnline(), WriteHeartbeatWaitTime);
            }
        }
        
        /// <summary>
        /// 连接设备
        /// </summary>
        public bool Connect()
        {
            // Handshake on whichever link commEntity currently holds. The receive buffer is
            // cleared first so only the answer to this request is judged. The method does not
            // change isConnected; the calling job sets it after reading data.
            OutputInfo(resource._strDict["SendConnectRequest"]);
            commEntity.ClearRecvBuffer();
            commEntity.SendWait(lmCommProtocol.GetConnection(), ConnectDeviceWaitTime);

            if (lmCommProtocol.CheckWriteResponseIsOk(commEntity._recvBuffer))//如果正确，表示正确连接了设备
            {
                OutputInfo(resource._strDict["ConnectionSucceeded"]);
                return true;
            }
            else
            {
                OutputInfo(resource._strDict["ResponseIsIncorrectly"]);
                return false;
            }
        }
        /// <summary>
        /// 断开设备
        /// </summary>
        public void Disconnect()
        {
            // The heartbeat timer is stopped first, so no further heartbeat runs after
            // disconnecting.
            StopOnline();
            if (isConnected)
            {
                // The offline command is sent only while connected; its reply is checked but the
                // result is ignored, so isConnected becomes false whether or not the device
                // answers.
                commEntity.SendWait(lmCommProtocol.GetOffline());
                lmCommProtocol.CheckWriteResponseIsOk(commEntity._recvBuffer);
                isConnected = false;
            }
        }
        #endregion

        /// <summary>
        /// Closes the current link and replaces commEntity with a new TCP client aimed at
        /// lmTCPClient.remoteIpAddress and remotePort, then opens it and runs the handshake; after
        /// a failure, commEntity still holds the closed TCP client.
        /// </summary>
        private bool TryConnectByTCP()
        {
            //关闭已经连接的设备
            if (commEntity != null)
            {
                commEntity.Close();
            }

            //创建一个新的TCP
            commEntity = new lmTCPClient();
            string strError = string.Empty;
            string deviceName = string.Format("TCP(IP:{0}, Port:{1})", lmTCPClient.remoteIpAddress, lmTCPClient.remotePort);
            string tip = String.Format(resource._strDict["TryConnect"], deviceName);
            OutputInfo(tip);

            // A link that opens but fails the handshake is closed again; both that case and a
            // failed open end with the same FailedConnectTCP message, and the strError from Open
            // is not shown.
            if (commEntity.Open(ref strError))
            {
                bool ok = Connect();//尝试连接，如果连接不成功，关闭本地连接
                if (ok)
                {
                    return true;
                }
                else
                {
                    commEntity.Close();
                }
            }
            OutputInfo(resource._strDict["FailedConnectTCP"]);
            return false;
        }

        /// <summary>
        /// Closes the current link and replaces commEntity with a new serial port. It tries each
        /// port from GetValidPorts in order, reusing the same object by changing PortName, and
        /// keeps the first port whose handshake succeeds open.
        /// </summary>
        private bool TryConnectBySerialPort()
        {
            //关闭已经连接的设备
            if (commEntity != null)
            {
                commEntity.Close();
            }

            //创建一个新的串口
            commEntity = new lmSerialPort();
            lmSerialPort serialPort = commEntity as lmSerialPort;

            ports = lmSerialPort.GetValidPorts();
            // With no ports, this returns false before any progress message, so the only trace the
            // user sees is the TCP attempt that OpenDeviceAndConnect makes next.
            if (ports.Length == 0)
            {
                return false;
            }
            string connectBegin = String.Format(resource._strDict["TryConnect"], "Serial Port");
            OutputInfo(connectBegin);
            for (int i = 0; i < ports.Length; i++)//对所有的可用端口尝试连接
            {
                serialPort.PortName = ports[i];//将连接的串口换成指定端口
                String strError = string.Empty;
                if (serialPort.Open(ref strError))//如果连接成功
                {
                    OutputInfo(resource._strDict["OpenPort"] + ports[i]);
                    bool ok = Connect();//尝试连接，如果连接不成功，关闭本地连接
                    if (ok)
                    {
                        // The port that answered is stored in the static LastValidPort; this class
                        // never reads it back.
                        lmSerialPort.LastValidPort = ports[i];
                        return true;
                    }
                    else
                    {
                        // The port is closed before the next name is tried, so this loop holds at
                        // most one port open at a time.
                        serialPort.Close();
                        OutputInfo(resource._strDict["ClosePort"] + ports[i]);
                    }
                }
                else
                {
                    OutputInfo(resource._strDict["FailedOpenPort"] + strError);
                }
            }
            return false;
        }

        /// <summary>
        /// Serial ports are tried first and TCP only if none answers. Each attempt closes and
        /// replaces commEntity, so after two failures it is a closed TCP client, and after a
        /// success it is whichever link answered.
        /// </summary>
        private bool OpenDeviceAndConnect()
        {
            //尝试连接串口
            if (TryConnectBySerialPort())
            {
                return true;
            }

            //尝试连接TCP
            if (TryConnectByTCP())
            {
                return true;
            }

            return false;
        }
    }
}
