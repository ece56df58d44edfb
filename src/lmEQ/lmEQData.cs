using System;

namespace lmEQ
{
    /// <summary>
    /// Sizes of the EQ tables: frequency 19.7 Hz..22 kHz in 240 log steps, gain -24..+12 dB in
    /// 0.5 dB steps, Q 0.4..128 in 100 log steps, shelf slope 0.4..1.0 in 0.05 steps.
    /// </summary>
    public static class lmEQBaseData
    {
        public const int maxFreqIndex = 240;
        public const int maxGainIndex = 72;
        public const int maxQValueIndex = 100;
        public const int maxSValueIndex = 12;

        public const short zeroGainIndex = 48;
        public const short defaultQValueIndex = 40;
        public const short defaultSValueIndex = 12;

        public const float minFreq = 19.7f;
        public const float maxFreq = 22000f;
        public const float minGain = -24f;
        public const float gainStep = 0.5f;
        public const float minQValue = 0.4f;
        public const float maxQValue = 128f;
        public const float minSValue = 0.4f;
        public const float SValueStep = 0.05f;

        /// <summary>
        /// Index of the table entry nearest to the frequency.
        /// </summary>
        public static short FreqToIndex(double freq)
        {
            double i = Math.Log(freq / minFreq) / Math.Log(maxFreq / minFreq) * maxFreqIndex;
            return (short)Math.Max(0, Math.Min(maxFreqIndex, Math.Round(i)));
        }
    }

    /// <summary>
    /// The index to value tables of the EQ.
    /// </summary>
    public class lmEQData : norviNo.Singleton<lmEQData>
    {
        public float[] freqs = new float[lmEQBaseData.maxFreqIndex + 1];
        public float[] gains = new float[lmEQBaseData.maxGainIndex + 1];
        public float[] QValues = new float[lmEQBaseData.maxQValueIndex + 1];
        public float[] SValues = new float[lmEQBaseData.maxSValueIndex + 1];

        public lmEQData()
        {
            for (int i = 0; i < freqs.Length; i++)
                freqs[i] = (float)Math.Round(lmEQBaseData.minFreq * Math.Pow(lmEQBaseData.maxFreq / lmEQBaseData.minFreq, (double)i / lmEQBaseData.maxFreqIndex), 1);
            for (int i = 0; i < gains.Length; i++)
                gains[i] = lmEQBaseData.minGain + i * lmEQBaseData.gainStep;
            for (int i = 0; i < QValues.Length; i++)
                QValues[i] = (float)Math.Round(lmEQBaseData.minQValue * Math.Pow(lmEQBaseData.maxQValue / lmEQBaseData.minQValue, (double)i / lmEQBaseData.maxQValueIndex), 2);
            for (int i = 0; i < SValues.Length; i++)
                SValues[i] = (float)Math.Round(lmEQBaseData.minSValue + i * lmEQBaseData.SValueStep, 2);
        }
    }
}
