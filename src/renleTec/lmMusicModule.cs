/*
 * Keeps the music input's values in data.values. Get only reads a slot; Set stores the value and
 * then passes it to commSvc. The high-pass point on the EQ graph is rebuilt from hpfFreq each time
 * it is read.
 */
using P = lmComm.lmCommProtocol.lmMusicParam;

namespace renleTec
{
    /// <summary>
    /// Module 0: the music input's 9-band EQ and high-pass filter, and the global work mode and
    /// selection (the output and AUX pages set them here too).
    /// </summary>
    public class lmMusicModule : lmModuleBase
    {
        public static readonly string[] MUSIC_HPFFreqs = lmModuleData.FilterFreqs;

        public int currEQIndex;
        private readonly lmEQ.lmEQFilterPoint[] filterPoints = { new lmEQ.lmEQFilterPoint(lmEQ.lmFPointType.Highpass, 0) };

        public lmMusicModule()
            : base(new lmModuleData(lmModules.MusicIndex, 3, 9, 1))
        {
        }

        private short Get(P p)
        {
            return data.values[(int)p];
        }

        private void Set(P p, short value)
        {
            data.values[(int)p] = value;
            // The local copy is written before this call, so a getter already returns the new
            // value even if sending throws.
            commSvc.UpdateMusicParam(p, value);
        }

        public int EQCount
        {
            get { return data.EQs.Length; }
        }

        public short hpfFreq
        {
            get { return Get(P.hpfFreq); }
            set { Set(P.hpfFreq, value); }
        }

        /// <summary>
        /// [0] is the high-pass filter, at hpfFreq.
        /// </summary>
        public lmEQ.lmEQFilterPoint[] FilterPoints
        {
            get
            {
                // Refreshed from hpfFreq on every read so the point follows the current value. The
                // same one-element array is returned each time and shared by all callers.
                filterPoints[0].EQ.freqIndex = hpfFreq;
                return filterPoints;
            }
        }

        public lmWorkMode workMode
        {
            get { return (lmWorkMode)Get(P.workMode); }
            set { Set(P.workMode, (short)value); }
        }

        public lmWorkSelect workSelect
        {
            get { return (lmWorkSelect)Get(P.workSelect); }
            set { Set(P.workSelect, (short)value); }
        }

        public bool isAuto
        {
            get { return workMode == lmWorkMode.Auto; }
        }

        public void Reset()
        {
            // Resets only the EQ bands. The high-pass frequency, work mode and selection keep
            // their values.
            ResetEQs();
        }
    }
}
