/*
 * Converts sample blocks to peak levels in dBFS, taking 1.0 as full scale, and SteroLevel turns
 * those readings into a held peak per stereo channel for a level meter. Silence maps to a floor
 * level derived from the smallest nonzero step of the bit depth, rather than to negative infinity.
 */
using System;

namespace renbeRen.AudioAnalysis
{
    public class SignalLevel
    {
        /// <summary>
        /// The 16-bit step equals 2^-15 and the 24-bit step 2^-23, giving floors of about -90.31 dB
        /// and -138.47 dB.
        /// </summary>
        static readonly float ZerosLevel_16Bit = 3.051758E-05f; //16Bit下最小非0正数
        static readonly float ZerosLevel_24Bit = 1.192093E-07f;

        public static readonly float MinLevel_16Bit = 20f * (float)Math.Log10(ZerosLevel_16Bit);
        public static readonly float MinLevel_24Bit = 20f * (float)Math.Log10(ZerosLevel_24Bit);

        public static float CalcdBFS16Bit(float[] data)
        {
            float max = GetPeakValue(data);

            // A zero peak returns the floor instead of taking log10(0). A nonzero peak below the
            // step still goes through the logarithm, so 1e-6 gives -120 dB, and a peak of 0.5
            // gives about -6.02 dB.
            if (max == 0)
                return MinLevel_16Bit;
            else return 20.0f * (float)Math.Log10(max);//full scale表示最大为0dBFS
        }

        public static float CalcdBFS24Bit(float[] data)
        {
            float max = GetPeakValue(data);
            if (max == 0)
                return MinLevel_24Bit;
            else return 20.0f * (float)Math.Log10(max);//full scale表示最大为0dBFS
        }

        private static float GetPeakValue(float[] data)
        {
            // Starts from the first sample, so an empty array throws.
            float max = Math.Abs(data[0]);
            for (int i = 1; i < data.Length; ++i)
            {
                float val = Math.Abs(data[i]);
                if (max < val)
                    max = val;
            }
            return max;
        }
    }//class SignalLevel
}//renbeRen.AudioAnalysis

namespace renbeRen.AudioAnalysis
{
    public class SteroLevel
    {
        //初始化左右通道峰值为绝对0的波形对应的比特值
        public float leftCh = SignalLevel.MinLevel_16Bit;
        public float rightCh = SignalLevel.MinLevel_16Bit;

        private int leftPeakCount = 0;
        private int rightPeakCount = 0;
        /// <summary>
        /// Static, so one hold length applies to every meter.
        /// </summary>
        public static int PeakValueHoldOn = 6;

        public SteroLevel()
        {

        }

        /// <summary>
        /// Clears the held levels but not the hold counters.
        /// </summary>
        public void Reset()
        {
            this.leftCh = SignalLevel.MinLevel_16Bit;
            this.rightCh = SignalLevel.MinLevel_16Bit;
        }
        public void UpdateLevel(float[] left, float[] right)//左右声道的峰值
        {
            // Measured against the 16-bit floor whatever the capture depth.
            float leftVal = SignalLevel.CalcdBFS16Bit(left);
            float rightVal = SignalLevel.CalcdBFS16Bit(right);

            // A reading at or above the held peak replaces it and restarts the hold, while lower
            // readings are counted. Because the counter must exceed PeakValueHoldOn + 1 = 7, the
            // eighth consecutive lower reading replaces the held value.
            if (leftCh <= leftVal)
            {
                leftCh = leftVal;
                this.leftPeakCount = 0;
            }
            else
            {
                this.leftPeakCount++;
                if (this.leftPeakCount > SteroLevel.PeakValueHoldOn + 1)
                {
                    leftCh = leftVal;
                    this.leftPeakCount = 0;
                }
            }

            if (rightCh <= rightVal)
            {
                rightCh = rightVal;
                this.rightPeakCount = 0;
            }
            else
            {
                this.rightPeakCount++;
                if (this.rightPeakCount > SteroLevel.PeakValueHoldOn + 1)
                {
                    rightCh = rightVal;
                    this.rightPeakCount = 0;
                }
            }
        }

    }//class SteroLevel
}//renbeRen.AudioAnalysis
