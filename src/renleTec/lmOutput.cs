/*
 * Models the output modules as a flat short array in data.values. Each property reads its slot,
 * and each setter stores the value and then sends it through commSvc, tagged with the module
 * index. lmOutputBase holds the settings all outputs share and seeds the low-pass frequency and
 * both Q values in its constructor. lmOutput adds stereo mute and delay, and splits the EQ bands
 * into a left and a right array, choosing one by cm. lmAUX adds mono mute and delay. Each subclass
 * has its own Set overload for its own parameter enum, sent through a separate commSvc call.
 */
using System;
using System.Globalization;
using lmComm;
using P = lmComm.lmCommProtocol.lmOutputBaseParam;

namespace renleTec
{
    /// <summary>
    /// What main, rear and AUX outputs share: input levels and phases, limiter, high/low-pass
    /// filters and a 7-band EQ per channel. Phases go as 1/0, modes as their value.
    /// </summary>
    public class lmOutputBase : lmModuleBase
    {
        public static readonly string[] OUTPUT_HPFFreqs = lmModuleData.FilterFreqs;
        public static readonly string[] OUTPUT_LPFFreqs = lmModuleData.FilterFreqs;
        /// <summary>
        /// Filter Q for the Variable12dB mode: 0.4..2.0 in steps of 0.1.
        /// </summary>
        public static readonly string[] OUTPUT_FQs = QTexts();
        /// <summary>
        /// Index into OUTPUT_FQs: (3 + 4) / 10 gives the 0.7 entry.
        /// </summary>
        private const short DefaultQIndex = 3;          // 0.7

        protected lmOutputBase(int moduleIndex, int valueCount, int channels)
            : base(new lmModuleData(moduleIndex, valueCount, 7, channels))
        {
            // Written straight into values rather than through Set, so building a module sends
            // nothing to the device. The low-pass frequency starts at the highest filter index and
            // both filters start at Q 0.7.
            data.values[(int)P.lpfFreq] = lmModuleData.MaxFilterIndex;
            data.values[(int)P.hpfQ] = DefaultQIndex;
            data.values[(int)P.lpfQ] = DefaultQIndex;
        }

        private static string[] QTexts()
        {
            string[] texts = new string[17];
            for (int i = 0; i < texts.Length; i++)
            {
                // Entry i is (i + 4) / 10, so i = 0 gives 0.4 and i = 16 gives 2.0.
                // InvariantCulture keeps the decimal separator a dot in every locale.
                texts[i] = ((i + 4) / 10.0).ToString("0.0", CultureInfo.InvariantCulture);
            }
            return texts;
        }

        private short Get(P p)
        {
            return data.values[(int)p];
        }

        private void Set(P p, short value)
        {
            data.values[(int)p] = value;
            commSvc.UpdateOutputBase((short)ModuleIndex, p, value);
        }

        public int BandCount
        {
            get { return 7; }
        }

        public int lpfIndexOffset
        {
            get { return lmModuleData.lpfIndexOffset; }
        }

        /// <summary>
        /// The levels follow the music module's automatic mode.
        /// </summary>
        public bool isAutoMode
        {
            // Reads the shared lmModules instance, so the result changes whenever the music
            // module's work mode is changed.
            get { return lmModules.GetInstance().music.isAuto; }
        }

        public short musicLevel
        {
            get { return Get(P.musicLevel); }
            set { Set(P.musicLevel, value); }
        }

        public short micLevel
        {
            get { return Get(P.micLevel); }
            set { Set(P.micLevel, value); }
        }

        public short echoLevel
        {
            get { return Get(P.echoLevel); }
            set { Set(P.echoLevel, value); }
        }

        public short reverbLevel
        {
            get { return Get(P.reverbLevel); }
            set { Set(P.reverbLevel, value); }
        }

        public bool musicLevelPhase
        {
            // Phases are stored as 1 or 0, but the getter treats any nonzero value as true.
            get { return Get(P.musicLevelPhase) != 0; }
            set { Set(P.musicLevelPhase, (short)(value ? 1 : 0)); }
        }

        public bool micLevelPhase
        {
            get { return Get(P.micLevelPhase) != 0; }
            set { Set(P.micLevelPhase, (short)(value ? 1 : 0)); }
        }

        public bool echoLevelPhase
        {
            get { return Get(P.echoLevelPhase) != 0; }
            set { Set(P.echoLevelPhase, (short)(value ? 1 : 0)); }
        }

        public bool reverbLevelPhase
        {
            get { return Get(P.reverbLevelPhase) != 0; }
            set { Set(P.reverbLevelPhase, (short)(value ? 1 : 0)); }
        }

        public short al
        {
            get { return Get(P.al); }
            set { Set(P.al, value); }
        }

        public short at
        {
            get { return Get(P.at); }
            set { Set(P.at, value); }
        }

        public short rt
        {
            get { return Get(P.rt); }
            set { Set(P.rt, value); }
        }

        public short lr
        {
            get { return Get(P.lr); }
            set { Set(P.lr, value); }
        }

        public lmMode lm
        {
            get { return (lmMode)Get(P.lm); }
            set { Set(P.lm, (short)value); }
        }

