/*
 * Runs a two-channel audio analyser. One shared AudioAnalysis object builds the capture, buffer,
 * RTA, delay, display and output components in Init. It wires their events so captured stereo
 * frames flow from the capture source into AudioBuffer and on to the RTA and display, and it
 * passes start, stop, pause and mode changes to each component. AudioBuffer keeps a long history
 * for each channel, takes an fftSize window from each channel with the right channel shifted by
 * the measured delay, and raises the analysis event unless paused. Both classes read settings such
 * as sample rate and FFT size from the static audioParam, and Init must run before any instance
 * member that uses the components.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// Only one instance exists, reached through GetInstance. The private constructor does nothing,
    /// so every component field stays null until Init runs.
    /// </summary>
    public class AudioAnalysis
    {
        /// <summary>
        /// Labels paired with sample rates in hertz. The static constructor puts only the 48 kHz
        /// and 96 kHz pairs into sampleFreqDict.
        /// </summary>
        public const string SF48KHz = "48KHz";
        public const int SF48K = 48000;
        public const string SF96KHz = "96KHz";
        public const int SF96K = 96000;
        public const string SF192KHz = "192KHz";
        public const int SF192K = 192000;

        private static AudioAnalysis _instance;
        /// <summary>
        /// Shared settings object. AudioBuffer reads fftSize, samplingFreq and accuracy from it on
        /// every access, and captured reference traces copy their parameters from it.
        /// </summary>
        public static AudioParams audioParam;

        public DSAudioIn _audioCapture;     //DirectSound捕获
        public AudioBuffer _audioBuffer;    //数据缓冲
        public RTA _rta;
        public MeasDelay _delay;            //延时测量
        public Display _display;            //显示
        public AudioOut _audioOutput;       //音频输出和信号源

        private RTAMode _rtaMode;

        /// <summary>
        /// Maps a label to its rate. GetKeyFreqValueFromDict does the reverse lookup by value.
        /// </summary>
        public static Dictionary<string, int> sampleFreqDict;          //采样频率对应数字的字典

        public static FormAudioAnalysisSetting formFFTSetting = null;

        private solvaTor.lmPlotPanel displayPanel;

        public int currSampleFreq;
        /// <summary>
        /// Creates the instance on the first call and returns that same object on every later call.
        /// </summary>
        public static AudioAnalysis GetInstance()
        {
            if (_instance == null)
            {
                _instance = new AudioAnalysis();
            }

            return _instance;
        }

        /// <summary>
        /// Runs before any static member is used, so audioParam and the two-entry rate dictionary
        /// exist before Init or GetKeyFreqValueFromDict reads them.
        /// </summary>
        static AudioAnalysis()
        {
            audioParam = new AudioParams();

            sampleFreqDict = new Dictionary<string, int>();
            sampleFreqDict.Add(SF48KHz, SF48K);                 //采样频率 48kHz
            sampleFreqDict.Add(SF96KHz, SF96K);                 //采样频率 96kHz

        }

        public string currDeviceDescription = string.Empty;


        private AudioAnalysis()
        {

        }

        /// <summary>
        /// Creates new components and wires them together. Calling it again replaces every
        /// component, and handlers that BindEQPanel attached to the old display are not carried
        /// over. The delay calculator gets the configured sample rate before any data arrives.
        /// </summary>
        public void Init()
        {
            _audioCapture = new DSAudioIn();
            _audioBuffer = new AudioBuffer();
            _rta = new RTA();
            _delay = new MeasDelay();
            _display = new Display();
            _audioOutput = new AudioOut();

            _audioBuffer.Delay.UpdateFs(audioParam.samplingFreq);

            _display.spectrumMap = audioParam.displayMap;
            _display.freqRespMap = audioParam.freqRespMap;

            RegisterHandler();
        }

        /// <summary>
        /// Builds the data path. Capture frames go to AudioBuffer, which calls the RTA for each
        /// analysis window and calls the delay measurer when its delay data is ready, and RTA
        /// output goes to the display.
        /// </summary>
        private void RegisterHandler()
        {
            //PC音频采集完成事件：1）通知FFT变换；2）通知PC音频采集刷新显示
            _audioCapture.RegisterAudioDataHandler(_audioBuffer.RecvAudioDataHandler);
            _audioBuffer.RegisterAudioDataHandler(_rta.AudioDataHandler);
            _audioBuffer.RegisterMeasDelayHandler(_delay.MeasDelayHandler);

            _rta.RegisterOutputHandler(_display.RTADataHandler);
        }

        private void RemoveHandler()
        {

        }

        /// <summary>
        /// 在DC上绘制RTA
        /// </summary>
        /// <param name="g"></param>
        public void DrawRTAMap(Graphics g)
        {
            //抗锯齿
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
            // Traces are drawn first, so the cursor readout is painted over them. The readout sits
            // in a strip as wide as the panel and as tall as its top gap, and it is drawn only
            // after BindEQPanel and while capture is on.
            _display.DrawData(g);

            if (displayPanel != null && this.isON)
            {
                //绘制RTA的字符串
                Rectangle rectRTAStr = new Rectangle(0, 0, displayPanel.Width, solvaTor.lmPlotPanel.gapYTop);
                _display.DrawCursorData(g, rectRTAStr);
                //RTA字符串绘制完毕
            }
        }

        /// <summary>
        /// 绑定显示所用的EQPanel，将计算类和UI类进行绑定
        /// </summary>
        /// <param name="formMain"></param>
        public void BindEQPanel(FormMain formMain)
        {
            // Requires Init first, because it assigns into _display. The display receives the
            // panel's conversion methods so it can map dB, frequency and angle to pixels and back,
            // and the panel's resize and mouse events then drive redraws and the crosshair.
            FormAudioAnalysisSetting.RegisterUpdateStatusHandler(formMain.UpdateFFTStatus);

            solvaTor.lmPlotPanel panel = formMain.EQPanel;

            AudioRTAPanel.EQPanel = panel;

            //计算与UI显示参数
            _display.CalcYdB2Panle = panel.CalcYdB2Panle;
            _display.CalcXFreq2Panel = panel.CalcXFreq2Panel;
            _display.CalcPanelX2Freq = panel.CalcPanle2Freq;
            _display.CalcYAngle2Panle = panel.CalcYAngle2Panle;

            _display.RegisterDisplayHandler(panel.UpdateRTADisplay);
            _display.octave_bottom = solvaTor.lmPlotPanel.SPECTRUM_MIN_GAIN;

            panel.Resize += EQPanel_Resize;
            panel.MouseLeave += EQPanel_MouseLeave;
            panel.MouseMove += EQPanel_MouseMove;

            this.displayPanel = panel;
        }

        private void EQPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.isON && this.displayPanel != null)
            {
                // Keeps the crosshair inside the spectrum area. With SpectrumRectRight at 800, a
                // pointer at x = 850 is drawn at 800.
                int mouseX = e.X;
                int lineX = this.displayPanel.SpectrumRectRight;

                if (mouseX > lineX)
                {
                    mouseX = lineX;
                }

                _display.currCross.Update(true, mouseX, -1);
                // While paused, the buffer raises no analysis events, so nothing else would
                // redraw. The display is output directly so the crosshair moves.
                if (this.isPause)
                {
                    _display.DisplayOutput();
                }
            }
        }

        private void EQPanel_MouseLeave(object sender, EventArgs e)
        {
            if (this.isON && this.displayPanel != null)
            {
                // Hides the crosshair without redrawing, so the change appears on the next display
                // output.
                _display.currCross.Update(false, -1, -1);
            }
        }

        private void EQPanel_Resize(object sender, EventArgs e)
        {
            this.UpdateMapDisplaySize();
        }

        public bool isON
        {
            // False before Init, while _display is null, and after Suspend clears rta_is_open.
            // Resume sets it back to true.
            get { return _display != null && _display.rta_is_open; }
        }

        /// <summary>
        /// 开始采集
        /// </summary>
        public void Start()
        {
            // The display, delay and RTA components start before capture, so the source that feeds
            // them starts last.
            _display.Start();
            _delay.Start();
            _rta.Start();

            _audioCapture.Start();
        }

        /// <summary>
        /// 停止采集
        /// </summary>
        public void Stop()
        {
            // Shutdown order: close the settings form, stop audio output if it is playing, clear
            // pending run requests on the capture, RTA and display workers, then stop each
            // component with capture last, and finally save the reference traces. The capture Stop
            // blocks until its worker thread has finished.
            if (formFFTSetting != null)
            {
                formFFTSetting.ForceClose();
            }

            if (this._audioOutput.isPlaying)
            {
                this._audioOutput.StopOutput();
            }

            _audioCapture.SuspendRun();
            _rta.SuspendRun();
            _display.SuspendRun();

            _display.Stop();
            _rta.Stop();
            _delay.Stop();
            _audioCapture.Stop();

            _display.SaveRefTrace();
        }

        /// <summary>
        /// 中断采集
        /// </summary>
        public void Suspend()
        {
            // Only acts while open. It stops DirectSound capture but leaves the worker threads
            // alive, ends any delay-data collection, resets the level meter and clears the pause
            // flag, so Resume starts unpaused.
            if (_display.rta_is_open)
            {
                _audioCapture.StopCapture();
                _audioBuffer.Reset();
                _display.rta_is_open = false;
                this.isPause = false;
            }
        }

        public void WaitIdle()
        {
            // Waits up to 100 ms on each of the three idle events in turn, at most 300 ms in all.
            // The results are ignored, so it returns even if a worker is still in a pass.
            System.Threading.EventWaitHandle[] handle = new System.Threading.EventWaitHandle[3];
            handle[0] = _display.idleEvent;
            handle[1] = _rta.idleEvent;
            handle[2] = _audioCapture.idleEvent;

            handle[0].WaitOne(100);
            handle[1].WaitOne(100);
            handle[2].WaitOne(100);
        }

        /// <summary>
        /// 恢复采集
        /// </summary>
        public bool Resume(CaptureDevice device, CaptureFormat format)
        {
            // Returns false if already open, if the device cannot be opened, or if capture cannot
            // start. rta_is_open becomes true only after capture has started. The wave format is
            // rebuilt from the given format, so a new rate or bit depth takes effect here.
            if (!_display.rta_is_open)
            {
                this.isPause = false;
                if (_audioCapture.Init(device, format))
                {
                    if (_audioCapture.StartCapture())
                    {
                        _display.rta_is_open = true;

                        return true;
                    }

                    return false;
                }

                return false;
            }

            return false;
        }

        public void UpdateDisplayMap(SpectrumMap spectrum)
        {
            _display.spectrumMap = spectrum;
        }

        public void UpdateFreqRespMap(FreqRespMap freqResp)
        {
            _display.freqRespMap = freqResp;
        }

        /// <summary>
        /// 更新我当前FFT参数设置
        /// </summary>
        public void UpdateParams()
        {
            // Call after fftSize changes. AudioBuffer resizes its analysis windows to the new size
            // before the RTA and display update theirs.
            _audioBuffer.UpdateParams();
            _rta.UpdateParams();
            _display.UpdateParams();
        }

        public void UpdateMapDisplaySize()
        {
            _display.UpdateDisplaySize();

            // When reference traces are shown, their groups are marked for recomputation and one
            // display pass runs even while capture is stopped. Otherwise a pass runs only while
            // capture is on.
            if (refTrace.isShowRefTrace)
            {
                this.SetUpdateRefTrace();
                this.RunOnceDisplay();
            }
            else
            {
                //当前连续采集时刷新
                if (this.isON)
                {
                    //最后刷新
                    this.RunOnceDisplay();
                }
            }
        }

        public void RunOnceDisplay()
        {
            _display.RunOnce();
        }

        public void DoUpdateDisplay()
        {
            _display.DisplayOutput();
        }

        public void SetUpdateRefTrace()
        {
            foreach (RefTraceGroupNum gn in RefTraceBase.all_group)
            {
                // Only groups that are shown and whose current trace is valid are flagged. Hidden
                // groups and groups without a valid trace are skipped.
                if (refTrace.GetGroup(gn).isShow && refTrace.GetGroup(gn).GetCurrTrace().isValid)
                {
                    refTrace.GetGroup(gn).isNeedtoUpdate = true;
                }
            }
        }
        public bool isPause
        {
            // Stored on AudioBuffer. While it is true, frames still fill the history and the level
            // meter, but no analysis event is raised.
            get { return this._audioBuffer.isPause; }
            set
            {
                this._audioBuffer.isPause = value;
            }
        }

        /// <summary>
        /// Linear search by value that returns string.Empty when no entry matches. For example,
        /// 96000 gives "96KHz", while 192000 gives string.Empty because SF192K is never added.
        /// </summary>
        public static string GetKeyFreqValueFromDict(int freq)
        {
            foreach (KeyValuePair<string, int> kvPair in sampleFreqDict)
            {
                if (kvPair.Value == freq)
                {
                    return kvPair.Key;
                }
            }

            return string.Empty;
        }

        public RTAMode rtaMode
        {
            get { return this._rtaMode; }
            set
            {
                // Any mode other than Spectrum reaches the RTA, display, reference traces and
                // panel as Transfer, while _rtaMode keeps the value given. The panel is updated
                // only once BindEQPanel has set it.
                this._rtaMode = value;
                if (this._rtaMode == RTAMode.Spectrum)
                {
                    this._rta._rtaMode = RTAMode.Spectrum;
                    this._display._rtaMode = RTAMode.Spectrum;
                    this._display.refTrace.rtaMode = RTAMode.Spectrum;
                    if (displayPanel != null)
                    {
                        displayPanel.rtaMode = RTAMode.Spectrum;
                    }
                }
                else
                {
                    this._rta._rtaMode = RTAMode.Transfer;
                    this._display._rtaMode = RTAMode.Transfer;
                    this._display.refTrace.rtaMode = RTAMode.Transfer;
                    if (displayPanel != null)
                    {
                        displayPanel.rtaMode = RTAMode.Transfer;
                    }
                }
            }
        }

        public ReferenceTrace refTrace
        {
            // Belongs to the display, so it is reachable only after Init.
            get { return _display.refTrace; }
        }

        public void CaptureSpectrum(RefTraceGroupNum gn, AudioChannel chan)
        {
            // Under the group's data lock, fills the group's current trace with one channel's
            // amplitudes from the display, the audio settings and the measured delay. The channel
            // enum value is used directly as the index into signalAmp. On a log scale the group
            // takes the display's point list, and on other scales it takes the octave bands.
            SpectrumGroupTrace pGroup = refTrace.GetSpectrumGroup(gn);
            SpectrumInfo pCurrTrace;
            int i = (int)chan;

            lock (pGroup.data_lock)
            {
                pCurrTrace = (SpectrumInfo)pGroup.GetCurrTrace();
                pCurrTrace.amp = Utility.CopyArray(_display.signalAmp[i]);
                pCurrTrace.chan = chan;
                pCurrTrace.UpdateFromAudioParam(audioParam);
                pCurrTrace.delay_time = _audioBuffer.Delay.time;

                // Every channel other than LeftCh takes the right-channel points or bands.
                if (chan == AudioChannel.LeftCh)
                {
                    if (audioParam.spectrumScale == SpectrumScale.Log)
                    {
                        pGroup.pointList = _display._spectrumLeftChPoint;
                    }
                    else
                    {
                        pGroup.octaveBands = Utility.CopyRectArray(_display.leftOctaveBands);
                    }

                }
                else
                {
                    if (audioParam.spectrumScale == SpectrumScale.Log)
                    {
                        pGroup.pointList = _display._spectrumRightChPoint;
                    }
                    else
                    {
                        pGroup.octaveBands = Utility.CopyRectArray(_display.rightOctaveBands);
                    }
                }
            }
        }

        public void CaptureTransfer(RefTraceGroupNum gn)
        {
            // Transfer-mode counterpart of CaptureSpectrum: stores magnitude and phase arrays, the
            // settings, the delay and both point lists under the group's data lock.
            TransferGroupTrace pGroup = refTrace.GetTransferGroup(gn);
            TransferInfo pCurrTrace;

            lock (pGroup.data_lock)
            {
                pCurrTrace = (TransferInfo)pGroup.GetCurrTrace();
                pCurrTrace.transfer_mag = Utility.CopyArray(_display.transfer_mag);
                pCurrTrace.transfer_phase = Utility.CopyArray(_display.transfer_phase);
                pCurrTrace.UpdateFromAudioParam(audioParam);
                pCurrTrace.delay_time = _audioBuffer.Delay.time;
                pGroup.magPointList = _display._transfer_mag_Point;
                pGroup.phasePointList = _display._transfer_phase_Point;
            }
        }

        public void EraseTrace(RefTraceGroupNum gn)
        {
            // Chooses by the stored mode, so the same group number erases a spectrum trace or a
            // transfer trace depending on the mode set last.
            if (_rtaMode == RTAMode.Spectrum)
            {
                _display.EraseSpectrumTrace(gn);
            }
            else
            {
                _display.EraseTransferTrace(gn);
            }
        }
    }

    /// <summary>
    /// 音频缓冲区，延时测量求出延时后做数据拼接，得到测试信号
    /// </summary>
    public class AudioBuffer
    {
        /// <summary>
        /// fftSize plus the delay must fit in this per-channel history, or the right-channel start
        /// is clamped to 0.
        /// </summary>
        public const int BUFFER_LENGTH = 0x20000;                 //默认缓冲长度，2^17=131072
        public const int AUDIO_CHANNELS = 2;            //默认缓冲通道数

        //待处理数据！
        private float[][] _audioDataBuffer;             //音频数据缓冲

        //FFT或RTA用来计算的数据
        private float[][] _toBeProcessedData;            //左右通道，待计算的数据

        //音频数据收集完和信道Delay计算完，发出的处理事件
        private EventHandler AudioAnalysisHandler;

        //Meas Delay完成后通知测量线程
        private EventHandler MeasDelayHandler;

        //通知更新当前采集设备的有效电平
        private EventHandler UpdateSignalLevelUIHandler;

        private bool _isPause = false;
        public bool isPause
        {
            get { return _isPause; }
            set 
            {
                _isPause = value;
            }
        }

        private EventHandler RecvMeasDelayDataProgress;

        private object _bufferLock = new object();

        //计算延时用
        private Delay _delay = new Delay();
        /// <summary>
        /// While its isRecvData flag is set, incoming frames go only here and never reach the
        /// analysis history.
        /// </summary>
        public MeasDelayAudioDataBuffer measDelayAudioDataBuffer = new MeasDelayAudioDataBuffer();

        //计算电平用
        public SteroLevel steroLevel = new SteroLevel();

        /// <summary>
        /// The history is allocated at BUFFER_LENGTH, and the windows at the fftSize in force at
        /// construction. UpdateParams resizes the windows later.
        /// </summary>
        public AudioBuffer()
        {
            //时间域数据缓冲区
            _audioDataBuffer = new float[AUDIO_CHANNELS][];
            for (int ch = 0; ch < AUDIO_CHANNELS; ch++)
            {
                _audioDataBuffer[ch] = new float[AudioBuffer.BUFFER_LENGTH];
            }

            //待计算数据缓冲区，大小为FFTSize
            _toBeProcessedData = new float[AUDIO_CHANNELS][];
            for(int ch=0;ch<AUDIO_CHANNELS;ch++)
            {
                _toBeProcessedData[ch] = new float[this.fftSize];
            }
        }

        /// <summary>
        /// Read live from the shared audioParam on every access, so UpdateParams must follow any
        /// change to keep the window arrays the same length.
        /// </summary>
        private int fftSize
        {
            get
            {
                return AudioAnalysis.audioParam.fftSize;
            }
        }

        private int Fs
        {
            get { return AudioAnalysis.audioParam.samplingFreq; }
        }

        private SamplingAccuracy sampleAccuracy
        {
            get { return AudioAnalysis.audioParam.FFTSamplingAccuracy; }
        }

        public object bufferLock
        {
            get { return _bufferLock; }
        }

        public void RegisterAudioDataHandler(EventHandler handler)
        {
            AudioAnalysisHandler += handler;
        }

        public void RegisterMeasDelayHandler(EventHandler handler)
        {
            this.MeasDelayHandler += handler;
        }

        public void RegisterRecvMeasDelayDataProgressHandler(EventHandler handler)
        {
            this.RecvMeasDelayDataProgress += handler;
        }

        /// <summary>
        /// 更新参数设置
        /// </summary>
        public void UpdateParams()
        {
            for (int ch = 0; ch < AudioBuffer.AUDIO_CHANNELS; ch++)
            {
                // Only windows whose length differs are resized. Array.Resize keeps the leading
                // samples and zero-fills any growth, and the next frame overwrites the whole
                // window.
                if(_toBeProcessedData[ch].Length!=this.fftSize)
                {
                    System.Array.Resize<float>(ref _toBeProcessedData[ch], this.fftSize);
                }
            }
        }

        /// <summary>
        /// 开始收集延时数据，包括MEAS图片声音以及信道原来的这段声音数据。
        /// </summary>
        public void StartRecvDataToMeasDelay()
        {
            measDelayAudioDataBuffer.StartRecvAudioData();
        }

        /// <summary>
        /// Copies only the delay sample count and keeps this buffer's own Delay object, which
        /// already holds the sample rate given in Init.
        /// </summary>
        public void UpdateDelay(Delay delay)
        {
            _delay.delay = delay.delay;
        }

        public Delay Delay
        {
            get { return this._delay; }
        }

        /// <summary>
        /// 小于BUFFER_LENGTH的每帧数据，做拼接后，放入_audioDataBuffer
        /// </summary>
        /// <param name="stereoData">原始声卡数据，包括左右声道数据</param>
        /// <returns></returns>
        public void RecviveAudioData(float[] stereoData)
        {
            // Samples per channel. For example, a stereo frame of 12000 floats gives 6000.
            int length = stereoData.Length / 2;

            /******************************************************
             * 1.从立体声数据中分离左右声道数据，左右声道的数据长度相同
             * **************************************************/
            float[] left;
            float[] right;
            left = Utility.ExtractMonoFromStereo(stereoData, AudioChannel.LeftCh);
            right = Utility.ExtractMonoFromStereo(stereoData, AudioChannel.RightCh);

            //从MIC采集数据中测Delay
            if (measDelayAudioDataBuffer.isRecvData)
            {
                // The frame goes to the delay buffer. The progress event fires on every frame, and
                // MeasDelayHandler fires only on a frame for which RecvData returns true.
                bool ret = measDelayAudioDataBuffer.RecvData(left, right, length);

                //每次采集完一帧后，更新一下接收数据进度
                if (RecvMeasDelayDataProgress != null)
                {
                    RecvMeasDelayDataProgress(measDelayAudioDataBuffer, EventArgs.Empty);
                }

                if (ret == true && MeasDelayHandler != null)
                {
                    MeasDelayHandler(this, EventArgs.Empty);
                }
            }
            else
            {
                /******************************************************
                 * 2.缓冲区循环向左移动，剪切掉读取长度的数据
                 * *****************************************************/
                Utility.CutData(left, BUFFER_LENGTH);
                Utility.CutData(right, BUFFER_LENGTH);

                /******************************************************
                 * 3.将新数据从Buffer右边界追加到左右声道数据缓冲
                 * *****************************************************/
                Utility.CopyData2ArrayEnd(left, _audioDataBuffer[0]);
                Utility.CopyData2ArrayEnd(right, _audioDataBuffer[1]);

                /******************************************************
                 * 4.从左右声道数据缓冲抽取数据，待进行FFT算法计算
                 * *****************************************************/
                System.Array.Copy(_audioDataBuffer[0], BUFFER_LENGTH - this.fftSize, _toBeProcessedData[0], 0, this.fftSize);

                // Left takes the newest fftSize samples, and right starts delay samples earlier.
                // With fftSize 8192 and a delay of 480, left starts at 122880 and right at 122400.
                int startPos;
                startPos = BUFFER_LENGTH - this.fftSize - _delay.delay;
                if (startPos < 0) startPos = 0;
                System.Array.Copy(_audioDataBuffer[1], startPos, _toBeProcessedData[1], 0, this.fftSize);

                /******************************************************
                 * 5.通知FFT或RTA变换，根据当前设置的参数
                 * *****************************************************/
                if (false == _isPause)
                {
                    if (AudioAnalysisHandler != null)
                    {
                        AudioAnalysisHandler(this, EventArgs.Empty);
                    }
                }

                // The level is updated for every analysed frame, paused or not.
                CalcdBFS(left, right);
            }
        }

        private void CalcdBFS(float[] left, float[] right)
        {

            // The SteroLevel object is the event sender, so UI handlers cast sender to read the
            // levels.
            steroLevel.UpdateLevel(left, right);
            //将Steor Level中的L/R/Level通知主界面进行UI的更新

            if (this.UpdateSignalLevelUIHandler != null)
            {
                UpdateSignalLevelUIHandler(steroLevel, EventArgs.Empty);
            }
        }

        public void RegisterUpdateSignalLevelUIHandler(EventHandler handler)
        {
            this.UpdateSignalLevelUIHandler += handler;
        }

        /// <summary>
        /// Leaves the sample history and windows untouched. Only delay-data collection and level
        /// state are reset.
        /// </summary>
        public void Reset()
        {
            //停止采集延时的过程
            measDelayAudioDataBuffer.StopRecvAudioData();
            //停止计算dB的过程
            steroLevel.Reset();
        }

        public void AppendTestData(float[] floatData)
        {
        }

        /// <summary>
        /// Returns the window arrays themselves. The lock is held only while the reference is read,
        /// so later frames are written into the same arrays the caller holds.
        /// </summary>
        public float[][] toBeProcessedData
        {
            get
            {
                lock (this.bufferLock)
                {
                    return this._toBeProcessedData;
                }
            }
        }

        /// <summary>
        /// 数据接收处理委托
        /// </summary>
        /// <param name="sender">采集到的立体声数据</param>
        /// <param name="e">事件信息</param>
        public void RecvAudioDataHandler(object sender, EventArgs e)
        {
            // The capture source passes the float samples as the event sender, not in EventArgs.
            float[] vectData = sender as float[];
            RecviveAudioData(vectData);
        }

        private static object _paramLock = new object();

    }

    /// <summary>
    /// DirectSound driver GUID and name. ToString returns the name, which list controls display for
    /// the object.
    /// </summary>
    public class CaptureDevice
    {
        public System.Guid guid = System.Guid.Empty;
        public string description = string.Empty;

        public override string ToString()
        {
            return description;
        }
    }

    /// <summary>
    /// Defaults to the 48K rate and 16-bit accuracy constants. DSAudioIn treats any accuracy other
    /// than the 24-bit constant as 16-bit.
    /// </summary>
    public class CaptureFormat
    {
        public int sampleFreq = AudioParams.SamplingFrequency_48K;
        public short sampleAccuracy = AudioParams.SamplingAccuracy_16Bit;
    }
}
