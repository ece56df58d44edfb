/*
 * Measures the sample delay between the left and right channels of buffered audio on a worker
 * thread. An AudioBuffer event reaches MeasDelayHandler, which stores the buffer and triggers one
 * run. Run resizes the FFTW arrays and plans if the buffer's FFT size changed. It cross-correlates
 * the two channels of each repeat through forward FFTs, a conjugate product and an inverse FFT,
 * and keeps the smallest peak index. That index goes into a Delay built with the current sampling
 * frequency, which is passed as the sender to the registered completion handlers.
 */
using System;
using System.Windows.Forms;

using FFTW;


namespace renbeRen.AudioAnalysis
{
    public class MeasDelay : ThreadBase
    {
        public const int AUDIO_CHANNELS = 2;
        private MeasDelayAudioDataBuffer dataBuffer = null;

        private fftw_complexarray fft_input = null;
        private fftw_complexarray fft_output = null;
        private fftw_plan fft_plan = null;
        private fftw_complexarray ifft_input = null;
        private fftw_complexarray ifft_output = null;
        private fftw_plan ifft_plan = null;

        /// <summary>
        /// Must match the length of the arrays and plans; Prepare reallocates both whenever the
        /// buffer reports a different size.
        /// </summary>
        private int fftSize = AudioParams.FFTSize_32K;

        private EventHandler MeasDelayCompleteHandler;

        #region 事件登记
        /// <summary>
        /// 注册从主线程到分析线程的事件
        /// </summary>
        /// <param name="handler"></param>
        public void RegisterMeasDelayCompleteHandler(EventHandler handler)
        {
            // Multicast combine: registering the same handler twice makes it run twice per result.
            this.MeasDelayCompleteHandler += handler;
        }
        #endregion

        public MeasDelay()
        {
            this.Init();
        }

        private void Init()
        {
            this.fft_input  = new fftw_complexarray( fftSize );
            this.fft_output = new fftw_complexarray( fftSize );
            // Plans are bound to these exact arrays, so XCorr writes fft_input and reads
            // fft_output rather than passing data to Execute.
            this.fft_plan   = fftw_plan.dft_1d( fftSize, fft_input, fft_output, fftw_direction.Forward, fftw_flags.Estimate );

            this.ifft_input  = new fftw_complexarray( fftSize );
            this.ifft_output = new fftw_complexarray( fftSize );
            this.ifft_plan   = fftw_plan.dft_1d( fftSize, ifft_input, ifft_output, fftw_direction.Backward, fftw_flags.Estimate );
        }

        protected override void Run()
        {
            // Nothing is measured until InputData has supplied a buffer.
            if (this.dataBuffer == null)
                return;

            // Must precede CalcDelay, because XCorr sizes its arrays and copies from the plans
            // using fftSize.
            Prepare();

            int delay = this.CalcDelay();
            Delay del = new Delay(AudioAnalysis.audioParam.samplingFreq);
            del.delay = delay;

            if (this.MeasDelayCompleteHandler != null)
            {
                this.MeasDelayCompleteHandler(del, EventArgs.Empty);
            }
        }

        // 在需要时准备
        private void Prepare()
        {
            if (dataBuffer.fftSize != fftSize)
            {
                fftSize = dataBuffer.fftSize;
                Init();
            }
        }

        private int CalcDelay()
        {
            // Starts at the largest possible index, so each peak can only lower it; with zero
            // repeats the result is fftSize - 1. The smallest peak across repeats wins, e.g. peaks
            // at 120, 118 and 125 give 118.
            int delayMin = fftSize - 1;
            for (int i = 0; i < dataBuffer.repeatTimes; i++)
            {
                float[] leftCh = dataBuffer.GetMonoData(i, AudioChannel.LeftCh);
                float[] rightCh = dataBuffer.GetMonoData(i, AudioChannel.RightCh);
                double[] xcorr = this.XCorr(leftCh, rightCh);

                int absMaxIndex = this.GetAbsMaxIndex(xcorr);

                if (absMaxIndex < delayMin)
                {
                    delayMin = absMaxIndex;
                }
            }
            return delayMin;
        }

        #region 找FFT最大值索引
        private int GetAbsMaxIndex(double[] data)
        {
            // Strict comparison keeps the earliest index on ties; an empty array throws on the
            // first read.
            int indexMax = 0;
            double maxVaue = Math.Abs(data[indexMax]);
            for (int i = indexMax + 1; i < data.Length; i++)
            {
                double val = Math.Abs(data[i]);
                if (val > maxVaue)
                {
                    indexMax = i;
                    maxVaue = val;
                }
            }
            return indexMax;
        }

        private int GetMaxIndex(double[] data)
        {
            int indexMax = 0;
            double maxVaue = data[indexMax];
            for (int i = indexMax + 1; i < data.Length; i++)
            {
                double val = data[i];
                if (val > maxVaue)
                {
                    indexMax = i;
                    maxVaue = val;
                }
            }
            return indexMax;
        }

        private int GetMinIndex(double[] data)
        {
            int indexMin = 0;
            double minValue = data[indexMin];
            for (int i = indexMin + 1; i < data.Length; i++)
            {
                double val = data[i];
                if (val < minValue)
                {
                    indexMin = i;
                    minValue = val;
                }
            }
            return indexMin;
        }
        #endregion

        #region 互相关算法
        private double[] XCorr(float[] x, float[] y)
        {
            Complex[] c1 = new Complex[fftSize];
            Complex[] c2 = new Complex[fftSize];
            Complex[] conj = new Complex[fftSize];

            //process
            Complex[] res = null;
            fft_input.SetData_Real( x );
            fft_plan.Execute();
            res = fft_output.GetData_Complex();
            Array.Copy( res, c1, fftSize );

            fft_input.SetData_Real( y );
            fft_plan.Execute();
            res = fft_output.GetData_Complex();
            Array.Copy( res, c2, fftSize );

            //求相关运作
            for (int i = 0; i < fftSize; i++)
            {
                double a = c1[i].Real;
                double b = c1[i].Imaginary;
                double c = c2[i].Real;
                double d = c2[i].Imaginary;

                // c1 times the conjugate of c2: (a+bi)(c-di) = (ac+bd) + (bc-ad)i, whose inverse
                // transform is the circular cross-correlation of x with y.
                conj[i].Real = a * c + b * d;
                conj[i].Imaginary = b * c - a * d;
            }

            //傅里叶逆变换
            ifft_input.SetData( conj );
            ifft_plan.Execute();

            // Only real parts are returned; an overall scale factor from the inverse transform
            // does not move the peak index that CalcDelay uses.
            return ifft_output.GetData_Real();
        }
        #endregion

        private void InputData(MeasDelayAudioDataBuffer delayBuffer)
        {
            this.dataBuffer = delayBuffer;
            // The buffer is stored before the run is triggered because Run reads dataBuffer.
            this.ExecuteOnce();
        }

        #region 输入音频
        public void MeasDelayHandler(object sender, EventArgs e)
        {
            // The sender is expected to be an AudioBuffer; for any other sender the as-cast yields
            // null.
            AudioBuffer buf = sender as AudioBuffer;
            this.InputData(buf.measDelayAudioDataBuffer);
        }
        #endregion
    }
}
