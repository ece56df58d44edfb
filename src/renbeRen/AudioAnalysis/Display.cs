/*
 * Converts live analyzer output and stored reference traces into ready-to-draw pixel geometry,
 * then paints it and the cursor readouts with GDI+. RTADataHandler copies each RTA frame into
 * signalAmp or the transfer arrays under dataLock and calls ExecuteOnce. Run then regenerates
 * key-frequency polylines or octave-band rectangles under spectrumLock and raises DisplayHandler.
 * The Draw* methods take spectrumLock to paint the cached arrays. Pixel mapping comes from the
 * Calc* delegates, which must be assigned before any point generation. UpdateParams and
 * UpdateDisplaySize set paramIsChanged so the next pass rebuilds the key-frequency index list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace renbeRen.AudioAnalysis
{
    public class Display : ThreadBase
    {
        #region Member_Variants

        /// <summary>
        /// Smallest horizontal pixel distance allowed between two consecutive key frequency bins in
        /// GenKeyFreqsIndex; bins that would land closer together share one interval, and
        /// CalcKeyPoints reduces that interval to its max and min.
        /// </summary>
        private const float MinKeyFreqGap = 0.5f;
        /// <summary>
        /// Lower bound in Hz of the plotted range; GenKeyFreqsIndex starts at bin ceil(MinFreq /
        /// fr), e.g. ceil(10 / 11.71875) = bin 1.
        /// </summary>
        private static readonly float MinFreq = 10f;
        /// <summary>
        /// Upper bound in Hz; it caps the key index list in GenKeyFreqsIndex and the last interval
        /// in CalcKeyPoints at ceil(MaxFreq / fr) bins, further limited by the data length.
        /// </summary>
        private static readonly float MaxFreq = 21500f;
        /// <summary>
        /// Minimum number of FFT bins that must fall inside the lowest octave band before
        /// CalcBandLevel uses the raw bins; below it the spectrum is linearly interpolated onto a
        /// finer grid.
        /// </summary>
        private static readonly float MinPointCalcOctave = 32;
        /// <summary>
        /// Guards _paramIsChanged, which UI-side calls set and the generation pass clears.
        /// </summary>
        private static object paramLock = new object();
        /// <summary>
        /// Static mutex guarding signalAmp, signalMag and the transfer arrays between the input
        /// methods (non-blocking try) and point or band generation (blocking wait). Because it is
        /// static, every Display instance shares it, and as a Mutex it must be released by the
        /// thread that took it.
        /// </summary>
        private static Mutex dataLock = new Mutex();
        /// <summary>
        /// Static mutex guarding the generated point and rectangle arrays: Run only tries it, while
        /// the Draw* methods wait for it. A Run pass that finds it busy is skipped, and that
        /// includes the DisplayHandler event.
        /// </summary>
        private static Mutex spectrumLock = new Mutex();

        // 画布设置
        public static Color backColor = Color.Black;                       // 谱面背景颜色
        /// <summary>
        /// Alpha 128 makes the channel colors half transparent, so overlapping left and right
        /// curves or bars stay visible.
        /// </summary>
        public static Color leftChColor = Color.FromArgb(128, 0, 192, 0);  // 谱面左声道信号颜色
        public static Color rightChColor = Color.FromArgb(128, 0, 192, 192);// 谱面右声道信号颜色
        public static Color transferMagColor = Color.FromArgb(168, 192, 192, 0);// 传递函数幅值相应颜色
        public static Color transferPhaseColor = Color.FromArgb(168, 192, 0, 192);// 传递函数相位响应颜色
        public static Pen grayPen = new Pen(Color.Gray, 1f);  // 灰线画笔
        public static Brush labelbrush = new SolidBrush(Color.White);  // 坐标标注笔刷
        public static Font labelFont = new Font("Arial", 13f, FontStyle.Regular);  // 标注字格式

        /// <summary>
        /// The pens and brushes below are built once from the color fields at static
        /// initialization, so assigning a new value to a color field afterwards does not change
        /// them.
        /// </summary>
        public static Pen LChSignalLinePen = new Pen(leftChColor, 1f);//左声道信号曲线画笔
        public static Pen RChSignalLinePen = new Pen(rightChColor, 1f); //右声道信号曲线画笔
        public static Pen TransferMagPen = new Pen(transferMagColor, 1f); //幅频响应曲线画笔
        public static Pen TransferPhasePen = new Pen(transferPhaseColor, 1f);   //相频响应曲线画笔
        public static Brush backgroundBrush = new SolidBrush(backColor);   // 背景笔刷
        public static Brush leftChBrush = new SolidBrush(leftChColor);
        public static Brush rightChBrush = new SolidBrush(rightChColor);
        public static Brush transferMagBrush = new SolidBrush(transferMagColor);
        public static Brush transferPhaseBrush = new SolidBrush(transferPhaseColor);

        public static Font showInfoFont = new Font("Arial", 16f, FontStyle.Regular);  //显示信息的字体
        public static Pen crossPen = new Pen(Color.White, 1f);
        /// <summary>
        /// Selects the pipeline: Spectrum feeds signalAmp and draws channel curves or bars, and any
        /// other mode feeds and draws the transfer magnitude and phase.
        /// </summary>
        public RTAMode _rtaMode;
        private bool _paramIsChanged;
        //--------------------------------- 显示参数----------------------------------------------//
        public double[][] signalAmp;  //左右声道的实际幅值  双数组[声道][值], 声道 = 0 左声道   = 1 右声道
        /// <summary>
        /// dB values derived from signalAmp by CalcSignaldBFromAmp. They start at RTA.ZERO_MAG_DB,
        /// which the cursor readout treats as "no signal" and skips.
        /// </summary>
        private double[][] signalMag;  //左右声道的信号噢幅值 dB 信息  双数组[声道][值], 声道 = 0 左声道   = 1 右声道
        /// <summary>
        /// Octave band levels in dB per channel, one per band of octave._entity. The inner arrays
        /// stay null until CalcOctaveBandsLevel runs, and the band drawing and cursor code check
        /// for that.
        /// </summary>
        private double[][] signalOctaveLevel;  //

        /// <summary>
        /// Transfer magnitude and phase per bin, fftSize / 2 long, copied in by InputTransferData;
        /// the phase is mapped with CalcYAngle2Panle instead of the dB mapping.
        /// </summary>
        public double[] transfer_mag;  // 传递函数的幅值响应数据
        public double[] transfer_phase;  // 传递函数的相位响应数据

        /// <summary>
        /// Ascending FFT bin indices whose pixel positions are at least MinKeyFreqGap apart. It
        /// stays null until InitKeyFreqPoint runs with paramIsChanged set, and every key-point and
        /// cursor method skips while it is null.
        /// </summary>
        private List<Int32> _keyFreqIndex;   // 关键的频率点  为什么这样设计，就是为了优化绘商的数量
        /// <summary>
        /// Polyline points for the live channel curves, replaced wholesale by GenKeySpectrumPoints
        /// while dataLock is held.
        /// </summary>
        public Point[] _spectrumLeftChPoint;  //左声道实时信号的关键点
        public Point[] _spectrumRightChPoint;  //右声道实时信号关键点

        /// <summary>
        /// Polyline points for the live transfer curves, replaced by GenKeyTransferPoints.
        /// </summary>
        public Point[] _transfer_mag_Point;     //实时传递的幅值响应
        public Point[] _transfer_phase_Point;   //实时传递的相位响应

        //--------------------------------- 显示参数----------------------------------------------//
        public Rectangle[] leftOctaveBands;
        public Rectangle[] rightOctaveBands;

        /// <summary>
        /// Raised at the end of each Run pass that got spectrumLock, and by DisplayOutput.
        /// </summary>
        private EventHandler DisplayHandler;
        public BufferedGraphics bufferedGraphics;//双缓存对象

        /// <summary>
        /// Maps a dB value to a pixel y; it is used for curves, bar tops and bottoms, and cursor
        /// crosses.
        /// </summary>
        public CalcCoorHandler CalcYdB2Panle;        //单参数函数 计算dB值的像素点的坐标y
        /// <summary>
        /// Maps a frequency in Hz to a pixel x. GenKeyFreqsIndex depends on it growing with
        /// frequency, because spacing is measured as the difference of its outputs.
        /// </summary>
        public CalcCoorHandler CalcXFreq2Panel;      // 单参数函数 计算频率的在画布的像素点的坐标x
        /// <summary>
        /// Inverse of CalcXFreq2Panel, used to turn the cursor pixel currCross._x into a frequency.
        /// </summary>
        public CalcCoorHandler CalcPanelX2Freq;      // 单参数函数 计算x像素点 对应的频率 用于读取像素点对应的频率
        public CalcCoorHandler CalcYAngle2Panle;     // 单参数函数 计算angle转换到画布的中的坐标  用于讲相位和的值转换到画布的y轴像素点坐标
        public  Mutex graphicLock=new Mutex();      //双缓存是共享资源，需要加锁
        private SpectrumMap _spectrumMap;
        private FreqRespMap _freqRespMap;
        public ReferenceTrace refTrace;//参考曲线
        /// <summary>
        /// The cursor's pixel x (_x) and visibility (_isShow) drive every readout in
        /// DrawCursorData.
        /// </summary>
        public showCross currCross = new showCross(); //十字线
        /// <summary>
        /// Center-aligned in both directions by the constructor, so readout text is centered in the
        /// rectangle passed to DrawString.
        /// </summary>
        private StringFormat sf = new StringFormat();
        private object rta_lock = new object();

        #endregion
        #region 属性

        /// <summary>
        /// Backing field for rta_is_open, always accessed through rta_lock so the input thread and
        /// the draw thread see one value.
        /// </summary>
        private bool _rta_is_open;
        /// <summary>
        /// When false, no live data is generated or drawn; reference traces are still processed and
        /// drawn.
        /// </summary>
        public bool rta_is_open
        {
            get { lock (rta_lock) { return _rta_is_open; } }
            set { lock (rta_lock) { _rta_is_open = value; } }
        }

        /// <summary>
        /// Read live from the shared audio parameters on every access, so the array lengths here
        /// only follow a new FFT size after UpdateParams has run.
        /// </summary>
        private int fftSize { get { return AudioAnalysis.audioParam.fftSize; } }
        private int SampleFreq { get{ return AudioAnalysis.audioParam.samplingFreq; } }
        /// <summary>
        /// Hz per FFT bin, SampleFreq / fftSize, set only in UpdateParams and 1 before that.
        /// Example: 48000 / 4096 = 11.71875 Hz, so bin 85 is 996.1 Hz.
        /// </summary>
        private float curr_FR = 1; //当前的频率分辨率
        public SpectrumMap spectrumMap
        {
            get { return this._spectrumMap; }
            set { this._spectrumMap = value; }
        }

        public FreqRespMap freqRespMap
        {
            get { return this._freqRespMap; }
            set { this._freqRespMap = value; }
        }

        //记录参数是否更改
        private bool paramIsChanged
        {
            get { lock (paramLock) { return _paramIsChanged; } }
            set { lock (paramLock) _paramIsChanged = value; }
        }

        /// <summary>
        /// dB value used as the bottom edge of every octave bar in GenBandsRect; it is write-only
        /// from outside and defaults to -999.
        /// </summary>
        private int _octave_bottom = -999;     //计算倍频程的底
        public int octave_bottom
        {
            set { _octave_bottom = value; }
        }

        /// <summary>
        /// Holds the current spectrum scale and the band table (_entity); Run refreshes the scale
        /// with UpdateScale before each spectrum pass.
        /// </summary>
        private Octave octave = new Octave();  // 倍频程
        #endregion
        #region----------------------------- 思维导图 ------------------------------------
        /* 改变频率分辨率
         *   这样就需要重新计算各个曲线关键的频率点  血泪教训，不要频繁改变频率为0.5的参数，这样极大影响绘图性能
         *   
         *   
         *   */
        #endregion
        /*********************************************** 画布绘图 *********************************************/
        public Display()
        {
            // 都是按照奈奎斯特采样定理， 24KHz的采样率，最大只能显示12KHz的信号
            this.signalMag = new double[AudioParams.AUDIO_CHANNELS][];
            // Every channel's dB array starts at RTA.ZERO_MAG_DB rather than 0, so readouts before
            // the first frame are suppressed instead of showing 0 dB.
            for (int ch_index = 0; ch_index < this.signalMag.Length; ch_index++)
            {
                this.signalMag[ch_index] = new double[fftSize / 2];
                for (int i = 0; i < this.signalMag[ch_index].Length; i++)
                {
                    this.signalMag[ch_index][i] = RTA.ZERO_MAG_DB;
                }
            }

            // Amplitudes start at zero, which CalcSignaldBFromAmp maps to ZERO_MAG_DB.
            this.signalAmp = new double[AudioParams.AUDIO_CHANNELS][];
            for (int ch_index = 0; ch_index < this.signalAmp.Length; ch_index++)
                this.signalAmp[ch_index] = new double[fftSize / 2];

            // Only the outer array is allocated here; the per-channel band level arrays stay null
            // until the first octave band calculation.
            this.signalOctaveLevel = new double[AudioParams.AUDIO_CHANNELS][];//倍频程左声道   倍频程右声道

            this.transfer_mag = new double[fftSize / 2];
            this.transfer_phase = new double[fftSize / 2];

            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;

            // Runs last so refTrace is never null once construction finishes, even when no saved
            // trace could be loaded.
            LoadRefTrace();
        }

        /// <summary>
        /// Handlers are invoked from whichever thread runs Run or calls DisplayOutput.
        /// </summary>
        public void RegisterDisplayHandler(EventHandler handler)
        {
            this.DisplayHandler += handler;
        }

        public void RemoveDisplayHandler(EventHandler handler)
        {
            this.DisplayHandler -= handler;
        }


        // 展示一次
        public void RunOnce()
        {
            this.ExecuteOnce();
        }

        /// <summary>
        /// One generation pass. With _rtaMode Spectrum it updates the octave scale, then live data,
        /// then reference traces; otherwise it builds transfer points. Live data comes first
        /// because the reference step may copy the _keyFreqIndex just rebuilt.
        /// </summary>
        protected override void Run()
        {
             // WaitOne(0) returns at once: if a draw currently holds spectrumLock, this whole
             // pass, including the notification, is dropped rather than queued.
             if (spectrumLock.WaitOne(0))
             {
                if (_rtaMode == RTAMode.Spectrum)
                {
                    // Updated before generation so _scale and _entity match the configured scale
                    // for this pass.
                    octave.UpdateScale(AudioAnalysis.audioParam.spectrumScale); //看看倍频程是否发生了变化
                    GenRTASpectrumMapData();
                    GenRefTraceSpectrumMapData();
                }
                else
                {
                    GenRTATransferFunctionData();
                    GenRefTraceTransferFunctionData();
                }
                // Released before the event, so spectrumLock is not held while subscribers run.
                spectrumLock.ReleaseMutex();
                if (this.DisplayHandler != null)
                    this.DisplayHandler(this, EventArgs.Empty);
             }
        }

        #region---------------------计算要显示的关键点数据 -------------------------------

        /// <summary>
        /// Skips until the RTA is open and at least one spectrum frame has arrived. On the Log
        /// scale it builds key-point polylines; on any other scale it computes band levels first,
        /// then the bars, because the bars read those levels.
        /// </summary>
        private void GenRTASpectrumMapData()    //计算倍频程
        {
            if (rta_is_open && _sp_input_data_is_valid)
            {
                if (octave._scale == SpectrumScale.Log)
                {
                    InitKeyFreqPoint();
                    GenKeySpectrumPoints();
                }
                else
                {
                    CalcOctaveBandsLevel();
                    GenOctaveBandsRect();
                }
            }
        }

        /// <summary>
        /// Only groups flagged isNeedtoUpdate are recomputed, and the band-level step must precede
        /// the rectangle step, since GenRefTraceOctaveBandsRect reads bandLevels and clears the
        /// flag.
        /// </summary>
        private void GenRefTraceSpectrumMapData()
        {
            if (refTrace._isShowSpectrum)
            {
                if (octave._scale == SpectrumScale.Log )
                {
                    InitRefTraceKeyFreqPoint(refTrace.spGroups);
                    GenRefTraceKeySpectrumPoints();
                }
                else
                {
                    CalcRefTraceOctaveBandsLevel();
                    GenRefTraceOctaveBandsRect();
                }
            }
        }



        /// <summary>
        /// Same gating as the spectrum path but with the transfer-data flag; the key list must be
        /// current before points are built.
        /// </summary>
        private void GenRTATransferFunctionData()
        {
            if (rta_is_open && _tf_input_data_is_valid)
            {
                InitKeyFreqPoint();
                GenKeyTransferPoints();
            }
        }

        /// <summary>
        /// Reference transfer groups are recomputed only when flagged, then their flags are cleared
        /// in GenKeyTransferTracePoints.
        /// </summary>
        private void GenRefTraceTransferFunctionData()
        {
            if (refTrace._isShowTransfer)
            {
                InitRefTraceKeyFreqPoint(refTrace.tfGroups);
                GenKeyTransferTracePoints();
            }
        }



        /// <summary>
        /// Notifies subscribers without regenerating any data.
        /// </summary>
        public void DisplayOutput()
        {
            if (this.DisplayHandler != null)
                this.DisplayHandler(this, EventArgs.Empty);
        }

        // 参数更新时调用
        public void UpdateParams()
        {
            // Array.Resize keeps existing amplitudes and zero-fills any growth. This must run
            // after the FFT size changes, since the input methods copy fftSize / 2 values and
            // Array.Copy throws if the destination is shorter.
            for (int ch_index = 0; ch_index < this.signalAmp.Length; ch_index++)
                if (this.signalAmp[ch_index].Length != fftSize / 2)
                    Array.Resize<double>(ref this.signalAmp[ch_index], fftSize / 2);

            // When a dB array grows, the new tail is set to RTA.ZERO_MAG_DB so that readouts there
            // stay suppressed; shrinking just truncates.
            for (int ch_index = 0; ch_index < this.signalMag.Length; ch_index++)
                if (this.signalMag[ch_index].Length != fftSize / 2)
                {
                    int len = this.signalMag[ch_index].Length;
                    Array.Resize<double>(ref this.signalMag[ch_index], fftSize / 2);

                    if (len < fftSize / 2)
                    {
                        for (int i = len; i < fftSize / 2; i++)
                            this.signalMag[ch_index][i] = RTA.ZERO_MAG_DB;
                    }
                }

            // The transfer arrays are replaced outright, so previous transfer data is discarded on
            // every call, even when the size is unchanged.
            this.transfer_mag = new double[fftSize / 2];
            this.transfer_phase = new double[fftSize / 2];

            // Recomputed together with the arrays so bin index × curr_FR stays consistent with the
            // new size.
            curr_FR = (float)SampleFreq / fftSize;

            // Set last, so the next InitKeyFreqPoint rebuilds the key list with the new
            // resolution.
            paramIsChanged = true;
        }

        /// <summary>
        /// Pixel mapping has changed, so the live key list is rebuilt. Only the visible reference
        /// groups of the current mode are flagged; hidden groups and groups of the other mode keep
        /// their old pixel points until flagged again.
        /// </summary>
        public void UpdateDisplaySize()
        {
            paramIsChanged = true;

            if (_rtaMode == RTAMode.Spectrum)
            {
                if (refTrace._isShowSpectrum)
                    for (int i = 0; i < refTrace.spGroups.Length; i++)
                        if (refTrace.spGroups[i].isShow)
                            refTrace.spGroups[i].isNeedtoUpdate = true;
            }
            else
            {
                if (refTrace._isShowTransfer)
                    for (int i = 0; i < refTrace.tfGroups.Length; i++)
                        if (refTrace.tfGroups[i].isShow)
                            refTrace.tfGroups[i].isNeedtoUpdate = true;
            }
        }

        #endregion

        #region-------------------------- 参考曲线的存储和擦除 ----------------------------

        /// <summary>
        /// Loads saved traces and flags every visible group for point regeneration. It falls back
        /// to an empty ReferenceTrace when nothing loads or when either group array's length
        /// differs from RefTraceBase.TraceLength.
        /// </summary>
        public void LoadRefTrace()
        {
            refTrace = ReferenceTrace.LoadTraceFromFile();

            if (refTrace != null)
            {
                foreach (RefTraceGroupNum gn in RefTraceBase.all_group)
                {
                    if (refTrace.GetSpectrumGroup(gn).isShow)
                        refTrace.GetSpectrumGroup(gn).isNeedtoUpdate = true;
                    if (refTrace.GetTransferGroup(gn).isShow)
                        refTrace.GetTransferGroup(gn).isNeedtoUpdate = true;
                }

                // This length check runs after the flags are set, so when the loaded object is
                // replaced, those flags are dropped with it.
                if (refTrace.spGroups.Length != RefTraceBase.TraceLength || refTrace.tfGroups.Length != RefTraceBase.TraceLength)
                    refTrace = new ReferenceTrace();
            }
            else
            {
                refTrace = new ReferenceTrace();
            }
        }

        public void SaveRefTrace()
        {
            ReferenceTrace.SaveTraceToFile(refTrace);
        }

        /// <summary>
        /// Resets the group's current trace and nulls its cached points and bars inside the group's
        /// data_lock, so they are cleared together.
        /// </summary>
        public void EraseSpectrumTrace(RefTraceGroupNum gn)
        {
            SpectrumGroupTrace _trace = refTrace.GetSpectrumGroup(gn);

            lock (_trace.data_lock)
            {
                _trace.GetCurrTrace().Reset();
                _trace.pointList = null;
                _trace.octaveBands = null;
            }
        }

        /// <summary>
        /// Same as EraseSpectrumTrace for a transfer group, clearing both the magnitude and phase
        /// point lists.
        /// </summary>
        public void EraseTransferTrace(RefTraceGroupNum gn)
        {
            TransferGroupTrace _trace = refTrace.GetTransferGroup(gn);

            lock (_trace.data_lock)
            {
                _trace.GetCurrTrace().Reset();
                _trace.magPointList = null;
                _trace.phasePointList = null;
            }
        }
        #endregion

        #region------------------------------- 倍频带程 ----------------------------------

        // 参考曲线倍频程数据
        private void GenRefTraceOctaveBandsRect()
        {
            OctaveEntity entity = octave._entity;
            if (entity == null) return;

            for (int i = 0; i < refTrace.spGroups.Length; i++)
            {
                if (refTrace.spGroups[i].isNeedtoUpdate)
                {
                    SpectrumGroupTrace trace = refTrace.spGroups[i];
                    SpectrumInfo iter = (SpectrumInfo)refTrace.spGroups[i].GetCurrTrace();

                    if (iter.isValid && trace.bandLevels != null)
                        lock (refTrace.spGroups[i].data_lock)
                        {
                            // Checked again inside data_lock before use.
                            if (trace.bandLevels != null)
                                trace.octaveBands = GenBandsRect(entity, trace.bandLevels);
                            else
                                trace.octaveBands = null;

                        }
                    refTrace.spGroups[i].isNeedtoUpdate = false;
                }
            }
        }

        /// <summary>
        /// One rectangle per band. Left edge at the lower band frequency; width to the upper
        /// frequency minus 1 pixel, which leaves a gap between neighbouring bars. Top at the band
        /// level; bottom at _octave_bottom.
        /// </summary>
        private Rectangle[] GenBandsRect(OctaveEntity entity, double[] octaveLevel)
        {
            Rectangle[] rect = new Rectangle[entity.bandCount];

            for (int i = 0; i < entity.bandCount; i++)
            {
                int x = (int)(this.CalcXFreq2Panel(entity.bands[i].lower));
                int xx = (int)(this.CalcXFreq2Panel(entity.bands[i].upper));
                int y = (int)(this.CalcYdB2Panle(_octave_bottom));
                int yy = (int)(this.CalcYdB2Panle((float)octaveLevel[i]));
                rect[i].X = x;
                rect[i].Width = xx - x - 1;
                rect[i].Y = yy;
                rect[i].Height = y - yy;
            }

            return rect;
        }

        /// <summary>
        /// Both channels must have levels; otherwise the previous rectangles are kept.
        /// </summary>
        private void GenOctaveBandsRect()
        {
            OctaveEntity entity = octave._entity;
            if (entity == null || signalOctaveLevel[0] == null || signalOctaveLevel[1] == null) return;


            leftOctaveBands = GenBandsRect(entity, signalOctaveLevel[0]);
            rightOctaveBands = GenBandsRect(entity, signalOctaveLevel[1]);
        }

        // 参考曲线倍频程数据
        private void CalcRefTraceOctaveBandsLevel()
        {
            OctaveEntity entity = octave._entity;
            if (entity == null) return;

            for (int i = 0; i < refTrace.spGroups.Length; i++)
            {
                if (refTrace.spGroups[i].isNeedtoUpdate)
                {
                    SpectrumGroupTrace trace = refTrace.spGroups[i];
                    SpectrumInfo iter = (SpectrumInfo)refTrace.spGroups[i].GetCurrTrace();
                    if (iter.isValid)
                        trace.bandLevels = CalcBandLevel(entity, iter.amp, iter.fr);
                }
            }
        }

        private void InitOctaveLevel(OctaveEntity entity)
        {
            if (signalOctaveLevel[0] == null)
                signalOctaveLevel[0] = new double[entity.bandCount];
            else if (signalOctaveLevel[0].Length != entity.bandCount)
                Array.Resize<double>(ref signalOctaveLevel[0], entity.bandCount);

            if (signalOctaveLevel[1] == null)
                signalOctaveLevel[1] = new double[entity.bandCount];
            else if (signalOctaveLevel[1].Length != entity.bandCount)
                Array.Resize<double>(ref signalOctaveLevel[1], entity.bandCount);
        }

        /// <summary>
        /// Band power is the sum of squared bin amplitudes from bin floor(lower / fr) + 1 to
        /// floor(upper / fr), and level = 10·log10(P), or RTA.ZERO_MAG_DB when P is 0. Example: one
        /// bin of amplitude 0.1 gives P = 0.01 and -20 dB, matching 20·log10(0.1) in
        /// CalcSignaldBFromAmp.
        /// </summary>
        private static double[] CalcBandLevel(OctaveEntity entity, double[] amp, double fr)
        {
            double[] level = new double[entity.bandCount];
            OctaveBand band = entity.bands[0];
            float bandWidth = band.upper - band.lower;
            int l = (int)(band.lower / fr) + 1;
            int r = (int)(band.upper / fr);
            int count = r - l + 1;
            // Example: band 0 from 22.4 to 28.2 Hz at fr 11.72 covers bins 2..2, so count = 1 < 32
            // and the interpolating branch runs.
            if (count < MinPointCalcOctave) //当倍频程的最小频段内的FFT点数少于32个时，需要线性插值来计算倍频
            {
                // Continuing the example: 5.8 / 32 = 0.18125 Hz wanted per sub-bin; a =
                // (int)(11.72 / 0.18125) + 1 = 65 sub-steps per original bin, and newFR = 11.72 /
                // 65 ≈ 0.18 Hz.
                double subDividedWidth = bandWidth / MinPointCalcOctave;   //
                int a = (int)(fr / subDividedWidth) + 1;
                double newFR = fr / a;
                int crossIndex = 0;
                // crossIndex is the first band whose width exceeds 32 bins at the original
                // resolution; bands below it use the interpolated grid. If no band qualifies,
                // crossIndex stays 0 and every band uses the raw bins.
                for (int i = 1; i < entity.bandCount; i++)
                {
                    float _bandWidth = entity.bands[i].bandWidth;
                    if (_bandWidth / fr > MinPointCalcOctave)
                    {
                        crossIndex = i;
                        break;
                    }
                }

                // The range of original bins that is interpolated, from the first band's lower
                // edge up to one bin past the cross band's lower edge.
                int start_index = (int)(entity.bands[0].lower / fr);
                int end_index = (int)(entity.bands[crossIndex].lower / fr) + 1;

                double[] newAmp = new double[end_index * a];
                // Each original bin i expands into a sub-bins at newAmp[a·i + x], blended linearly
                // from amp[i] toward amp[i + 1], so sub-bin index × newFR lines up with i × fr + x
                // × newFR. Reading amp[i + 1] needs one bin beyond end_index - 1.
                for (int i = start_index; i <= end_index - 1; i++)
                {
                    double amp1 = amp[i];
                    double amp2 = amp[i + 1];
                    for (int x = 0; x < a; x++)
                        newAmp[a * i + x] = amp1 * (a - x) / a + amp2 * x / a;
                }

                double P = 0.0;
                for (int i = 0; i < crossIndex; i++)
                {
                    P = 0.0;
                    int l_ = (int)(entity.bands[i].lower / newFR) + 1;
                    int r_ = (int)(entity.bands[i].upper / newFR);
                    for (int k = l_; k <= r_; k++)
                        P += newAmp[k] * newAmp[k];
                    // The power is divided by a because each original bin now contributes about a
                    // interpolated samples; without this, low bands would read about 10·log10(a)
                    // dB too high (18 dB for a = 65).
                    level[i] = P > 0 ? 10 * Math.Log10(P / a) : RTA.ZERO_MAG_DB;
                }

                // Bands from crossIndex upward already hold enough bins and are summed from the
                // raw amplitudes exactly as in the non-interpolated branch.
                for (int i = crossIndex; i < entity.bandCount; i++)
                {
                    P = 0.0;
                    int l_ = (int)(entity.bands[i].lower / fr) + 1;
                    int r_ = (int)(entity.bands[i].upper / fr);
                    for (int k = l_; k <= r_; k++)
                        P += amp[k] * amp[k];
                    level[i] = P > 0 ? 10 * Math.Log10(P) : RTA.ZERO_MAG_DB;
                }
            }
            else
            {
                for (int i = 0; i < entity.bandCount; i++)
                {
                    double P = 0.0;
                    int l_ = (int)(entity.bands[i].lower / fr) + 1;
                    int r_ = (int)(entity.bands[i].upper / fr);
                    for (int k = l_; k <= r_; k++)
                        P += amp[k] * amp[k];

                    level[i] = P > 0 ? 10 * Math.Log10(P) : RTA.ZERO_MAG_DB;
                }
            }
            return level;
        }

        /// <summary>
        /// Waits for dataLock so both channels are computed from the same input frame; the level
        /// arrays are replaced with new ones rather than updated in place.
        /// </summary>
        private void CalcOctaveBandsLevel()
        {
            OctaveEntity entity = octave._entity;
            if (entity == null) return;

            dataLock.WaitOne();
            this.signalOctaveLevel[0] = CalcBandLevel(entity, this.signalAmp[0], curr_FR);
            this.signalOctaveLevel[1] = CalcBandLevel(entity, this.signalAmp[1], curr_FR);
            dataLock.ReleaseMutex();
        }

        #endregion

        #region-----------------------------  计算显示的关键点-----------------------------

        private void GenSpectrumMapData() //计算倍频程
        {
            InitKeyFreqPoint();
            GenKeySpectrumPoints();

            if (refTrace._isShowSpectrum)
            {
                InitRefTraceKeyFreqPoint(refTrace.spGroups);
                GenRefTraceKeySpectrumPoints();
            }
        }

        private void GenTransferFunctionData()
        {
            InitKeyFreqPoint();
            GenKeyTransferPoints();

            if (refTrace._isShowTransfer)
            {
                InitRefTraceKeyFreqPoint(refTrace.tfGroups);
                GenKeyTransferTracePoints();
            }
        }

        /// <summary>
        /// Rebuilds the key list only when parameters or display size changed, since
        /// GenKeyFreqsIndex walks every bin through CalcXFreq2Panel. The flag is shared, so
        /// whichever mode runs next uses up the change.
        /// </summary>
        public void InitKeyFreqPoint()    //设置关注的for循环次数
        {
            if (paramIsChanged)
            {
                _keyFreqIndex = GenKeyFreqsIndex(curr_FR, fftSize);
                paramIsChanged = false;
            }
        }

        /// <summary>
        /// Same selection as InitRefTraceKeyFreqPoint, but limited to the spectrum groups.
        /// </summary>
        public void InitSpectrumTraceKeyFreqPoint()
        {
            for (int i = 0; i < refTrace.spGroups.Length; i++)
            {
                if (refTrace.spGroups[i].isNeedtoUpdate)
                {
                    RefTraceInfoBase iter = refTrace.spGroups[i].GetCurrTrace();

                    if (iter.isValid)
                    {
                        if (_keyFreqIndex != null && iter.sample_freq == SampleFreq && iter.fft_size == fftSize)
                            refTrace.spGroups[i]._keyFreqIndex = Utility.CopyList(_keyFreqIndex);
                        else
                            refTrace.spGroups[i]._keyFreqIndex = GenKeyFreqsIndex(iter.fr, iter.fft_size);
                    }
                }
            }
        }
        /// <summary>
        /// For each flagged, valid group: when the trace was recorded at the current sample rate
        /// and FFT size, it reuses Utility.CopyList of the live key list; otherwise it builds a
        /// list from the trace's own resolution and size, so old traces still map to the current
        /// axis.
        /// </summary>
        public void InitRefTraceKeyFreqPoint(TraceGroupBase[] groups)
        {
            for (int i = 0; i < groups.Length; i++)
            {
                if (groups[i].isNeedtoUpdate)
                {
                    RefTraceInfoBase iter = groups[i].GetCurrTrace();

                    if (iter.isValid)
                    {
                        if (_keyFreqIndex != null && iter.sample_freq == SampleFreq && iter.fft_size == fftSize)
                            groups[i]._keyFreqIndex = Utility.CopyList(_keyFreqIndex);
                        else
                            groups[i]._keyFreqIndex = GenKeyFreqsIndex(iter.fr, iter.fft_size);
                    }
                }
            }
        }

        /// <summary>
        /// Converts each flagged reference trace's amplitudes to dB in a fresh array sized from the
        /// trace's own FFT size, builds its polyline under data_lock, then clears the flag.
        /// </summary>
        private void GenRefTraceKeySpectrumPoints()
        {
            for (int i = 0; i < refTrace.spGroups.Length; i++)
            {
                if (refTrace.spGroups[i].isNeedtoUpdate)
                {
                    SpectrumInfo iter =(SpectrumInfo) refTrace.spGroups[i].GetCurrTrace();

                    if (iter.isValid)
                    {
                        // A new array per trace, since the trace's FFT size can differ from the
                        // live one.
                        double[] mag = new double[iter.fft_size / 2];
                        CalcSignaldBFromAmp(iter.amp, mag);
                        double sum = 0;
                        for (int index = 9; index < 19; index++)
                        {
                            float freq = index * iter.fr;
                            if (freq >= 14.12538 && freq < 17.78279)
                            {
                                double amp = iter.amp[index];
                                sum += amp * amp;
                                Console.WriteLine("freq = {0}, Amp = {1} ,Mag = {2}dB",freq , amp , mag[index]);
                            }
                        }
                        Console.WriteLine("sum = {0}", 10 * Math.Log10(sum));


                        sum = 0;
                        for (int index = 10; index < 20; index++)   //能量是小段值
                        {
                            float freq = index * iter.fr;
                            if (freq >= 17.78279 && freq < 22.38721)
                            {
                                double amp = iter.amp[index];
                                sum += amp * amp;
                                Console.WriteLine("freq = {0}, Amp = {1} ,Mag = {2}dB", freq, amp, mag[index]);
                            }
                        }
                        Console.WriteLine("sum = {0}", 10 * Math.Log10(sum));
                        // Points are swapped in under the group's data_lock, the same lock
                        // EraseSpectrumTrace takes.
                        lock (refTrace.spGroups[i].data_lock)
                        {
                            refTrace.spGroups[i].pointList = CalcKeyPoints(refTrace.spGroups[i]._keyFreqIndex, mag, iter.fr);
                        }
                    }
                    // Cleared even for invalid traces, so a group is retried only after something
                    // flags it again.
                    refTrace.spGroups[i].isNeedtoUpdate = false;
                }
            }
        }

        /// <summary>
        /// Builds magnitude and phase polylines from the trace's own data and resolution; phase
        /// points use the angle mapping through the isPhase argument.
        /// </summary>
        private void GenKeyTransferTracePoints()
        {
            for (int i = 0; i < refTrace.tfGroups.Length; i++)
            {
                if (refTrace.tfGroups[i].isNeedtoUpdate)
                {
                    TransferInfo iter = (TransferInfo)refTrace.tfGroups[i].GetCurrTrace();

                    if (iter.isValid)
                        lock (refTrace.tfGroups[i].data_lock)
                        {
                            refTrace.tfGroups[i].magPointList = CalcKeyPoints(refTrace.tfGroups[i]._keyFreqIndex, iter.transfer_mag, iter.fr);
                            refTrace.tfGroups[i].phasePointList = CalcKeyPoints(refTrace.tfGroups[i]._keyFreqIndex, iter.transfer_phase, iter.fr, true);
                        }
                    refTrace.tfGroups[i].isNeedtoUpdate = false;
                }
            }
        }

        /// <summary>
        /// Waits for dataLock, so a frame arriving meanwhile is dropped by the input method's
        /// non-blocking try instead of overwriting signalAmp during conversion.
        /// </summary>
        private void GenKeySpectrumPoints()
        {
            if (_keyFreqIndex != null)
            {
                dataLock.WaitOne();
                // signalMag is refreshed here, so the cursor readout always shows the dB values of
                // the last generated frame.
                this.CalcSignaldBFromAmp(this.signalAmp[0], this.signalMag[0]);  //此时的量是dB
                this.CalcSignaldBFromAmp(this.signalAmp[1], this.signalMag[1]);
                this._spectrumLeftChPoint = CalcKeyPoints(_keyFreqIndex, this.signalMag[0], curr_FR);   //已经计算的是左边声道
                this._spectrumRightChPoint = CalcKeyPoints(_keyFreqIndex, this.signalMag[1], curr_FR); // 右声道
                dataLock.ReleaseMutex();
            }
        }

        /// <summary>
        /// Writes 20·log10(amplitude) per bin, e.g. 0.1 → -20 dB and 1 → 0 dB; zero or negative
        /// amplitudes become RTA.ZERO_MAG_DB. mag must be at least as long as amp.
        /// </summary>
        private void CalcSignaldBFromAmp(double[] amp, double[] mag)
        {
            for (int i = 0; i < amp.Length; i++)
            {
                if (amp[i] > 0)
                    mag[i] = 20 * Math.Log10(amp[i]);  //这个是分母为1的时候的dB值
                else
                    mag[i] = RTA.ZERO_MAG_DB;
            }
        }

        /// <summary>
        /// Same locking as the spectrum path; the phase points go through CalcYAngle2Panle.
        /// </summary>
        private void GenKeyTransferPoints()
        {
            if (_keyFreqIndex != null)
            {
                dataLock.WaitOne();
                _transfer_mag_Point = CalcKeyPoints(_keyFreqIndex, transfer_mag, curr_FR);
                _transfer_phase_Point = CalcKeyPoints(_keyFreqIndex, transfer_phase, curr_FR, true);
                dataLock.ReleaseMutex();
            }
        }

        /// <summary>
        /// Turns each key interval [key i, key i+1) into one or two pixels. The last interval ends
        /// at min(ceil(MaxFreq / fr), data.Length). An interval of one bin yields its single value;
        /// wider intervals yield their max and min, so narrow peaks and dips survive the reduction
        /// to roughly one key per half pixel.
        /// </summary>
        private Point[] CalcKeyPoints(List<Int32> keyFreqIndex, double[] data, float fr, bool isPhase = false)
        {
            List<Point> points = new List<Point>();

            // Point is a struct, so reusing pts is fine: each Add stores a copy of its current X
            // and Y.
            Point pts = new Point();

            for (int i = 0; i < keyFreqIndex.Count; i++)
            {
                int start = keyFreqIndex[i];
                int end = 0;
                if (i < keyFreqIndex.Count - 1)
                {
                    end = keyFreqIndex[i + 1];   //频率逐步增加
                }
                else
                {
                    end = Math.Min((Int32)Math.Ceiling(MaxFreq / fr), data.Length);    //尾部的情况
                }

                float max_f = start * fr;
                float min_f = max_f;

                float max_d = (float)data[start];  //求每个区间内的值
                float min_d = max_d;

                if (end - start <= 1)   //相邻的数据 不需要寻找max min
                {
                    pts.X = (int)this.CalcXFreq2Panel(max_f);
                    if (!isPhase)
                        pts.Y = (int)this.CalcYdB2Panle(max_d);
                    else
                        pts.Y = (int)this.CalcYAngle2Panle(max_d);
                    points.Add(pts);
                }
                else   //此时会出现多个数据ofce
                {
                    // Example: keys 10 and 14 with data[10..13] = -40, -30, -55, -45 give max -30
                    // at bin 11 and min -55 at bin 12.
                    for (int k = start + 1; k < end; k++)
                    {
                        float val = (float)data[k];
                        if (val > max_d)     //两个参数用于存储得到点的位置 ，用于不同的缩放需求
                        {
                            max_d = val;
                            max_f = k * fr;
                        }
                        if (val < min_d)
                        {
                            min_d = val;
                            min_f = k * fr;
                        }
                    }
                    // Emitting the two extremes in frequency order keeps x non-decreasing along
                    // the polyline; in the example above, max (bin 11) is drawn before min (bin
                    // 12). When the values are all equal, both points coincide.
                    if (max_f < min_f)   //频率小的放在前面  
                    {
                        pts.X = (int)(this.CalcXFreq2Panel(max_f));
                        if (!isPhase)
                            pts.Y = (int)(this.CalcYdB2Panle(max_d));
                        else
                            pts.Y = (int)(this.CalcYAngle2Panle(max_d));
                        points.Add(pts);

                        pts.X = (int)(this.CalcXFreq2Panel(min_f));
                        if (!isPhase)
                            pts.Y = (int)(this.CalcYdB2Panle(min_d));
                        else
                            pts.Y = (int)(this.CalcYAngle2Panle(min_d));
                        points.Add(pts);
                    }
                    else
                    {
                        pts.X = (int)(this.CalcXFreq2Panel(min_f));
                        if (!isPhase)
                            pts.Y = (int)(this.CalcYdB2Panle(min_d));
                        else
                            pts.Y = (int)(this.CalcYAngle2Panle(min_d));
                        points.Add(pts);

                        pts.X = (int)(this.CalcXFreq2Panel(max_f));
                        if (!isPhase)
                            pts.Y = (int)(this.CalcYdB2Panle(max_d));
                        else
                            pts.Y = (int)(this.CalcYAngle2Panle(max_d));
                        points.Add(pts);
                    }
                }
            }
            return points.ToArray();
        }

        #endregion
        #region---------------------------处理RTA的选项数据-------------------------------

        /// <summary>
        /// The sender must be the RTA; a different sender makes the as-cast null and the next
        /// access throws. The valid flag is set even when the copy was skipped because dataLock was
        /// busy.
        /// </summary>
        public void RTADataHandler(object sender, EventArgs e)
        {
            RTA rta = sender as RTA;

            if (this._rtaMode == RTAMode.Spectrum)
            {
                InputDoubleChAmpData(rta.signalAmp);
                _sp_input_data_is_valid = true;
            }
            else
            {
                InputTransferData(rta.transfer_mag, rta.transfer_phase);
                _tf_input_data_is_valid = true;
            }
        }

        /// <summary>
        /// The non-blocking try drops this frame if generation holds dataLock. Otherwise it copies
        /// fftSize / 2 bins per channel, so both source arrays must hold at least that many, and
        /// only then triggers a pass.
        /// </summary>
        private void InputDoubleChAmpData(double[][] amp)
        {
            
            if (dataLock.WaitOne(0))
            {  
                Array.Copy(amp[0], this.signalAmp[0], fftSize / 2);
                Array.Copy(amp[1], this.signalAmp[1], fftSize / 2);
                dataLock.ReleaseMutex();
                

                this.ExecuteOnce();
            }
        }

        /// <summary>
        /// Same drop-if-busy behaviour for transfer data; both source arrays need at least fftSize
        /// / 2 values.
        /// </summary>
        private void InputTransferData(double[] mag, double[] phase)
        {
            if (dataLock.WaitOne(0))
            {
                Array.Copy(mag, this.transfer_mag, fftSize / 2);
                Array.Copy(phase, this.transfer_phase, fftSize / 2);
                dataLock.ReleaseMutex();
                this.ExecuteOnce();
            }
        }

        private void InputDoubleChMagData(double[][] data)
        {
            if (dataLock.WaitOne(0))
            {
                Array.Copy(data[0], this.signalMag[0], fftSize / 2);
                Array.Copy(data[1], this.signalMag[1], fftSize / 2);
                dataLock.ReleaseMutex();
                this.ExecuteOnce();
            }
        }

        #endregion
        #region-------------------------- 画谱面 ----------------------------------------

        /// <summary>
        /// Reference traces are painted first, so the live curves are drawn over them.
        /// </summary>
        public void DrawData(Graphics g)
        {
            DrawRefTraceData(g); //画 参考曲线
            DrawRTAData(g); //画 实时曲线
        }

        /// <summary>
        /// Live data is drawn only while the RTA is open; reference traces do not depend on this.
        /// </summary>
        private void DrawRTAData(Graphics g)
        {
            if (rta_is_open)
            {
                if (_rtaMode == RTAMode.Spectrum)
                {
                    DrawRTASpectrum(g);
                }
                else
                {
                    DrawRTATransfer(g);
                }
            }
        }

        private void DrawRefTraceData(Graphics g)
        {
            if (_rtaMode == RTAMode.Spectrum)
            {
                DrawRefTraceSpectrum(g);
            }
            else
            {
                DrawRefTraceTransfer(g);
            }
        }

        private void DrawRTASpectrum(Graphics g)
        {
            if (this.octave == null) return;

            if (this.octave._scale == SpectrumScale.Log)
            {
                DrawSpectrumMap(g);
            }
            else
            {
                DrawSpectrumOctave(g);
            }
        }

        /// <summary>
        /// Waits for spectrumLock so the point arrays cannot be replaced mid-draw; a Run pass
        /// arriving meanwhile is skipped.
        /// </summary>
        private void DrawRTATransfer(Graphics g)
        {
            spectrumLock.WaitOne();

            switch (this._freqRespMap)
            {
                case FreqRespMap.AmpRespAndPhaseResp:
                    if (this._transfer_mag_Point != null && this._transfer_mag_Point.Length > 0)
                        g.DrawLines(Display.TransferMagPen, this._transfer_mag_Point);
                    if (this._transfer_phase_Point != null && this._transfer_phase_Point.Length > 0)
                        g.DrawLines(Display.TransferPhasePen, this._transfer_phase_Point);
                    break;
                case FreqRespMap.AmpResp:
                    if (this._transfer_mag_Point != null && this._transfer_mag_Point.Length > 0)
                        g.DrawLines(Display.TransferMagPen, this._transfer_mag_Point);
                    break;
                case FreqRespMap.PhaseResp:
                    if (this._transfer_phase_Point != null && this._transfer_phase_Point.Length > 0)
                        g.DrawLines(Display.TransferPhasePen, this._transfer_phase_Point);
                    break;
            }

            spectrumLock.ReleaseMutex();
        }
        /// <summary>
        /// Chooses polylines on the Log scale and bars otherwise, mirroring the live path.
        /// </summary>
        private void DrawRefTraceSpectrum(Graphics g)
        {
            if (this.octave == null) return;

            if (this.octave._scale == SpectrumScale.Log)
            {
                DrawSpectrumTraceMap(g);
            }
            else
            {
                DrawRefTraceSpectrumOctave(g);
            }
        }

        /// <summary>
        /// Draws nothing for a FreqRespMap value other than the three handled cases.
        /// </summary>
        private void DrawRefTraceTransfer(Graphics g)
        {
            if (refTrace._isShowTransfer)
            {
                switch (this._freqRespMap)
                {
                    default:
                        return;
                    case FreqRespMap.AmpRespAndPhaseResp:
                        DrawTransferTraceAmpAndPhase(g);
                        break;
                    case FreqRespMap.AmpResp:
                        DrawTransferTraceAmp(g);
                        break;
                    case FreqRespMap.PhaseResp:
                        DrawTransferTracePhase(g);
                        break;
                }
            }
        }

        /// <summary>
        /// Group i is painted with RefTraceBase.trace_brush[i], so that array needs an entry for
        /// every spectrum group.
        /// </summary>
        public void DrawRefTraceSpectrumOctave(Graphics g)
        {
            if (refTrace._isShowSpectrum)
            {
                for (int i = 0; i < refTrace.spGroups.Length; i++)
                    refTrace.spGroups[i].DrawOctaves(g, RefTraceBase.trace_brush[i]);
            }
        }

        /// <summary>
        /// Holds spectrumLock while painting, so the bar arrays stay fixed for the duration.
        /// </summary>
        public void DrawSpectrumOctave(Graphics g)
        {
            spectrumLock.WaitOne();

            switch (this._spectrumMap)
            {
                case SpectrumMap.DoubleCh:
                    DrawLeftAndRightOctave(g);
                    break;
                case SpectrumMap.LeftCh:
                    DrawLeftOctave(g);
                    break;
                case SpectrumMap.RightCh:
                    DrawRightOctave(g);
                    break;
            }
            spectrumLock.ReleaseMutex();
        }

        private void DrawLeftOctave(Graphics g)
        {
            if (leftOctaveBands != null)
                g.FillRectangles(leftChBrush, leftOctaveBands);
        }

        private void DrawRightOctave(Graphics g)
        {
            if (rightOctaveBands != null)
                g.FillRectangles(rightChBrush, rightOctaveBands);
        }

        private void DrawLeftAndRightOctave(Graphics g)
        {
            DrawLeftOctave(g);
            DrawRightOctave(g);
        }

        /// <summary>
        /// Group i uses RefTraceBase.trace_pen[i]; the same indexing applies to the transfer groups
        /// below.
        /// </summary>
        public void DrawSpectrumTraceMap(Graphics g)
        {
            if (refTrace._isShowSpectrum)
            {
                for (int i = 0; i < refTrace.spGroups.Length; i++)
                    refTrace.spGroups[i].DrawSpectrum(g, RefTraceBase.trace_pen[i]);
            }
        }

        /// <summary>
        /// Holds spectrumLock so the channel point arrays cannot be replaced mid-draw.
        /// </summary>
        public void DrawSpectrumMap(Graphics g)
        {
            spectrumLock.WaitOne();
            switch (_spectrumMap)
            {
                case SpectrumMap.DoubleCh:
                    DrawLeftAndRightSpectrum(g);
                    break;
                case SpectrumMap.LeftCh:
                    DrawLeftSpectrum(g);
                    break;
                case SpectrumMap.RightCh:
                    DrawRightSpectrum(g);
                    break;
            }
            spectrumLock.ReleaseMutex();
        }

        private void DrawLeftSpectrum(Graphics g)
        {
            if (_spectrumLeftChPoint != null && _spectrumLeftChPoint.Length > 0)
                g.DrawLines(LChSignalLinePen, _spectrumLeftChPoint);
        }

        private void DrawRightSpectrum(Graphics g)
        {
            if (_spectrumRightChPoint != null && _spectrumRightChPoint.Length > 0)
                g.DrawLines(RChSignalLinePen, _spectrumRightChPoint);
        }

        /// <summary>
        /// Right is painted first, so the left channel ends up on top where they overlap.
        /// </summary>
        private void DrawLeftAndRightSpectrum(Graphics g)
        {
            DrawRightSpectrum(g);
            DrawLeftSpectrum(g);
        }

        private void DrawTransferTraceAmp(Graphics g)
        {
            if (refTrace._isShowTransfer)
            {
                for (int i = 0; i < refTrace.tfGroups.Length; i++)
                    refTrace.tfGroups[i].DrawAmp(g, RefTraceBase.trace_pen[i]);
            }
        }

        private void DrawTransferTracePhase(Graphics g)
        {
            if (refTrace._isShowTransfer)
            {
                for (int i = 0; i < refTrace.tfGroups.Length; i++)
                    refTrace.tfGroups[i].DrawPhase(g, RefTraceBase.trace_pen[i]);
            }
        }

        private void DrawTransferTraceAmpAndPhase(Graphics g)
        {
            DrawTransferTraceAmp(g);
            DrawTransferTracePhase(g);
        }

        #endregion
        #region-------------------- 采用的具体频点的情况处理 -----------------------------


        /// <summary>
        /// Picks the readout matching the scale the spectrum is drawn with.
        /// </summary>
        public void DrawSpectrumCursorData(Graphics g, Rectangle top)
        {
            if (this.octave == null) return;
            if (this.octave._scale == SpectrumScale.Log)
                DrawSpectrumMapCursorData(g, top);
            else
                DrawSpectrumOctaveCursorData(g, top);
        }

        /// <summary>
        /// Snaps the cursor to an FFT bin and reads signalMag there. Any channel at or below
        /// RTA.ZERO_MAG_DB suppresses the whole readout, and in DoubleCh mode both channels must be
        /// above it.
        /// </summary>
        public void DrawSpectrumMapCursorData(Graphics g, Rectangle top)
        {
            if (_keyFreqIndex == null) return;

            int key_index;
            float key_Freq = GetFreqFromCursorX(out key_index);

            switch (this.spectrumMap)
            {
                default:
                    return;
                case SpectrumMap.LeftCh:
                    float leftDb = (float)(this.signalMag[0][key_index]);
                    if (leftDb <= RTA.ZERO_MAG_DB) return;

                    DrawDBInfo(g, top, key_Freq, leftDb, leftChBrush);
                    this.DrawCross(g, key_Freq, leftDb);
                    break;
                case SpectrumMap.RightCh:
                    float rightDb = (float)(this.signalMag[1][key_index]);
                    if (rightDb <= RTA.ZERO_MAG_DB) return;
                    this.DrawDBInfo(g, top, key_Freq, rightDb, rightChBrush);
                    this.DrawCross(g, key_Freq, rightDb);
                    break;
                case SpectrumMap.DoubleCh:
                    leftDb = (float)(this.signalMag[0][key_index]);
                    rightDb = (float)(this.signalMag[1][key_index]);
                    if (leftDb <= RTA.ZERO_MAG_DB || rightDb <= RTA.ZERO_MAG_DB) return;
                    this.DrawDoubleDBInfo(g, top, key_Freq, leftDb, rightDb);
                    this.DrawCross(g, key_Freq, leftDb);
                    this.DrawCross(g, key_Freq, rightDb);
                    break;
            }
        }

        /// <summary>
        /// Reads the band under the cursor and labels it with the band's nominal frequency. The
        /// index check returns before _entity is touched when CalcOctaveIndexFromCursorX reports -1
        /// for a missing table.
        /// </summary>
        private void DrawSpectrumOctaveCursorData(Graphics g, Rectangle top)
        {
            int index = CalcOctaveIndexFromCursorX();

            if (index < 0 || index >= octave._entity.bandCount) return;
            if (signalOctaveLevel[0] == null || signalOctaveLevel[1] == null) return;

            float freq = octave._entity.bands[index].nominal;
            float leftDb = (float)signalOctaveLevel[0][index];
            float rightDb = (float)signalOctaveLevel[1][index];

            switch (this.spectrumMap)
            {
                case SpectrumMap.LeftCh:
                    if (leftDb <= RTA.ZERO_MAG_DB) return;
                    DrawDBInfo(g, top, freq, leftDb,leftChBrush);
                    this.DrawCross(g, freq, leftDb);
                    break;
                case SpectrumMap.RightCh:
                    if (rightDb <= RTA.ZERO_MAG_DB) return;
                    DrawDBInfo(g, top, freq, rightDb,rightChBrush);
                    this.DrawCross(g, freq, rightDb);
                    break;
                case SpectrumMap.DoubleCh:
                    if (leftDb <= RTA.ZERO_MAG_DB || rightDb <= RTA.ZERO_MAG_DB) return;
                    DrawDoubleDBInfo(g, top, freq, leftDb, rightDb);
                    this.DrawCross(g, freq, leftDb);
                    this.DrawCross(g, freq, rightDb);
                    break;
            }
        }

        /// <summary>
        /// Pixel spacing between two readout strings drawn side by side.
        /// </summary>
        private int gap = 10;
        private void DrawDBInfo(Graphics g, Rectangle top, float freq, float db, Brush brush)
        {
            string dbInfo = string.Format("{0}Hz, {1:0.0}dB", Freq2String(freq), db);
            g.DrawString(dbInfo, showInfoFont, brush, top, sf);
        }

     


        /// <summary>
        /// Writes the angle readout and also draws a cross on the phase curve.
        /// </summary>
        private void DrawAngleInfo(Graphics g, Rectangle top, float freq, float angle, Brush brush)
        {
            string angleInfo = string.Format("{0}Hz, {1:0.0}°", Freq2String(freq), angle);
            g.DrawString(angleInfo, showInfoFont, brush, top, sf);
            this.DrawAngleCross(g, freq, angle);
        }

        /// <summary>
        /// Centers the pair within the width of top: leftX = (W - lw - rw - gap) / 2. Example: W
        /// 600, lw 150, rw 160, gap 10 gives leftX 140 and rightX 300. top.X is not added, so the
        /// pair is centered from x 0.
        /// </summary>
        private void DrawDoubleDBInfo(Graphics g, Rectangle top, float freq, float left_db, float right_db)   //同时显示左右声道时给出的信息
        {
            string leftDBInfo = string.Format("{0}Hz, {1:0.0}dB", Freq2String(freq), left_db);
            string rightDBInfo = string.Format("{0}Hz, {1:0.0}dB", Freq2String(freq), right_db);

            Size leftSize = Size.Ceiling(g.MeasureString(leftDBInfo, showInfoFont));
            Size rightSize = Size.Ceiling(g.MeasureString(rightDBInfo, showInfoFont));

            int leftX = (top.Width - leftSize.Width - rightSize.Width - gap) / 2;
            int rightX = leftX + leftSize.Width + gap;

            Rectangle leftArea = new Rectangle(leftX, top.Y, leftSize.Width, top.Height);
            Rectangle rightArea = new Rectangle(rightX, top.Y, rightSize.Width, top.Height);

            g.DrawString(leftDBInfo, showInfoFont, leftChBrush, leftArea, sf);
            g.DrawString(rightDBInfo, showInfoFont, rightChBrush, rightArea, sf);
        }

        /// <summary>
        /// The magnitude text ends gap / 2 left of the center and the phase text starts gap / 2
        /// right of it; for W 600 and gap 10 that is 295 and 305. Both use y 0 rather than top.Y.
        /// </summary>
        private void DrawAmpAndPhaseInfo(Graphics g, Rectangle top, float freq, float amp, float phase)
        {
            string ampInfo = string.Format("{0}Hz, {1:0.0}dB", Freq2String(freq), amp);
            Size ampSize = Size.Ceiling(g.MeasureString(ampInfo, showInfoFont));
            Rectangle ampArea = new Rectangle((top.Width - gap) / 2 - ampSize.Width, 0, ampSize.Width, top.Height);
            g.DrawString(ampInfo, showInfoFont, transferMagBrush, ampArea, sf);

            string phaseInfo = string.Format("{0}Hz, {1:0.0}°", Freq2String(freq), phase);
            Size phaseSize = Size.Ceiling(g.MeasureString(phaseInfo, showInfoFont));
            Rectangle phaseArea = new Rectangle((top.Width + gap) / 2, 0, phaseSize.Width, top.Height);
            g.DrawString(phaseInfo, showInfoFont, transferPhaseBrush, phaseArea, sf);
        }
        /// <summary>
        /// Nothing is drawn unless the cursor is shown; the mode chooses spectrum or transfer
        /// readouts.
        /// </summary>
        public void DrawCursorData(Graphics g, Rectangle top) //谱面
        {
            if (currCross._isShow)
            {
                if (_rtaMode == RTAMode.Spectrum)
                {
                    DrawSpectrumCursorData(g, top);
                }
                else
                {
                    DrawTransferCursorData(g, top);
                }
            }
        }

        /// <summary>
        /// Reads transfer_mag and transfer_phase at the snapped bin; unlike the spectrum readout,
        /// there is no floor check, so any value is shown.
        /// </summary>
        private void DrawTransferCursorData(Graphics g, Rectangle top)
        {
            if (currCross._isShow && _keyFreqIndex != null)
            {
                int key_index;
                float key_Freq = this.GetFreqFromCursorX(out key_index);

                switch (this.freqRespMap)
                {
                    default:
                        return;
                    case FreqRespMap.AmpRespAndPhaseResp:
                        float amp = (float)transfer_mag[key_index];
                        float phase = (float)transfer_phase[key_index];
                        this.DrawAmpAndPhaseInfo(g, top, key_Freq, amp, phase);
                        this.DrawCross(g, key_Freq, amp);
                        this.DrawAngleCross(g, key_Freq, phase);
                        break;
                    case FreqRespMap.AmpResp:
                        float newAmp = (float)transfer_mag[key_index];
                        this.DrawDBInfo(g, top, key_Freq, newAmp, transferMagBrush);
                        this.DrawCross(g, key_Freq, newAmp);
                        break;
                    case FreqRespMap.PhaseResp:
                        float newPhase = (float)transfer_phase[key_index];
                        this.DrawAngleInfo(g, top, key_Freq, newPhase,transferPhaseBrush);
                        this.DrawAngleCross(g, key_Freq, newPhase);
                        break;
                }
            }
        }

        /*计算当前光标的x 位置 ， 换算成倍频程带宽index，返回区间序号  当前的倍频程*/
        private int CalcOctaveIndexFromCursorX()
        {
            if (octave == null) return -1;

            OctaveEntity entity = octave._entity;
            if (entity == null) return -1;

            float freq = this.CalcPanelX2Freq(currCross._x);//当前光标位置对应的频率

            if (freq < entity.bands[0].upper) return 0;

            if (freq >= entity.bands[entity.bandCount - 1].lower) return entity.bandCount - 1;

            int l = 0, r = entity.bandCount - 1;

            while (r - l > 1)
            {
                int mid = (l + r) / 2;

                if (mid == r) return mid;

                if (freq < entity.bands[mid].lower)
                    r = mid;
                else if (freq >= entity.bands[mid].upper)
                    l = mid;
                else
                    return mid;
            }
            return l;
        }

        /* 计算固定频率点的频率  cursor x 等于  当前位置的x * single pixel  */
        private float GetFreqFromCursorX(out int index)
        {
            float key_Freq = this.CalcPanelX2Freq(currCross._x); //光标位置 * 每一个像素对应的频段数值 ，这样求出来的当前显示的频率

            if (key_Freq <= _keyFreqIndex[0]* curr_FR) //值的序号  *频率分辨率 等于当前的值
            {
                index = _keyFreqIndex[0];  //为了使得横坐标位置与y轴数值对应
                key_Freq = _keyFreqIndex[0] * curr_FR;
            }
            else if (key_Freq >= _keyFreqIndex[_keyFreqIndex.Count - 1] * curr_FR)
            {
                index = _keyFreqIndex[_keyFreqIndex.Count - 1];
                key_Freq = _keyFreqIndex[_keyFreqIndex.Count - 1] * curr_FR;
            }
            else
            {
                index = (int)Math.Round(key_Freq / curr_FR);
                key_Freq = index * curr_FR;
            }

            return key_Freq;
        }

        // 光标十字
        private void DrawCross(Graphics g, float freq, float db)
        {
            Point pt = new Point();
            pt.X = (int)this.CalcXFreq2Panel(freq);
            pt.Y = (int)this.CalcYdB2Panle(db);

            Point s = new Point(pt.X - showCross.crossLength, pt.Y);
            Point e = new Point(pt.X + showCross.crossLength, pt.Y);
            Point up = new Point(pt.X, pt.Y - showCross.crossLength);
            Point down = new Point(pt.X, pt.Y + showCross.crossLength);

            g.DrawLine(crossPen, s, e);
            g.DrawLine(crossPen, up, down);
        }

        /// <summary>
        /// Same cross, but y comes from the phase mapping.
        /// </summary>
        private void DrawAngleCross(Graphics g, float freq, float angle)
        {
            Point pt = new Point();
            pt.X = (int)this.CalcXFreq2Panel(freq);
            pt.Y = (int)this.CalcYAngle2Panle(angle);

            Point s = new Point(pt.X - showCross.crossLength, pt.Y);
            Point e = new Point(pt.X + showCross.crossLength, pt.Y);
            Point up = new Point(pt.X, pt.Y - showCross.crossLength);
            Point down = new Point(pt.X, pt.Y + showCross.crossLength);

            g.DrawLine(crossPen, s, e);
            g.DrawLine(crossPen, up, down);
        }

        private void DrawCross(Graphics g, Point cross)
        {
            Point s = new Point(cross.X - showCross.crossLength, cross.Y);
            Point e = new Point(cross.X + showCross.crossLength, cross.Y);
            Point up = new Point(cross.X, cross.Y - showCross.crossLength);
            Point down = new Point(cross.X, cross.Y + showCross.crossLength);

            g.DrawLine(crossPen, s, e);
            g.DrawLine(crossPen, up, down);
        }

        //计算10--21.5K 对应的关键频率点
        private List<Int32> GenKeyFreqsIndex(float fr, Int32 sample_size)
        {
            List<Int32> keyFreqIdx = new List<Int32>();

            Int32 indexFrom = (Int32)Math.Ceiling(MinFreq / fr);
            Int32 indexTo = (Int32)Math.Ceiling(MaxFreq / fr);

            Int32 add = 1;
            bool isEnd = false;
            Int32 end = indexTo > sample_size / 2 ? sample_size / 2 : indexTo;//当采样率很差的时候

            for (Int32 i = indexFrom; i <= end; )
            {
                float start_f = i * fr;
                float start_x = this.CalcXFreq2Panel(start_f);

                // Grows the step add until the bin add steps ahead lies at least half a pixel to
                // the right. add never shrinks, because on a log axis higher bins only get closer
                // together. If that bin reaches end first, the walk stops.
                while (true)
                {
                    Int32 next = i + add;
                    float next_f = next * fr;

                    if (next >= end)
                    {
                        isEnd = true;
                        break;
                    }

                    float next_x = this.CalcXFreq2Panel(next_f);

                    if ((next_x - start_x) >= MinKeyFreqGap)
                        break;
                    else
                        add++;
                }

                if (isEnd) break;

                // Walks in steps of add, keeping m while the next step still spans at least the
                // gap. When a step falls short, the outer loop resumes at m and enlarges add. When
                // no bins are far enough apart, the list stays empty.
                for (Int32 m = i; m < end; m = (m + add))
                {
                    Int32 key = m + add;
                    if (key >= end) isEnd = true;

                    float freq = key * fr;

                    float x = this.CalcXFreq2Panel(freq);

                    float dist = x - start_x;
                    if (dist >= MinKeyFreqGap)
                        keyFreqIdx.Add(m);
                    else
                    {
                        i = m;
                        break;
                    }
                    start_x = x;
                }
                if (isEnd) break;
            }

            return keyFreqIdx;
        }

        //转换坐标的函数
        public static string Freq2String(float freq)
        {
            if (freq < 1000)
                return freq.ToString("0.0");
            return (freq / 1000).ToString("0.00") + "K";
        }

        /// <summary>
        /// Set by RTADataHandler once a frame of the matching mode has arrived; until then the live
        /// generation methods skip that mode.
        /// </summary>
        private bool _sp_input_data_is_valid;
        private bool _tf_input_data_is_valid;
        #endregion
    }
}
