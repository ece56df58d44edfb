/*
 * Holds the measurement and display settings for audio analysis: sample rate, bit depth, FFT
 * length, window, input and output signal type, display maps, spectrum scale and the transfer gain
 * offset. Each setting is stored once in a backing field and exposed through several views:
 * numeric properties, enum properties for the FFT code, and integer index properties for combo
 * boxes and radio buttons. All views of a setting share the same field, so changing one view
 * changes the others. A static lock shared by every instance guards the rate, bit depth, FFT size,
 * window, map and input-signal properties, and FFTSampleSize and the FFTSamplingAccuracy setter go
 * through those locked properties. The sr view, the FFTSamplingAccuracy getter, the index
 * properties and the remaining settings read or write their fields directly.
 */
using System;
using System.Linq;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// Bit-depth choice as the FFT code sees it. Inside AudioParams, an unqualified
    /// SamplingAccuracy_16Bit names the short constant 16, while
    /// SamplingAccuracy.SamplingAccuracy_16Bit names this enum member, whose value is 0.
    /// </summary>
    public enum SamplingAccuracy
    {
        SamplingAccuracy_16Bit = 0,
        SamplingAccuracy_24Bit
    };

    /// <summary>
    /// Members are declared largest first, so FFTSize32K has value 0, 16K has 1 and 8K has 2, the
    /// same order size_index uses for 32768, 16384 and 8192.
    /// </summary>
    public enum FFTSize
    {
        FFTSize32K,
        FFTSize16K,
        FFTSize8K
    };

    public class AudioParams
    {
        public AudioParams()
        {

        }


        /// <summary>
        /// Coarse class of the sample rate returned by sr; any rate other than 48000 or 96000
        /// becomes FsOther.
        /// </summary>
        public enum SamplingFrequence
        {
            Fs48K,
            Fs96K,
            FsOther
        };

        public const int AUDIO_CHANNELS = 2;
        public const string DEFAULT_DEVICE_DESCRIPTION = "";

        private const int FFT_SIZE_1K = 1024;

        /// <summary>
        /// Defaults are 48000 Hz, 16-bit and a 32768-point FFT; these initializers can name
        /// constants declared further down because constants are resolved at compile time.
        /// </summary>
        private int _samplingFreq = SamplingFrequency_48K;
        private short _samplingAccuracy = SamplingAccuracy_16Bit;
        private int _fftSize = FFTSize_32K;

        public const int MinSampleSize = 4800;

        public const int SamplingFrequency_48K = 48000;
        public const int SamplingFrequency_96K = 96000;

        public const short SamplingAccuracy_16Bit = 16;
        public const short SamplingAccuracy_24Bit = 24;

        /// <summary>
        /// These equal 2^15, 2^23 and 2^31; the 32-bit one is Int64 because 2147483648 is one more
        /// than int.MaxValue.
        /// </summary>
        public const int MAX_MAGNITUDE_16Bit = 32768;
        public const int MAX_MAGNITUDE_24Bit = 8388608;
        public const Int64 MAX_MAGNITUDE_32Bit = 2147483648;

        public const int FFTSize_32K = 32768;
        public const int FFTSize_16K = 16384;
        public const int FFTSize_8K = 8192;

        /// <summary>
        /// Limits applied by the transferMagOffset setter; the offset starts at 0 because its field
        /// has no initializer.
        /// </summary>
        public const float TransferMagOffsetMax = 36f;
        public const float TransferMagOffsetMin = -36f;

        /// <summary>
        /// Raises value to at least min, then lowers it to at most max. With limits -36 and 36, an
        /// input of 40 gives 36, -50 gives -36 and 12 stays 12. For an ordinary number, if min
        /// exceeds max the result is max.
        /// </summary>
        public static float ConstraintValue(float value, float min, float max)
        {
            return Math.Min(Math.Max(value, min), max);
        }

        /// <summary>
        /// Being static, one lock object serializes the locked properties across all AudioParams
        /// instances rather than per instance. Each lock spans only a single field read or write,
        /// so reading several settings in a row is not one atomic step.
        /// </summary>
        private static Object _paramLock = new Object();//用于多线程锁：GUI操作与FFT计算皆用此参数

        #region measurement params
        private Signal _inputSignal;
        private WindowFunction _windowFunction;
        private SpectrumMap _spectrumMap;
        private FreqRespMap _freqRespMap;
        private float _transferMagOffset;
        #endregion measurement params

        /// <summary>
        /// 频谱刻度模式
        /// </summary>
        private SpectrumScale _spectrumScale;

        #region 算法输出功能，发送信号的信号源类型
        /// <summary>
        /// Read and written both through output_signal_type and through output_signal_index.
        /// </summary>
        private SignalType _output_signal_type = SignalType.PinkNoise;
        #endregion

        #region public properties
        /// <summary>
        /// 传递函数增益偏移量=标校值-参考值
        /// </summary>
        public float transferMagOffset
        {
            get
            {
                return _transferMagOffset;
            }
            set
            {
                // Out-of-range offsets are clamped rather than rejected, so setting 50 stores 36
                // and setting -40 stores -36.
                _transferMagOffset = ConstraintValue(value, TransferMagOffsetMin, TransferMagOffsetMax);
            }
        }

        //Input Settings - audio IO
        public int samplingFreq
        {
            get
            {
                int val;
                // The value is copied into a local under the lock and returned after the lock is
                // released; the other locked getters follow the same pattern.
                lock (_paramLock)
                {
                    val = _samplingFreq;
                }

                return val;
            }
            set
            {
                lock (_paramLock)
                {
                    // Any integer is stored as given; only sf_index limits the rate to 48000 or
                    // 96000, and sr reports other rates as FsOther.
                    _samplingFreq = value;
                }
            }
        }

        public SamplingFrequence sr
        {
            get
            {
                // Reads the field without taking the lock; a rate such as 44100 falls through to
                // the default branch.
                switch (_samplingFreq)
                {
                    case SamplingFrequency_48K:
                        return SamplingFrequence.Fs48K;
                    case SamplingFrequency_96K:
                        return SamplingFrequence.Fs96K;
                    default:
                        return SamplingFrequence.FsOther;
                }
            }
        }

        public short samplingAccuracy
        {
            get
            {
                short val;
                lock (_paramLock)
                {
                    val = _samplingAccuracy;
                }
                return val;
            }
            set
            {
                lock (_paramLock)
                {
                    // Stores any short as given; the enum and index views decide how values other
                    // than 16 and 24 are reported.
                    _samplingAccuracy = value;
                }
            }
        }

        public SamplingAccuracy FFTSamplingAccuracy
        {
            get
            {
                // Only 16 maps to the 16-bit member; every other stored value, 24 included, is
                // reported as 24-bit.
                if (_samplingAccuracy == SamplingAccuracy_16Bit)
                {
                    return SamplingAccuracy.SamplingAccuracy_16Bit;
                }
                else
                {
                    return SamplingAccuracy.SamplingAccuracy_24Bit;
                }
            }
            set
            {
                if (value == SamplingAccuracy.SamplingAccuracy_16Bit)
                {
                    // Writes through the locked samplingAccuracy property, so the field only ever
                    // receives 16 or 24 from here.
                    samplingAccuracy = SamplingAccuracy_16Bit;
                }
                else
                {
                    samplingAccuracy = SamplingAccuracy_24Bit;
                }
            }
        }

        public FFTSize FFTSampleSize
        {
            get
            {
                // Reads through the locked fftSize property; a size outside the three constants,
                // such as 4096, is reported as FFTSize32K.
                switch (this.fftSize)
                {
                    case FFTSize_16K:
                        return FFTSize.FFTSize16K;
                    case FFTSize_8K:
                        return FFTSize.FFTSize8K;
                    case FFTSize_32K:
                        return FFTSize.FFTSize32K;
                    default:
                        return FFTSize.FFTSize32K;
                }
            }
            set
            {
                // An enum value outside the three members matches no branch and leaves the stored
                // size unchanged.
                switch (value)
                {
                    case FFTSize.FFTSize32K:
                        this.fftSize = FFTSize_32K;
                        break;
                    case FFTSize.FFTSize16K:
                        this.fftSize = FFTSize_16K;
                        break;
                    case FFTSize.FFTSize8K:
                        this.fftSize = FFTSize_8K;
                        break;
                }
            }
        }

        public int fftSize
        {
            get
            {
                int val;

                lock (_paramLock)
                {
                    val = _fftSize;
                }

                return val;
            }
            set
            {
                lock (_paramLock)
                {
                    // Any integer is stored; FFTSampleSize and size_index recognise only 32768,
                    // 16384 and 8192.
                    _fftSize = value;
                }
            }
        }

        public WindowFunction windowFunction
        {
            get
            {
                WindowFunction val;

                lock (_paramLock)
                {
                    val = _windowFunction;
                }

                return val;
            }
            set
            {
                lock (_paramLock)
                {
                    _windowFunction = value;
                }
            }
        }

        public SpectrumMap displayMap
        {
            get
            {
                SpectrumMap val;

                lock (_paramLock)
                {
                    val = _spectrumMap;
                }

                return val;
            }
            set
            {
                lock (_paramLock)
                {
                    _spectrumMap = value;
                }
            }
        }

        public FreqRespMap freqRespMap
        {
            get
            {
                FreqRespMap val;

                lock (_paramLock)
                {
                    val = _freqRespMap;
                }

                return val;
            }
            set
            {
                lock (_paramLock)
                {
                    _freqRespMap = value;
                }
            }
        }

        public Signal inputSignal
        {
            get
            {
                Signal val;

                lock (_paramLock)
                {
                    val = _inputSignal;
                }

                return val;
            }
            set
            {
                lock (_paramLock)
                {
                    _inputSignal = value;
                }
            }
        }

        private string _input_deviceDescription = DEFAULT_DEVICE_DESCRIPTION;
        private string _output_deviceDescription = DEFAULT_DEVICE_DESCRIPTION;
        /// <summary>
        /// The two device descriptions are plain fields with no lock.
        /// </summary>
        public string inputDeviceDescription
        {
            get
            {
                return _input_deviceDescription;
            }
            set
            {
                _input_deviceDescription = value;
            }
        }

        public string outputDeviceDescription
        {
            get
            {
                return _output_deviceDescription;
            }
            set
            {
                _output_deviceDescription = value;
            }
        }

        public SpectrumScale spectrumScale
        {
            get
            {
                return _spectrumScale;
            }
            set
            {
                _spectrumScale = value;
            }
        }

        #region index properties for combox and radio buttons
        /// <summary>
        /// Index 1 selects 96000 Hz, and every other index selects 48000 Hz. The getter returns 1
        /// only for 96000, so a stored rate such as 44100 reads back as 0.
        /// </summary>
        public int sf_index
        {
            get
            {
                if (_samplingFreq == SamplingFrequency_96K)
                    return 1;
                else
                    return 0;
            }
            set
            {
                if (value == 1)
                    _samplingFreq = SamplingFrequency_96K;
                else
                    _samplingFreq = SamplingFrequency_48K;
            }
        }

        /// <summary>
        /// Index 1 means 24-bit, and every other index means 16-bit; any stored depth other than 24
        /// reads back as 0.
        /// </summary>
        public int sa_index
        {
            get
            {
                if (_samplingAccuracy == SamplingAccuracy_24Bit)
                    return 1;
                else
                    return 0;
            }
            set
            {
                if (value == 1)
                    _samplingAccuracy = SamplingAccuracy_24Bit;
                else
                    _samplingAccuracy = SamplingAccuracy_16Bit;
            }
        }

        /// <summary>
        /// Index 0, 1 and 2 stand for 32768, 16384 and 8192 samples, the same order as the FFTSize
        /// enum. An unknown stored size reads as 0, and an index outside 0 to 2 leaves the size
        /// unchanged.
        /// </summary>
        public int size_index
        {
            get
            {
                switch (_fftSize)
                {
                    case FFTSize_16K:
                        return 1;
                    case FFTSize_8K:
                        return 2;
                    case FFTSize_32K:
                        return 0;
                    default:
                        return 0;
                }
            }
            set
            {
                switch (value)
                {
                    case 0:
                        _fftSize = FFTSize_32K;
                        break;
                    case 1:
                        _fftSize = FFTSize_16K;
                        break;
                    case 2:
                        _fftSize = FFTSize_8K;
                        break;
                }
            }
        }

        /// <summary>
        /// The getter returns the Signal value's underlying integer, so a round trip through this
        /// index relies on Signal.Normal and Signal.Sweep having the values 0 and 1. The setter
        /// maps any other index to Normal.
        /// </summary>
        public int input_index
        {
            get
            {
                return (int)_inputSignal;
            }
            set
            {
                switch (value)
                {
                    case 0:
                        _inputSignal = Signal.Normal;
                        break;
                    case 1:
                        _inputSignal = Signal.Sweep;
                        break;
                    default:
                        _inputSignal = Signal.Normal;
                        break;
                }
            }
        }

        /// <summary>
        /// Indices 0 to 6 select, in order, Hann, Hamming, Rectangle, Gaussian, Blackman,
        /// Blackman-Harris and FlatTop, and any other index falls back to Hann. The getter is a
        /// plain enum cast, so the index only round-trips if this order matches the enum's declared
        /// values.
        /// </summary>
        public int window_index
        {
            get
            {
                return (int)_windowFunction;
            }
            set
            {
                switch (value)
                {
                    case 0:
                        _windowFunction = WindowFunction.HannWindow;
                        break;
                    case 1:
                        _windowFunction = WindowFunction.HammingWindow;
                        break;
                    case 2:
                        _windowFunction = WindowFunction.RectangleWindow;
                        break;
                    case 3:
                        _windowFunction = WindowFunction.GaussianWindow;
                        break;
                    case 4:
                        _windowFunction = WindowFunction.BlackmanWindow;
                        break;
                    case 5:
                        _windowFunction = WindowFunction.BlackmanHarrisWindow;
                        break;
                    case 6:
                        _windowFunction = WindowFunction.FlatTopWindow;
                        break;
                    default:
                        _windowFunction = WindowFunction.HannWindow;
                        break;
                }
            }
        }

        /// <summary>
        /// Indices 0, 1 and 2 select both channels, left and right, and other indices fall back to
        /// both; the getter is again the plain enum cast.
        /// </summary>
        public int spectrumMap_index
        {
            get
            {
                return (int)_spectrumMap;
            }
            set
            {
                switch (value)
                {
                    case 0: _spectrumMap = SpectrumMap.DoubleCh; break;
                    case 1: _spectrumMap = SpectrumMap.LeftCh; break;
                    case 2: _spectrumMap = SpectrumMap.RightCh; break;
                    default: _spectrumMap = SpectrumMap.DoubleCh; break;
                }
            }
        }

        /// <summary>
        /// Index 0 shows amplitude and phase, 1 amplitude only and 2 phase only; other indices fall
        /// back to both.
        /// </summary>
        public int freqRespMap_index
        {
            get
            {
                return (int)_freqRespMap;
            }
            set
            {
                switch (value)
                {
                    case 0: _freqRespMap = FreqRespMap.AmpRespAndPhaseResp; break;
                    case 1: _freqRespMap = FreqRespMap.AmpResp; break;
                    case 2: _freqRespMap = FreqRespMap.PhaseResp; break;
                    default: _freqRespMap = FreqRespMap.AmpRespAndPhaseResp; break;
                }
            }
        }

        /// <summary>
        /// Indices 0 to 5 select Log and then the 1, 1/3, 1/6, 1/12 and 1/24 octave scales; unknown
        /// indices fall back to Log.
        /// </summary>
        public int scale_index
        {
            get
            {
                return (int)_spectrumScale;
            }
            set
            {
                switch (value)
                {
                    case 0: _spectrumScale = SpectrumScale.Log; break;
                    case 1: _spectrumScale = SpectrumScale.Octave; break;
                    case 2: _spectrumScale = SpectrumScale.Octave3; break;
                    case 3: _spectrumScale = SpectrumScale.Octave6; break;
                    case 4: _spectrumScale = SpectrumScale.Octave12; break;
                    case 5: _spectrumScale = SpectrumScale.Octave24; break;
                    default: _spectrumScale = SpectrumScale.Log; break;
                }
            }
        }

        /// <summary>
        /// Only 0 means pink noise; every other index, negative ones included, selects the pink
        /// sweep.
        /// </summary>
        public int output_signal_index
        {
            get
            {
                return (int)_output_signal_type;
            }
            set
            {
                if (value == 0)
                    _output_signal_type = SignalType.PinkNoise;
                else
                    _output_signal_type = SignalType.PinkSweep;
            }
        }

        /// <summary>
        /// Gives direct access to the same field as output_signal_index and accepts any SignalType
        /// value, not only the two the index setter produces.
        /// </summary>
        public SignalType output_signal_type
        {
            get
            {
                return _output_signal_type;
            }
            set
            {
                _output_signal_type = value;
            }
        }
        #endregion
        #endregion
    }//AudioParams
}//renbeRen.AudioAnalysis
