/*
 * Serializable records stored alongside reference traces. The base holds the acquisition settings
 * (rate, bit depth, FFT size, delay, window) and a comment. SpectrumInfo adds a channel and an
 * amplitude spectrum, and TransferInfo adds transfer magnitude and phase arrays.
 * UpdateFromAudioParam copies the settings, and isValid checks that each array has one entry per
 * bin up to half the FFT size. ToString builds a multi-line summary, with labels from the
 * lmResource singleton, only for valid data.
 */
using System;
using renleTec;
namespace renbeRen.AudioAnalysis
{
    [Serializable()]
    public class RefTraceInfoBase//参考曲线的数据必要信息
    {
        public int sample_freq = AudioParams.SamplingFrequency_48K;
        public int sample_accuracy = AudioParams.SamplingAccuracy_16Bit;
        public int fft_size = AudioParams.FFTSize_32K;
        public float delay_time;
        public WindowFunction window;
        public string comment = string.Empty;

        public void UpdateFromAudioParam(AudioParams param)
        {
            this.sample_freq = param.samplingFreq;
            this.sample_accuracy = param.samplingAccuracy;
            this.fft_size = param.fftSize;
            // For any input signal other than Normal, such as Sweep, the window is recorded as
            // Rectangle rather than the configured one; delay_time and comment are left untouched.
            this.window = (param.inputSignal == Signal.Normal ? param.windowFunction : WindowFunction.RectangleWindow);
        }

        public virtual void Reset()
        {
            this.comment = string.Empty;
        }

        public float fr
        {
            get
            {
                // Frequency resolution in Hz per bin: 48000 / 32768 is about 1.465 Hz.
                return (float)this.sample_freq / this.fft_size;
            }
        }

        public virtual bool isValid
        {
            get
            {
                // The base class holds no data arrays, so it reports invalid, and each derived
                // class supplies its own check.
                return false;
            }
        }

        public override string ToString()
        {
            // Labels are looked up by key in the resource dictionary, each value follows its label
            // directly, and every field goes on its own line.
            string str = resource._strDict["SampleFreq"] + sample_freq.ToString() + "Hz" +
                this.NewLine + this.resource._strDict["SampleAccuracy"] + this.sample_accuracy + " Bit";
            str = str + this.NewLine + this.resource._strDict["DelayTime"] + this.delay_time.ToString("0.00") +
                " ms";
            str = str + this.NewLine + this.resource._strDict["FFTSize"] + this.fft_size +
                this.NewLine + this.resource._strDict["WindowFunction"] + Utility.WindowFunctionToString(this.window);
            return str;
        }

        public lmResource resource
        {
            get { return lmResource.GetInstance(); }
        }

        public string NewLine
        {
            get
            {
                return Environment.NewLine;
            }
        }

    }//classRefTraceInfo

    [Serializable()]
    public class SpectrumInfo : RefTraceInfoBase//频谱信息
    {
        public AudioChannel chan;
        public double[] amp;

        public override bool isValid//幅度谱与频率点一一对应，所以可以直接用幅度谱两个包含的数字的个数来确定数据合法性
        {
            get
            {
                // For a 32768-point FFT the spectrum must hold exactly 16384 values, so an array
                // recorded under a different fft_size fails the check.
                return (this.amp != null) && (this.amp.Length == this.fft_size / 2);
            }
        }
        public override void Reset()
        {
            base.Reset();
            // Only the comment and the data are cleared; the acquisition settings keep their
            // values.
            this.amp = null;
        }

        public override string ToString()
        {
            if (this.isValid)
            {
                string str = base.ToString();
                // Any channel other than LeftCh is labelled as the right channel.
                str = str + this.NewLine + this.resource._strDict["Channel"] + (this.chan == AudioChannel.LeftCh ? this.resource._strDict["LeftCh"] : this.resource._strDict["RightCh"]);
                str = str + this.NewLine + this.resource._strDict["Comment"] + comment;
                return str;
            }
            else
            {
                return string.Empty;
            }
        }
    }//class SpectrumInfo

    [Serializable()]
    public class TransferInfo : RefTraceInfoBase//传递函数信息
    {
        public double[] transfer_mag;
        public double[] transfer_phase;

        public override bool isValid
        {
            get
            {
                // Both arrays must be present and each must hold fft_size / 2 values.
                return (this.transfer_mag != null) && (this.transfer_phase != null) &&
                    (this.transfer_mag.Length == this.fft_size / 2) && (this.transfer_phase.Length == this.fft_size / 2);
            }
        }

        public override void Reset()
        {
            base.Reset();
            this.transfer_mag = null;
            this.transfer_phase = null;
        }

        public override string ToString()
        {
            if (this.isValid)
            {
                string str = base.ToString();
                str = str + this.NewLine + this.resource._strDict["Comment"] + comment;
                return str;
            }
            else
            {
                return string.Empty;
            }
        }
    }//class TransferInfo
}//namespace renbeRen.AudioAnalysis
