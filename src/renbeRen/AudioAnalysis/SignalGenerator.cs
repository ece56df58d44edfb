/*
 * Builds 16-bit test signals. Pink noise is made by passing uniform white noise through three
 * one-pole low-pass stages; pink sweeps are decoded from embedded little-endian byte resources
 * chosen by FFT size. Both paths turn a dB level into a linear gain with CalcSignalScaleFromdB
 * before producing shorts. The noise filter state lives in static fields, so successive calls
 * continue the same filter rather than starting from rest.
 */
using System;
using renbeRen.Properties;
using norviNo;

namespace renbeRen.AudioAnalysis
{
    public class SignalGenerator
    {
        /// <summary>
        /// SS_Tools
        /// generate Pink noise
        /// a Paul Kellett filter implementation to produce an accurately -3db/octave
        /// 
        /// </summary>
        public const int PinkSignalLength = 262144;
        /// <summary>
        /// Full-scale factor for 16-bit samples, 2^15.
        /// </summary>
        const int MAX_16BITS = 32768;
        /// <summary>
        /// Filter states of the three one-pole stages; being static, they are shared by all calls
        /// and threads.
        /// </summary>
        private static float b0 = 0;
        private static float b1 = 0;
        private static float b2 = 0;
        private static float runningsum = 0;
        private static short base_level = -6;
        private static float[] weights = new float[] { 0.252f, 0.672f, 0.001f, 0.171f, 0.19f, 0.286f, 0.175f, 0.233f, 0.021f };
        private static float[] values = new float[9];
        /// <summary>
        /// White samples in [-1, 1) feed three one-pole stages. Their sum, plus a direct share of
        /// the white sample, is halved, scaled by 0.3 and clipped to ±0.999999.
        /// </summary>
        private static float[] GenPinkNoise(int size)
        {
            Random r = new Random();
            float[] data = new float[size];
            for (int i = 0; i < size; ++i)
            {
                float white = (float)r.NextDouble() * 2 - 1;
                b0 = (0.99765f * b0 + white * 0.0990460f);
                b1 = (0.96300f * b1 + white * 0.2965164f);
                b2 = (0.57000f * b2 + white * 1.0526913f);
                runningsum = (b0 + b1 + b2 + white * 0.1848f);
                runningsum *= 0.5f;

                float a = runningsum * 0.3f; // (roughly) compensate for gain
                // clip to -0.999999db~+0.999999db
                if (a >= 0.999999)
                {
                    a = 0.999999f;
                }else if (a < -0.999999)
                {
                    a = -0.999999f;
                }
                data[i] = a;
            }
            return data;
        }

        /// <summary>
        /// Returns null when size ≤ 0. Samples are multiplied by 32768 and truncated toward zero;
        /// the 0.999999 clip keeps the peak at 32767.97, which truncates to 32767. Example: level
        /// -6 gives a scale of about 0.501.
        /// </summary>
        public static short[] GenPinkNoiseSignal(int size,short level = 0)
        {
            if (size > 0)
            {
                float scale = CalcSignalScaleFromdB(level);
                float[] data = GenPinkNoise(size);
                for (int i = 0; i < data.Length; ++i)
                {
                    data[i] *= scale;
                }
                short[] output = new short[size];
                for (int i = 0; i < size; ++i)
                {
                    output[i] = (short)(data[i] * MAX_16BITS);
                }

                return output;
            }
            return null;
        }

        /// <summary>
        /// n &amp; -n keeps only the lowest set bit (12 gives 4), and that power of two taken mod
        /// 37 indexes Mod37BitPosition.
        /// </summary>
        public static uint TrailingZeros(uint n)
        {
            uint newN = (uint)(-(long)n & (long)n);
            return Mod37BitPosition[newN % 37];
        }

        static readonly uint[] Mod37BitPosition = 
        // map a bit value mod 37 to its position
        {
          32, 0, 1, 26, 2, 23, 27, 0, 3, 16, 24, 30, 28, 11, 0, 13, 4,
          7, 17, 0, 25, 22, 31, 15, 29, 10, 12, 6, 0, 21, 14, 9, 5,
          20, 8, 19, 18
        };

        /// <summary>
        /// Sizes the switch does not match keep the 32k resource. base_level -6 divides the gain by
        /// 10^(-6/20)≈0.501, so level 0 gives a scale of about 1.995, and values beyond the short
        /// range are clamped to -32768..32767.
        /// </summary>
        public static short[] GenPinkSweepSignal(FFTSize fft_size, short level)
        {
            float scale = CalcSignalScaleFromdB(level,base_level);
            byte[] data = Resources.pink_sweep_32k;

            switch (fft_size)
            {
                case FFTSize.FFTSize32K:
                    data = Resources.pink_sweep_32k;
                    break;
                case FFTSize.FFTSize16K:
                    data = Resources.pink_sweep_16k;
                    break;
                case FFTSize.FFTSize8K:
                    data = Resources.pink_sweep_8k;
                    break;
            }
            short[] sweepSignal = BinaryData2ShortData(data);
            for (int i = 0; i < sweepSignal.Length; ++i)
            {
                float val = sweepSignal[i] * scale;
                if (val >= 32767)
                    val = 32767;
                else if (val <= -32768)
                    val = -32768;

                sweepSignal[i] = (short)val;
            }
           
            return sweepSignal;
        }
        static void Print(short[] data)
        {
            short level = 0;
            for (int i = 0; i < data.Length;++i )
            {
                level += data[i];
            }
            Console.WriteLine("data sum = {0}",level);
        }
        /// <summary>
        /// Reads little-endian 16-bit pairs: the low byte is taken unsigned and the high byte
        /// sign-extended, then shifted. Bytes 0x34, 0x12 give 4660, and 0x00, 0xFF give -256; an
        /// odd trailing byte is ignored.
        /// </summary>
        private static short[] BinaryData2ShortData(byte[] data)
        {
            int len = data.Length / sizeof(short);
            short[] output = new short[len];
            for (int i = 0; i < len; ++i)
            {
                short s0 = data[i * 2];
                short s1 = (short)(((sbyte)data[i * 2 + 1]) << 8);
                output[i] = (short)(s0 + s1);
            }
            return output;
        }
        /// <summary>
        /// level goes through lmUtility.ConstrainValue with bounds -96 and 0, then becomes
        /// 10^(level/20), so -20 gives 0.1. A nonzero base_level divides the result by its own
        /// gain.
        /// </summary>
        public static float CalcSignalScaleFromdB(short level, short base_level = 0)
        {
            level = norviNo.lmUtility.ConstrainValue(level, -96, 0);
            float scale = (float)Math.Pow(10, level / 20f);
            if (base_level != 0)
            {
                scale /= (float)Math.Pow(10, base_level / 20f);
            }

            return scale;
        }

    }
}