        public short hpfFreq
        {
            get { return Get(P.hpfFreq); }
            set { Set(P.hpfFreq, value); }
        }

        public short hpfQ
        {
            get { return Get(P.hpfQ); }
            set { Set(P.hpfQ, value); }
        }

        public lmFMode hpfType
        {
            get { return (lmFMode)Get(P.hpfType); }
            set { Set(P.hpfType, (short)value); }
        }

        public short lpfFreq
        {
            get { return Get(P.lpfFreq); }
            set { Set(P.lpfFreq, value); }
        }

        public short lpfQ
        {
            get { return Get(P.lpfQ); }
            set { Set(P.lpfQ, value); }
        }

        public lmFMode lpfType
        {
            get { return (lmFMode)Get(P.lpfType); }
            set { Set(P.lpfType, (short)value); }
        }
    }

    /// <summary>
    /// Main output (6) and rear output (9): stereo, a 7-band EQ per channel. cm picks the
    /// channel the page edits; in Linkage the page edits the left one and the right follows.
    /// </summary>
    public class lmOutput : lmOutputBase
    {
        public int currEQIndex;
        private readonly lmEQ.lmEQ[] left = new lmEQ.lmEQ[7];
        private readonly lmEQ.lmEQ[] right = new lmEQ.lmEQ[7];

        public lmOutput(int moduleIndex)
            : base(moduleIndex, 24, 2)
        {
            // left takes data.EQs entries 0 to 6 and right takes entries 7 to 13. data.EQs must
            // therefore hold at least 14 entries for the two channels of 7 bands.
            Array.Copy(data.EQs, 0, left, 0, 7);
            Array.Copy(data.EQs, 7, right, 0, 7);
        }

        private void Set(lmCommProtocol.lmOutputParam p, short value)
        {
            data.values[(int)p] = value;
            commSvc.UpdateOutput((short)ModuleIndex, p, value);
        }

        public override lmEQ.lmEQ[] EQs
        {
            // Only RightCh selects the right array. LeftCh, Linkage and any other value give the
            // left one, which is why Linkage edits land on the left channel.
            get { return cm == lmEQControlMode.RightCh ? right : left; }
        }

        /// <summary>
        /// Called after the page sent an edited band: in Linkage the right channel takes it too.
        /// </summary>
        public void UpdateEQ(lmEQ.lmEQ eq)
        {
            // Outside Linkage nothing happens here. In Linkage, the right band at the same index
            // (0 to 6) copies the edited band and is then sent to the device separately.
            if (cm == lmEQControlMode.Linkage)
            {
                right[eq.index].CopyFrom(eq);
                commSvc.UpdateModuleEQ(ModuleIndex, right[eq.index]);
            }
        }

        public bool leftChMute
        {
            get { return data.values[(int)lmCommProtocol.lmOutputParam.leftChMute] != 0; }
            set { Set(lmCommProtocol.lmOutputParam.leftChMute, (short)(value ? 1 : 0)); }
        }

        public bool rightChMute
        {
            get { return data.values[(int)lmCommProtocol.lmOutputParam.rightChMute] != 0; }
            set { Set(lmCommProtocol.lmOutputParam.rightChMute, (short)(value ? 1 : 0)); }
        }

        public short leftChDelay
        {
            get { return data.values[(int)lmCommProtocol.lmOutputParam.leftChDelay]; }
            set { Set(lmCommProtocol.lmOutputParam.leftChDelay, value); }
        }

        public short rightChDelay
        {
            get { return data.values[(int)lmCommProtocol.lmOutputParam.rightChDelay]; }
            set { Set(lmCommProtocol.lmOutputParam.rightChDelay, value); }
        }

        public lmEQControlMode cm
        {
            get { return (lmEQControlMode)data.values[(int)lmCommProtocol.lmOutputParam.cm]; }
            // A new cm changes which array EQs returns from the next read on. A caller still
            // holding the earlier array keeps editing that channel.
            set { Set(lmCommProtocol.lmOutputParam.cm, (short)value); }
        }
    }

    /// <summary>
    /// AUX outputs 1 (7) and 2 (8): mono.
    /// </summary>
    public class lmAUX : lmOutputBase
    {
        public int _currEQIndex;

        /// <summary>
        /// Uses 21 values, against the stereo output's 24. Mute and delay each take a single slot
        /// here instead of one per channel.
        /// </summary>
        public lmAUX(int moduleIndex)
            : base(moduleIndex, 21, 1)
        {
        }

        private void Set(lmCommProtocol.lmAUXParam p, short value)
        {
            data.values[(int)p] = value;
            commSvc.UpdateAUX((short)ModuleIndex, p, value);
        }

        public bool mute
        {
            get { return data.values[(int)lmCommProtocol.lmAUXParam.mute] != 0; }
            set { Set(lmCommProtocol.lmAUXParam.mute, (short)(value ? 1 : 0)); }
        }

        public short delay
        {
            get { return data.values[(int)lmCommProtocol.lmAUXParam.delay]; }
            set { Set(lmCommProtocol.lmAUXParam.delay, value); }
        }
    }
}
