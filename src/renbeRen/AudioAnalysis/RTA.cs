/*
 * Runs a two-channel real-time FFT analyser. Sample blocks arrive through InputData, often via
 * AudioDataHandler, and are copied into inputSignal under fftLock. Run then windows each channel,
 * transforms it with a shared FFTW real-to-complex plan, and copies the half spectrum into
 * fftOutputResult. Spectrum mode derives linear per-bin amplitudes; Transfer mode divides channel
 * 0 by channel 1 per bin, converts the ratio to dB and degrees, adds magOffset, then averages and
 * smooths. Buffer sizes and the window follow the shared AudioAnalysis.audioParam, so UpdateParams
 * must be called after fftSize changes; the plan is rebuilt on the next Run.
 */
using System;
using System.Threading;
using Microsoft.DirectX.DirectSound;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// Overrides Entrance and Run from ThreadBase; InputData calls the inherited ExecuteOnce after
    /// each accepted block.
    /// </summary>
    public class RTA : ThreadBase
    {
        /// <summary>
        /// Index 0 is the numerator and index 1 the denominator when CalcTransfer forms the per-bin
        /// ratio.
        /// </summary>
        public const int AUDIO_CHANNELS = 2;
        //Blackman-Harris窗的四个系数 
        const double BLACKMANHARRIS_A0 = 0.35875;
        const double BLACKMANHARRIS_A1 = 0.48829;
        const double BLACKMANHARRIS_A2 = 0.14128;
        const double BLACKMANHARRIS_A3 = 0.01168;
        //平顶窗的5个参数 
        const double FLATTOPWIN_A0 = 0.215578995;
        const double FLATTOPWIN_A1 = 0.41663158;
        const double FLATTOPWIN_A2 = 0.277263158;
        const double FLATTOPWIN_A3 = 0.083578947;
        const double FLATTOPWIN_A4 = 0.006947368;

        /// <summary>
        /// The static constructor overwrites the -300 initializer, so readers see 20*log10(1e-12) =
        /// -240 dB; it marks bins whose magnitude is zero.
        /// </summary>
        public static readonly float ZERO_MAG_DB = -300f;
        /// <summary>
        /// One coefficient per sample, multiplied into each channel in place by SignalAddingWindow
        /// and rebuilt by InitWindows.
        /// </summary>
        double[] window;
        /// <summary>
        /// Static, so one lock guards the plan-rebuild flag across all RTA instances.
        /// </summary>
        private static object paramLock = new object();

        static RTA()
        {
            ZERO_MAG_DB = (float)(20 * Math.Log10(1e-12));
        }

        /// <summary>
        /// fft_plan is bound to these native buffers: it reads fft_input and writes fft_output.
        /// Replacing them, as UpdateParams does, requires a new plan before the next Execute.
        /// </summary>
        public FFTW.fftw_array fft_input;
        public FFTW.fftw_complexarray fft_output;
        private FFTW.fftw_plan fft_plan;

        /// <summary>
        /// Set by Entrance and UpdateParams; cleared by Run once it has rebuilt fft_plan.
        /// </summary>
        private bool _isUpdateFFTPlan;

        //             buffer
        //////////////////////////////////
        // inputSignal => fft_input     //
        // fftOutputResult<= fft_output //
        //////////////////////////////////

        double[][] inputSignal;               // Fourier transform input
        FFTW.Complex[][] fftOutputResult;                 // Fourier transform output

        /// <summary>
        /// signalAmp holds linear single-sided amplitudes for the first fftSize/2 bins of each
        /// channel. signalMag holds the dB form written by CalcSignalMag, and signalPhase is sized
        /// alongside them.
        /// </summary>
        public double[][] signalMag;
        public double[][] signalPhase;
        public double[][] signalAmp;

        /// <summary>
        /// Transfer curve in dB for bins 1..fftSize/2-1; after ProcessTransferResult it includes
        /// the offset, the running average and the 7-point smoothing.
        /// </summary>
        public double[] transfer_mag;
        /// <summary>
        /// Previous averaged magnitude per bin, the state carried between frames by
        /// MagAverageFilter.
        /// </summary>
        double[] average_mag;
        /// <summary>
        /// smooth_mag and temp_mag are scratch buffers for MagSmoothFilter: temp_mag holds the bins
        /// shifted down by one, and smooth_mag the smoothed result.
        /// </summary>
        double[] smooth_mag;
        double[] temp_mag;

        /// <summary>
        /// Transfer phase in degrees, averaged and smoothed through angleAvg.
        /// </summary>
        public double[] transfer_phase;
        /// <summary>
        /// State for PhaseAverageFilter, using the same scheme as average_mag.
        /// </summary>
        double[] average_phase;
        double[] temp_phase;

        /// <summary>
        /// Selects the post-FFT path in Run; any other value runs only the transforms and the
        /// handlers.
        /// </summary>
        public RTAMode _rtaMode;
        /// <summary>
        /// Held for the whole of Run and briefly by InputData, so new samples are never written
        /// into inputSignal mid-analysis. A Mutex belongs to the thread that acquires it, so each
        /// release must come from that same thread.
        /// </summary>
        private System.Threading.Mutex fftLock = new System.Threading.Mutex();
        /// <summary>
        /// Averaging depth: each new frame gets weight 1/8 in the average filters, and the same
        /// value sizes angleAvg.
        /// </summary>
        private int average = 8;
        private AverageAngle angleAvg;

        /// <summary>
        /// Read from the shared parameters on every access rather than cached; the buffers match it
        /// only after UpdateParams.
        /// </summary>
        private int fftSize
        {
            get
            {
                return AudioAnalysis.audioParam.fftSize;
            }
        }

        /// <summary>
        /// A sweep input forces the rectangular window, whatever window is configured.
        /// </summary>
        private WindowFunction windowFunction
        {
            get
            {
                if (AudioAnalysis.audioParam.inputSignal == Signal.Sweep)
                {
                    return WindowFunction.RectangleWindow;
                }
                else
                {
                    return AudioAnalysis.audioParam.windowFunction;
                }
            }
        }

        /// <summary>
        /// dB value added to each transfer bin; setting it writes the shared parameter object.
        /// </summary>
        public float magOffset
        {
            get
            {
                return AudioAnalysis.audioParam.transferMagOffset;
            }
            set
            {
                AudioAnalysis.audioParam.transferMagOffset = value;
            }
        }

        private bool isUpdateFFTPlan
        {
            get { lock (paramLock) return _isUpdateFFTPlan; }
            set { lock (paramLock) _isUpdateFFTPlan = value; }
        }

        /// <summary>
        /// Binds a real-to-complex 1-D plan of length fftSize to the current fft_input and
        /// fft_output. Estimate planning picks an algorithm without timing trial runs.
        /// </summary>
        private void CreateFFTPlan()
        {
            fft_plan = FFTW.fftw_plan.dft_r2c_1d(fftSize, fft_input, fft_output, FFTW.fftw_flags.Estimate);
        }

        /// <summary>
        /// Brings every buffer to the current fftSize. Array.Resize keeps the leading values and
        /// zero-fills any growth, while the native FFTW arrays are replaced, so the plan flag is
        /// raised for Run to rebuild fft_plan. Example: going from 16384 to 32768 keeps the first
        /// 16384 values of each buffer.
        /// </summary>
        public void UpdateParams()
        {
            for (int i = 0; i < AUDIO_CHANNELS; ++i)
            {
                if (inputSignal[i].Length != fftSize)
                {
                    Array.Resize<double>(ref inputSignal[i], fftSize);
                }
                if (fftOutputResult[i].Length != fftSize)
                {
                    Array.Resize<FFTW.Complex>(ref fftOutputResult[i], fftSize);
                }
            }
            for (int i = 0; i < AUDIO_CHANNELS; ++i)
            {
                if (signalMag[i].Length != fftSize)
                {
                    Array.Resize<double>(ref signalMag[i], fftSize);
                }
            }

            for (int i = 0; i < AUDIO_CHANNELS; ++i)
            {
                if (signalPhase[i].Length != fftSize)
                {
                    Array.Resize<double>(ref signalPhase[i], fftSize);
                }
            }

            for (int i = 0; i < AUDIO_CHANNELS; ++i)
            {
                if (signalAmp[i].Length != fftSize)
                {
                    Array.Resize<double>(ref signalAmp[i], fftSize);
                }
            }

            Array.Resize<double>(ref transfer_mag, fftSize);
            Array.Resize<double>(ref average_mag, fftSize);
            Array.Resize<double>(ref smooth_mag, fftSize);
            Array.Resize<double>(ref temp_mag, fftSize);

            Array.Resize<double>(ref transfer_phase, fftSize);
            Array.Resize<double>(ref average_phase, fftSize);
            Array.Resize<double>(ref temp_phase, fftSize);

            fft_input = new FFTW.fftw_array(fftSize);
            fft_output = new FFTW.fftw_complexarray(fftSize);

            InitWindows();
            angleAvg.Init(average, fftSize);
            isUpdateFFTPlan = true;
        }

        /// <summary>
        /// Same construction as CreateFFTPlan; Run calls this one when the flag is set.
        /// </summary>
        private void UpdateFFTPlan()
        {
            fft_plan = FFTW.fftw_plan.dft_r2c_1d(fftSize, fft_input, fft_output, FFTW.fftw_flags.Estimate);
        }
        /// <summary>
        /// Sizes all buffers from the current fftSize and builds the window. fft_plan stays unset
        /// until Entrance raises the flag and Run builds it.
        /// </summary>
        public RTA()
        {
            inputSignal = new double[AUDIO_CHANNELS][];
            for (int i = 0; i < AUDIO_CHANNELS; ++i)
            {
                inputSignal[i] = new double[fftSize];
            }
            
            fftOutputResult = new FFTW.Complex[AUDIO_CHANNELS][];
            for (int i = 0; i < AUDIO_CHANNELS; ++i)
            {
                fftOutputResult[i] = new FFTW.Complex[fftSize];
            }

            signalMag = new double[AUDIO_CHANNELS][];
            for (int i = 0; i < signalMag.Length; ++i)
            {
                signalMag[i] = new double[fftSize];
            }

            signalPhase = new double[AUDIO_CHANNELS][];
            for (int i = 0; i < signalMag.Length; ++i)
            {
                signalPhase[i] = new double[fftSize];
            }

            signalAmp = new double[AUDIO_CHANNELS][];
            for (int i = 0; i < signalAmp.Length; ++i)
            {
                signalAmp[i] = new double[fftSize];
            }

            transfer_mag = new double[fftSize];
            average_mag = new double[fftSize];
            smooth_mag = new double[fftSize];
            temp_mag = new double[fftSize];

            transfer_phase = new double[fftSize];
            average_phase = new double[fftSize];
            temp_phase = new double[fftSize];

            // fft result, fftSize/2 + 1 elements available
            fft_input = new FFTW.fftw_array(fftSize);
            fft_output = new FFTW.fftw_complexarray(fftSize); // fftSize/2 + 1 complex numbers

            angleAvg = new AverageAngle();
            angleAvg.Init(average, fftSize);

            InitWindows();
        }

        #region Event
        /// <summary>
        /// Multicast delegate; each registered handler is called synchronously at the end of Run.
        /// </summary>
        private EventHandler OutputHandler;
        public void RegisterOutputHandler(EventHandler handler)
        {
            OutputHandler += handler;
        }
        #endregion

        #region override function
        /// <summary>
        /// Raises the plan flag so the first Run builds fft_plan against the current native
        /// buffers.
        /// </summary>
        protected override void Entrance()
        {
            isUpdateFFTPlan = true;
        }
        /// <summary>
        /// One analysis pass over the block last stored by InputData. It relies on Entrance or
        /// UpdateParams having raised the plan flag, since fft_plan has no value before that.
        /// </summary>
        protected override void Run()
        {
            fftLock.WaitOne();

            // The rebuild happens here, under fftLock, because UpdateParams may have replaced
            // fft_input and fft_output.
            if (isUpdateFFTPlan)
            {
                UpdateFFTPlan();
                isUpdateFFTPlan = false;
            }

            // Both channels share one plan and one pair of native buffers, so each result must be
            // copied out by GetFFTOutputResult before the next channel's SetData.
            for (int i = 0; i < AUDIO_CHANNELS; ++i)
            {
                //数据先加窗 
                SignalAddingWindow(inputSignal[i]);
                //快速傅立叶变换
                fft_input.SetData(inputSignal[i]);
                fft_plan.Execute();
                GetFFTOutputResult(i);
            }
            if (_rtaMode == RTAMode.Spectrum)
            {
                CalcSignalAmp();
            }
            else if (_rtaMode == RTAMode.Transfer)
            {
                // CalcTransfer must run first: ProcessTransferResult offsets, averages and smooths
                // the raw per-frame values it leaves in transfer_mag and transfer_phase.
                CalcTransfer();
                ProcessTransferResult();
            }

            //触发其他模块(visual)的能力
            if (OutputHandler != null)
            {
                // Handlers run while fftLock is held, so they read the result arrays while
                // InputData cannot store new samples. A slow handler makes InputData drop blocks.
                OutputHandler(this, EventArgs.Empty);
            }

            fftLock.ReleaseMutex();
        }
        #endregion


#region Windows function operation

        /// <summary>
        /// Allocates or resizes window to fftSize, then fills it for the configured function. A
        /// value the switch does not match leaves the existing coefficients as they are.
        /// </summary>
        public void InitWindows()
        {
            if (window == null)
            {
                window = new double[fftSize];
            }
            else if (window.Length != fftSize)
            {
                Array.Resize<double>(ref window, fftSize);
            }

            switch (windowFunction)
            {
                case WindowFunction.HannWindow:
                    CalcHannWindow();
                    break;
                case WindowFunction.HammingWindow:
                    CalcHammingWindow();
                    break;
                case WindowFunction.RectangleWindow:
                    CalcRectangleWindow();
                    break;
                case WindowFunction.GaussianWindow:
                    CalcGaussianWindow();
                    break;
                case WindowFunction.BlackmanWindow:
                    CalcBlackmanWindow();
                    break;
                case WindowFunction.BlackmanHarrisWindow:
                    CalcBlackmanHarrisWindow();
                    break;
                case WindowFunction.FlatTopWindow:
                    CalcFlatTopWindow();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Symmetric Hann over n/(fftSize-1), zero at both ends. Example with fftSize=5: 0, 0.5, 1,
        /// 0.5, 0.
        /// </summary>
        private void CalcHannWindow()
        {
            for (int n = 0; n < fftSize; n++)
            {
                window[n] = 0.5 * (1 - Math.Cos(2 * Math.PI * n / (fftSize - 1)));
            }
        }
        /// <summary>
        /// Symmetric Hamming: both ends are 0.54-0.46 = 0.08.
        /// </summary>
        private void CalcHammingWindow()
        {
            for (int n = 0; n < fftSize; n++)
            {
                window[n] = 0.54 - 0.46 * Math.Cos(2 * Math.PI * n / (fftSize - 1));
            }
        }
        private void CalcRectangleWindow()
        {
            for (int n = 0; n < fftSize; n++)
            {
                window[n] = 1;
            }
        }
        /// <summary>
        /// Gaussian with sigma 2.5, centred at n=(N-1)/2 for odd N and n=N/2 for even N. Example
        /// N=1024: at n=0, m=-512 and w=2*2.5*-512/1023≈-2.502, so window≈exp(-3.13)≈0.044; at
        /// n=512 it is 1.
        /// </summary>
        private void CalcGaussianWindow()
        {
    
            double m = 0;
            double w = 0;
            double w2 = 0;
            double sigma = 2.5;
            for (int n = 0; n < fftSize; n++)
            {
                if (fftSize % 2 == 1)
                {
                    m = n - (fftSize - 1) / 2;
                    w = 2 * sigma * m / (fftSize - 1);
                }
                else
                {
                    m = n - fftSize / 2;
                    w = 2 * sigma * m / (fftSize - 1);
                }
                w2 = Math.Pow(w, 2);
                window[n] = Math.Exp(-1 * w2 / 2);
            }
        }
        /// <summary>
        /// Symmetric three-term Blackman; both ends evaluate to 0.42-0.5+0.08 = 0.
        /// </summary>
        private void CalcBlackmanWindow()
        {
            for (int n = 0; n < fftSize; n++)
            {
                window[n] = 0.42 - 0.5 * Math.Cos(2 * Math.PI * n / (fftSize - 1)) + 0.08f * Math.Cos(4 * Math.PI * n / (fftSize - 1));
            }
        }
        /// <summary>
        /// Divides by fftSize rather than fftSize-1, giving the periodic form. n=0 gives
        /// 0.35875-0.48829+0.14128-0.01168 = 0.00006, and the last sample does not repeat that
        /// value.
        /// </summary>
        private void CalcBlackmanHarrisWindow()
        {
            for (int n = 0; n < fftSize; n++)
            {
                window[n] = BLACKMANHARRIS_A0 - BLACKMANHARRIS_A1 * Math.Cos(2 * Math.PI * n / fftSize)
                    + BLACKMANHARRIS_A2 * Math.Cos(4 * Math.PI * n / fftSize)
                    - BLACKMANHARRIS_A3 * Math.Cos(6 * Math.PI * n / fftSize);
            }
        }
        /// <summary>
        /// Five-term flat-top over n/(fftSize-1). Its end samples dip slightly below zero: n=0
        /// gives about -0.0004.
        /// </summary>
        private void CalcFlatTopWindow()
        {
            for (int n = 0; n < fftSize; n++)
            {
                window[n] = FLATTOPWIN_A0 - FLATTOPWIN_A1 * Math.Cos(2 * Math.PI * n / (fftSize - 1))
                    + FLATTOPWIN_A2 * Math.Cos(4 * Math.PI * n / (fftSize - 1))
                    - FLATTOPWIN_A3 * Math.Cos(6 * Math.PI * n / (fftSize - 1))
                    + FLATTOPWIN_A4 * Math.Cos(8 * Math.PI * n / (fftSize - 1));
            }
        }
#endregion

        #region function operation
        public void Preprocessing(double[] data)
        {
                 
        }
        /// <summary>
        /// Multiplies in place, so inputSignal holds windowed data after Run. A buffer of any other
        /// length is returned untouched.
        /// </summary>
        public void SignalAddingWindow(double[] data)
        {
            if (data.Length != fftSize)
                return;
            for (int n = 0; n < fftSize; n++)
            {
                data[n] = data[n] * window[n];
            }
        }

        /// <summary>
        /// transfer output is a symmetric complex array
        /// out[0] is extra DC component
        /// out[1] .. out[N/2-1] is the first half of output data
        /// out[N/2] is the extra Nyquist component
        /// </summary>
        private void GetFFTOutputResult(int ch)
        {
            // Copies bins 0..fftSize/2-1, from DC up to but not including the Nyquist bin at
            // fftSize/2; later stages read only this range.
            FFTW.Complex[] data = fft_output.GetData_Complex();
            Array.Copy(data, fftOutputResult[ch], fftSize / 2);
        }
        
        private void CalcSpectrum()
        {
            CalcSignalAmp();
        }
        /// <summary>
        /// Single-sided linear amplitude |X|*2/N. With the rectangular window, a sine of amplitude
        /// 1 centred on a bin gives |X|=N/2 and hence a value of 1.
        /// </summary>
        private void CalcSignalAmp()
        {
            for (int j = 0; j < AUDIO_CHANNELS; j++)
            {
                for (int i = 0; i < this.fftSize/2; i++)
                {
                    signalAmp[j][i] = fftOutputResult[j][i].Magnitude * 2 / this.fftSize;
                }
            } 
        }
        /// <summary>
        /// The offset is added from bin 1 onward. The exponential average and the smoothing then
        /// cover bins 0..fftSize/2-1, while angleAvg handles the phase.
        /// </summary>
        private void ProcessTransferResult()
        {
            for (int i = 1; i < temp_mag.Length / 2; ++i )
            {
                transfer_mag[i] += magOffset;
            }
            MagAverageFilter(transfer_mag, transfer_mag.Length/2);
            MagSmoothFilter(transfer_mag, transfer_mag.Length / 2);

            angleAvg.CalcAverage(transfer_phase);
            angleAvg.Smooth(transfer_phase, transfer_phase.Length / 2);
        }
        /// <summary>
        /// For bins 1..fftSize/2-1, divides channel 0's spectrum by channel 1's and stores 20*log10
        /// of the ratio plus its angle in degrees; bin 0 is not written. Example: a ratio magnitude
        /// of 0.5 gives about -6.02 dB, and an angle of π/2 gives 90. A channel 1 bin of zero
        /// magnitude yields ZERO_MAG_DB and phase 0 instead of a division.
        /// </summary>
        private void CalcTransfer()
        {
            // Allocated on every call and used only as scratch for the quotients.
            FFTW.Complex[] out_mult = new FFTW.Complex[fftSize / 2];
            for (int i = 1; i < this.fftSize / 2; i++)
            {
                if (fftOutputResult[1][i].Magnitude == 0)
                {
                    transfer_mag[i]   = ZERO_MAG_DB;
                    transfer_phase[i] = 0;
                }
                else
                {
                    out_mult[i] = fftOutputResult[0][i] / fftOutputResult[1][i];
                    //幅度响应dB值
                    double amp = out_mult[i].Magnitude;
                    if (amp > 0)
                    {
                        transfer_mag[i] = 20 * Math.Log10(amp);
                    }
                    else
                    {
                        transfer_mag[i] = ZERO_MAG_DB;
                    }

                    //相位(角度)
                    double f = out_mult[i].Phase;
                    transfer_phase[i] = f * 180.0 / Math.PI;
                }
            }
        }
        /// <summary>
        /// Converts the bins currently in fft_output, from the last channel transformed, to dB of
        /// the single-sided amplitude. An amplitude of 0.1 gives -20 dB, and a zero bin gives
        /// ZERO_MAG_DB. Channel numbers of AUDIO_CHANNELS or more are ignored.
        /// </summary>
        private void CalcSignalMag(int channel)
        {
            if (channel >= AUDIO_CHANNELS)
                return;
            FFTW.Complex[] data = fft_output.GetData_Complex();
         
            for (int i = 0; i < this.fftSize / 2; i++)
            {
                double val = 0;
                double std_mag = data[i].Magnitude * 2 / fftSize;
                if (std_mag > 0)
                {
                    val = 20 * Math.Log10(std_mag);
                }
                else
                {
                    val = ZERO_MAG_DB;
                }
                signalMag[channel][i] = val;
            }

        }

        private void WeightAverageFilter()
        {

        }
        /// <summary>
        /// First-order exponential average with weight 1/average. With average 8, a previous value
        /// of 0 and a new value of 8 yield (0*7+8)/8 = 1, which is stored in average_mag for the
        /// next frame.
        /// </summary>
        private void MagAverageFilter(double[] data, int length)
        {
            for (int i = 0; i < data.Length && i < length; i++)
            {
                data[i] = (average_mag[i] * (average - 1) + data[i]) / average;
                average_mag[i] = data[i];
            }
        }
        /// <summary>
        /// Same recursion as MagAverageFilter, keeping its state in average_phase.
        /// </summary>
        private void PhaseAverageFilter(double[] data, int length)
        {
            for (int i = 0; i < data.Length && i < length; i++)
            {
                data[i] = (average_phase[i]*(average-1) + data[i])/average;
                average_phase[i] = data[i];
            }
        }
        /// <summary>
        /// Smooths bins 1..length-1 only: they are shifted to index 0 of temp_mag, smoothed, and
        /// written back from index 1, so data[0] is unchanged. length-1 must be at least 7 for
        /// LinearSmooth7's end formulas.
        /// </summary>
        private void MagSmoothFilter(double[] data, int length)
        {
            Array.Copy(data, 1, temp_mag, 0, length - 1);

            LinearSmooth7(temp_mag, smooth_mag, length - 1);
            // 跳过index = 0已保证直流分量得幅频特性不受影响
            Array.Copy(smooth_mag, 0, data, 1, length - 1);
        }

        /// <summary>
        /// Seven-point smoothing: each interior point is the plain mean of i-3..i+3. The first and
        /// last three points use asymmetric weights whose sums (28, 14, 28) equal their divisors,
        /// so a constant input comes out unchanged. N must be at least 7.
        /// </summary>
        private static void LinearSmooth7(double[] in_data, double[] out_data, int N)
        {
           out_data[0] = ( 13 * in_data[0] + 10 * in_data[1] +  7 * in_data[2] +  4 * in_data[3] +  1 * in_data[4] -  2 * in_data[5] -  5 * in_data[6]) / 28.0;
           out_data[1] = (  5 * in_data[0] +  4 * in_data[1] +  3 * in_data[2] +  2 * in_data[3] +  1 * in_data[4] -  0 * in_data[5] -  1 * in_data[6]) / 14.0;
           out_data[2] = (  7 * in_data[0] +  6 * in_data[1] +  5 * in_data[2] +  4 * in_data[3] +  3 * in_data[4] +  2 * in_data[5] +  1 * in_data[6]) / 28.0;
 
            // Interior points
          for (int i = 3; i <= N-4; i++)
             out_data[i] = (  1 * in_data[i-3] +  1 * in_data[i-2] +  1 * in_data[i-1] +  1 * in_data[i  ] +  1 * in_data[i+1] +  1 * in_data[i+2] +  1 * in_data[i+3]) /  7.0;

            out_data[N-3] = (  7 * in_data[N-1] +  6 * in_data[N-2] +  5 * in_data[N-3] +  4 * in_data[N-4] +  3 * in_data[N-5] +  2 * in_data[N-6] +  1 * in_data[N-7]) / 28.0;
            out_data[N-2] = (  5 * in_data[N-1] +  4 * in_data[N-2] +  3 * in_data[N-3] +  2 * in_data[N-4] +  1 * in_data[N-5] -  0 * in_data[N-6] -  1 * in_data[N-7]) / 14.0;
            out_data[N-1] = ( 13 * in_data[N-1] + 10 * in_data[N-2] +  7 * in_data[N-3] +  4 * in_data[N-4] +  1 * in_data[N-5] -  2 * in_data[N-6] -  5 * in_data[N-7]) / 28.0;
        }
        
        /// <summary>
        /// Seven-point quadratic smoothing: the interior weights -2,3,6,7,6,3,-2 sum to 21, the
        /// divisor. The end rows also sum to their divisors (42, 14, 14), so constants are
        /// preserved. N must be at least 7.
        /// </summary>
        private static void QuadraticSmooth7(double[] in_data, double[] out_data, int N)
        {
            out_data[0] = ( 32 * in_data[0] + 15 * in_data[1] +  3 * in_data[2] -  4 * in_data[3] -  6 * in_data[4] -  3 * in_data[5] +  5 * in_data[6]) / 42.0;
            out_data[1] = (  5 * in_data[0] +  4 * in_data[1] +  3 * in_data[2] +  2 * in_data[3] +  1 * in_data[4] -  0 * in_data[5] -  1 * in_data[6]) / 14.0;
            out_data[2] = (  1 * in_data[0] +  3 * in_data[1] +  4 * in_data[2] +  4 * in_data[3] +  3 * in_data[4] +  1 * in_data[5] -  2 * in_data[6]) / 14.0;
 
            // Interior points
          for (int i = 3; i <= N-4; i++)
             out_data[i] = ( -2 * (in_data[i-3] + in_data[i+3]) +  3 * (in_data[i-2] + in_data[i+2]) +  6 * (in_data[i-1] + in_data[i+1]) +  7 * in_data[i]) / 21.0;

            out_data[N-3] = (  1 * in_data[N-1] +  3 * in_data[N-2] +  4 * in_data[N-3] +  4 * in_data[N-4] +  3 * in_data[N-5] +  1 * in_data[N-6] -  2 * in_data[N-7] ) / 14.0;
            out_data[N-2] = (  5 * in_data[N-1] +  4 * in_data[N-2] +  3 * in_data[N-3] +  2 * in_data[N-4] +  1 * in_data[N-5] -  0 * in_data[N-6] -  1 * in_data[N-7] ) / 14.0;
            out_data[N-1] = ( 32 * in_data[N-1] + 15 * in_data[N-2] +  3 * in_data[N-3] -  4 * in_data[N-4] -  6 * in_data[N-5] -  3 * in_data[N-6] +  5 * in_data[N-7] ) / 42.0;
        }

#endregion

#region data structure operation
        /// <summary>
        /// Takes fftLock only if it is free (WaitOne(0)); while Run holds it, the block is dropped
        /// and a message printed instead of waiting. Otherwise it copies fftSize samples from each
        /// of the two channels under the caller's dataLock, converting float to double. Each data
        /// row must hold at least fftSize samples.
        /// </summary>
        public void InputData(float[][] data, object dataLock)
        {
            if (fftLock.WaitOne(0))
            {
                lock (dataLock)
                {
                    if (data.Length == AUDIO_CHANNELS)
                    {
                        for (int i = 0; i < fftSize; ++i)
                        {
                            inputSignal[0][i] = data[0][i];
                            inputSignal[1][i] = data[1][i];
                        }
                    }
                    else
                    {
                        for (int i = 0; i < fftSize; ++i)
                        {
                        }
                    }
                }
                fftLock.ReleaseMutex();
                // fftLock is released first so that Run can take it.
                this.ExecuteOnce();
            }
            else
            {
                Console.WriteLine("wait mutex failed!");
            }
        }
        /// <summary>
        /// Event-handler form of InputData: expects the sender to be an AudioBuffer and passes on
        /// its toBeProcessedData and bufferLock.
        /// </summary>
        public void AudioDataHandler(object sender, EventArgs e)
        {
            AudioBuffer buffer = sender as AudioBuffer;
            InputData(buffer.toBeProcessedData, buffer.bufferLock);
        }
#endregion

        /// <summary>
        /// A mag of 0 returns negative infinity, as Math.Log10(0) does.
        /// </summary>
        private double Mag2dB(double mag)
        {
            return 20 * Math.Log10(mag);
        }
    }
}
