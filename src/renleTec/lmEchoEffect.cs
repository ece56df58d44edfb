/*
 * Gives the echo module's eleven parameters typed properties over one lmModuleData, each read or
 * written at the slot its lmEchoEffectParam value names. A getter only reads the stored short; a
 * setter stores it first and then sends that single parameter, so the data the backup files and
 * frames serialize already holds the new value.
 */
using P = lmComm.lmCommProtocol.lmEchoEffectParam;

namespace renleTec
{
    /// <summary>
    /// Module 4: the echo effect with its 5-band EQ and high/low-pass filters (list indexes).
    /// Phases are sent as 1/0.
    /// </summary>
    public class lmEchoEffect : lmModuleBase
    {
        public static readonly string[] EFFECT_HPFFreqs = lmModuleData.FilterFreqs;
        public static readonly string[] EFFECT_LPFFreqs = lmModuleData.FilterFreqs;

        public int currEQIndex;

        public lmEchoEffect()
            : base(new lmModuleData(lmModules.EchoIndex, 11, 5, 1))
        {
            // All other values start at 0, which puts the high-pass on the first filter-table
            // entry; this moves the low-pass to the last entry.
            data.values[(int)P.echoLPF] = lmModuleData.MaxFilterIndex;
        }

        private short Get(P p)
        {
            return data.values[(int)p];
        }

        /// <summary>
        /// Stores before sending; only this one parameter goes out, and the EQ bands are never sent
        /// from here.
        /// </summary>
        private void Set(P p, short value)
        {
            data.values[(int)p] = value;
            commSvc.UpdateEchoEffect(p, value);
        }

        public int BandCount
        {
            get { return data.EQs.Length; }
        }

        public int lpfIndexOffset
        {
            // With an offset of 0 a page adds nothing: low-pass list entry 7 is filter-table entry
            // 7.
            get { return lmModuleData.lpfIndexOffset; }
        }

        public short echoLevel
        {
            get { return Get(P.echoLevel); }
            set { Set(P.echoLevel, value); }
        }

        public bool echoLevelPhase
        {
            // Any nonzero stored value reads as true, such as a 2 restored by FromBytes.
            get { return Get(P.echoLevelPhase) != 0; }
            set { Set(P.echoLevelPhase, (short)(value ? 1 : 0)); }
        }

        public short directLevel
        {
            get { return Get(P.directLevel); }
            set { Set(P.directLevel, value); }
        }

        public bool directLevelPhase
        {
            get { return Get(P.directLevelPhase) != 0; }
            set { Set(P.directLevelPhase, (short)(value ? 1 : 0)); }
        }

        public short echoHPF
        {
            get { return Get(P.echoHPF); }
            set { Set(P.echoHPF, value); }
        }

        public short echoLPF
        {
            get { return Get(P.echoLPF); }
            set { Set(P.echoLPF, value); }
        }

        public short echoPreDelay
        {
            get { return Get(P.echoPreDelay); }
            set { Set(P.echoPreDelay, value); }
        }

        public short echoDelayTime
        {
            get { return Get(P.echoDelayTime); }
            set { Set(P.echoDelayTime, value); }
        }

        public short echoRepeat
        {
            get { return Get(P.echoRepeat); }
            set { Set(P.echoRepeat, value); }
        }

        public short echoRChPreDelay
        {
            get { return Get(P.echoRChPreDelay); }
            set { Set(P.echoRChPreDelay, value); }
        }

        public short echoRChDelayTime
        {
            get { return Get(P.echoRChDelayTime); }
            set { Set(P.echoRChDelayTime, value); }
        }
    }
}
