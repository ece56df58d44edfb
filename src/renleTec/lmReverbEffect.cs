/*
 * Keeps the reverb module's parameter values in the base class's data.values array, indexed by
 * lmReverbEffectParam, and mirrors each change to the device. Every property reads its slot
 * through Get and writes through Set, which stores the value locally and then passes the same
 * parameter and value to commSvc.UpdateReverbEffect. Phase flags are kept as shorts holding 0 or
 * 1.
 */
using P = lmComm.lmCommProtocol.lmReverbEffectParam;

namespace renleTec
{
    /// <summary>
    /// Module 5: the reverb effect (no EQ). The filters are indexes into the echo effect's lists.
    /// </summary>
    public class lmReverbEffect : lmModuleBase
    {
        public lmReverbEffect()
            : base(new lmModuleData(lmModules.ReverbIndex, 14, 0, 1))
        {
            // The two LPF slots are written directly rather than through the reverbMicLPF and
            // reverbMusicLPF setters, so construction sends nothing to the device; only later
            // property sets do.
            data.values[(int)P.reverbMicLPF] = lmModuleData.MaxFilterIndex;
            data.values[(int)P.reverbMusicLPF] = lmModuleData.MaxFilterIndex;
        }

        private short Get(P p)
        {
            return data.values[(int)p];
        }

        /// <summary>
        /// The local value is stored before the device call, so Get already returns the new value
        /// if UpdateReverbEffect throws. A set is sent every time, even when the value is
        /// unchanged.
        /// </summary>
        private void Set(P p, short value)
        {
            data.values[(int)p] = value;
            commSvc.UpdateReverbEffect(p, value);
        }

        public short reverbMicLevel
        {
            get { return Get(P.reverbMicLevel); }
            set { Set(P.reverbMicLevel, value); }
        }

        public bool reverbMicLevelPhase
        {
            // Any nonzero stored value reads as true: a 2 loaded into this slot gives true here,
            // and it becomes 1 only when this property is next set.
            get { return Get(P.reverbMicLevelPhase) != 0; }
            set { Set(P.reverbMicLevelPhase, (short)(value ? 1 : 0)); }
        }

        public short directMicLevel
        {
            get { return Get(P.directMicLevel); }
            set { Set(P.directMicLevel, value); }
        }

        public bool directMicLevelPhase
        {
            get { return Get(P.directMicLevelPhase) != 0; }
            set { Set(P.directMicLevelPhase, (short)(value ? 1 : 0)); }
        }

        public short reverbMusicLevel
        {
            get { return Get(P.reverbMusicLevel); }
            set { Set(P.reverbMusicLevel, value); }
        }

        public bool reverbMusicLevelPhase
        {
            get { return Get(P.reverbMusicLevelPhase) != 0; }
            set { Set(P.reverbMusicLevelPhase, (short)(value ? 1 : 0)); }
        }

        public short reverbMicHPF
        {
            get { return Get(P.reverbMicHPF); }
            set { Set(P.reverbMicHPF, value); }
        }

        public short reverbMicLPF
        {
            get { return Get(P.reverbMicLPF); }
            set { Set(P.reverbMicLPF, value); }
        }

        public short reverbMusicHPF
        {
            get { return Get(P.reverbMusicHPF); }
            set { Set(P.reverbMusicHPF, value); }
        }

        public short reverbMusicLPF
        {
            get { return Get(P.reverbMusicLPF); }
            set { Set(P.reverbMusicLPF, value); }
        }

        public short reverbPreDelay
        {
            get { return Get(P.reverbPreDelay); }
            set { Set(P.reverbPreDelay, value); }
        }

        public short reverbTime
        {
            get { return Get(P.reverbTime); }
            set { Set(P.reverbTime, value); }
        }

        public short reverbBassDamp
        {
            get { return Get(P.reverbBassDamp); }
            set { Set(P.reverbBassDamp, value); }
        }

        public short reverbTrebleDamp
        {
            get { return Get(P.reverbTrebleDamp); }
            set { Set(P.reverbTrebleDamp, value); }
        }
    }
}
