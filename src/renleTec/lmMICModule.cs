/*
 * Both groups share the lmMICParam slot layout, so one set of properties serves either; a setter
 * stores into the set data holds and sends through the call for that group, and isPass and
 * ResetEQs in the base class follow the same switch.
 */
using P = lmComm.lmCommProtocol.lmMICParam;

namespace renleTec
{
    /// <summary>
    /// The microphone inputs: group A (module 1) and group B (module 3), each with a 15-band EQ,
    /// high-pass filter, feedback suppression and compressor. isGroupB picks the group the
    /// properties, EQs and ModuleIndex refer to.
    /// </summary>
    public class lmMICModule : lmModuleBase
    {
        public static readonly string[] MIC_FBEs = { "OFF", "1", "2", "3", "4", "5" };
        public static readonly string[] MIC_HPFFreqs = lmModuleData.FilterFreqs;

        public readonly lmModuleData groupA;
        /// <summary>
        /// Built here, unlike groupA, which is the set the base constructor received.
        /// </summary>
        public readonly lmModuleData groupB = new lmModuleData(lmModules.MICBIndex, 6, 15, 1);
        public int _currEQIndex;

        public lmMICModule()
            : base(new lmModuleData(lmModules.MICIndex, 6, 15, 1))
        {
            groupA = data;
        }

        public bool isGroupB
        {
            get { return data == groupB; }
            // Switching only repoints data; nothing is sent, and the other group keeps its stored
            // values until it is shown again.
            set { data = value ? groupB : groupA; }
        }

        private short Get(P p)
        {
            return data.values[(int)p];
        }

        private void Set(P p, short value)
        {
            data.values[(int)p] = value;
            // Decided per call, so changing isGroupB between two sets sends each to a different
            // group.
            if (isGroupB)
            {
                commSvc.UpdateMICBParam(p, value);
            }
            else
            {
                commSvc.UpdateMICParam(p, value);
            }
        }

        public int EQCount
        {
            get { return data.EQs.Length; }
        }

        public short fbe
        {
            get { return Get(P.fbe); }
            set { Set(P.fbe, value); }
        }

        public short hpf
        {
            get { return Get(P.hpf); }
            set { Set(P.hpf, value); }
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

        public short ratio
        {
            get { return Get(P.ratio); }
            set { Set(P.ratio, value); }
        }

        /// <summary>
        /// Resets and sends only the shown group's fifteen bands; its six values stay as they are.
        /// </summary>
        public void Reset()
        {
            ResetEQs();
        }
    }
}
