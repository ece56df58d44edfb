/*
 * Builds a table of fractional-octave bands covering 16 Hz to 20 kHz, spaced in base-10 steps of
 * 0.3/N decades around 1000 Hz. The constructor runs the virtual steps InitN, InitBands,
 * InitNominal and InitName in that order. That order lets a subclass set N before the bands are
 * computed and relabel bands only after they exist. These overrides run from the base constructor,
 * before any subclass constructor body, and lower_freq and upper_freq are taken from the outermost
 * band edges once the table is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace renbeRen.AudioAnalysis
{
    public class OctaveEntity
    {
        public const float Freq1K = 1000.0f;
        public const float FreqLowerLimit = 16f;
        public const float FreqUpperLimit = 20000f;

        public OctaveBand[] bands;
        //倍频程带
        public int N = 1;
        public string name = string.Empty;//倍频程名称

        //倍频程跨越频率范围
        public float upper_freq = OctaveEntity.Freq1K;
        public float lower_freq = OctaveEntity.Freq1K;

        public OctaveEntity()
        {
            this.Init();
        }

        public int bandCount
        {
            get
            {
                // Zero when no table has been built.
                if (bands != null)
                    return bands.Length;
                else
                    return 0;
            }
        }

        protected virtual void Init()
        {
            InitN();
            InitBands();
            InitNominal();
            InitName();
        }

        private void PrintTest()
        {
            for (int i = 0; i < bands.Length; ++i)
            {
                Console.WriteLine("{0} nominal freq = {1}, center freq = {2}, lower = {3}, upper = {4}",
                    i, bands[i].nominal, bands[i].middle, bands[i].lower, bands[i].upper);
            }
        }

        #region init interface
        protected virtual void InitN()
        { }
        protected virtual void InitBands()
        {
            List<OctaveBand> bandList = new List<OctaveBand>();
            // Odd N centres a band on 1000 Hz. The (int) casts truncate toward zero, so for N = 3
            // the start is (int)(-17.96) - 1 = -18 and the end is (int)(13.01) = 13.
            int start_index = (int)(Math.Log10(FreqLowerLimit / Freq1K) * 10.0 / 3.0 * N) - 1;
            int end_index = (int)(Math.Log10(FreqUpperLimit / Freq1K) * 10.0 / 3.0 * N);
            // Even N uses half steps so that a band edge, not a centre, falls on 1000 Hz; for N =
            // 6 the range is -36 to 26.
            if (N % 2 == 0)
            {
                start_index = (int)((Math.Log10(FreqLowerLimit / Freq1K) / 0.3 * 2 * N) - 1) / 2;
                end_index = (int)((Math.Log10(FreqUpperLimit / Freq1K) / 0.3 * 2 * N) - 1) / 2 + 1;
            }

            for (int i = start_index; i <= end_index; ++i)
            {
                double f = Freq1K * Math.Pow(10, 0.3 * i / N);
                if (N % 2 == 0)
                    f = Freq1K * Math.Pow(10, 0.3 * (2 * i + 1) / (2 * N));
                // Each edge sits half a band step from the centre, a factor of 10^(0.15/N), about
                // 1.122 for N = 3.
                double factor = Math.Pow(10, 3.0 / (10 * N * 2));

                float mid = (float)f;
                float low = (float)(f / factor);
                float up = (float)(f * factor);

                bandList.Add(new OctaveBand(mid, low, up));
            }
            this.bands = bandList.ToArray();
            // The overall range comes from the outer bands' edges, so it extends past 16 Hz and 20
            // kHz; for N = 3 it runs from about 14.1 Hz to 22.4 kHz.
            lower_freq = this.bands[0].lower;
            upper_freq = this.bands[this.bands.Length - 1].upper;
        }
        protected virtual void InitNominal()
        { }
        protected virtual void InitName()
        { }
        #endregion

    }//class OctaveEntity
}//renbeRen.AudioAnalysis
