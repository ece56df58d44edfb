/*
 * Holds a measured delay in samples together with its sample rate, and derives from them the delay
 * in milliseconds and the matching sound path length in metres at a fixed 20 degrees.
 */
namespace renbeRen.AudioAnalysis
{
    public class Delay
    {
        public Delay() { }
        public Delay(int fs)
        {
            this._fs = fs;
        }

        /// <summary>
        /// 更新采样率
        /// </summary>
        /// <param name="fs"></param>
        public void UpdateFs(int fs)
        {
            // Only 48000 and 96000 are accepted, and other rates are ignored. On a change the
            // sample count is rescaled to keep the same time, so 480 samples at 48000 become 960
            // at 96000; integer division truncates any remainder.
            switch (fs)
            {
                case AudioParams.SamplingFrequency_48K:
                case AudioParams.SamplingFrequency_96K:
                    if (fs != this._fs)
                    {
                        this._latency = this._latency * fs / this._fs;
                        this._fs = fs;
                    }
                    break;
            }
        }

        public int delay
        {
            get { return this._latency; }
            set { _latency = value; }
        }
        public int fs
        {
            get { return this._fs; }
        }
        public float time
        {
            get
            {
                // Milliseconds from samples: 480 samples at 48000 Hz give 10 ms.
                return 1f / _fs * Kilo * _latency;
            }
        }

        /// <summary>
        /// 声速，与环境温度相关
        /// </summary>
        private static float temperature = 20;
        public float speedOfSound
        {
            get
            {
                // With temperature fixed at 20 this gives 343.65 m/s.
                return 331.45f + 0.61f * temperature;
            }
        }
        /// <summary>
        /// 声音传输距离
        /// </summary>
        public float distance
        {
            get
            {
                // time is in milliseconds, so it is divided by 1000; 10 ms gives about 3.44 m.
                return this.speedOfSound * this.time / Kilo;
            }
        }

        public override string ToString()
        {
            return string.Format("{0:0.00}ms   ({1:0.00}m)", this.time, this.distance);
        }

        private const int Kilo = 1000;
        private int _latency;
        private int _fs = AudioParams.SamplingFrequency_48K;//Hz
    }//Delay
}//renbeRen.AudioAnalysis
