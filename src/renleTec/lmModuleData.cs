using System;
using System.Globalization;
using lmComm;
using lmEQ;

namespace renleTec
{
    /// <summary>
    /// What one device module holds: its values in the order of its lmCommProtocol parameter enum,
    /// the EQ pass flag and its EQ bands. These fields only store; the module classes send.
    /// ToBytes/FromBytes are the module's data in the device frames and the backup files: pass
    /// flag (1 byte), each value (2 bytes, big-endian), each band (5 bytes: frequency, gain, Q and
    /// slope indexes, type).
    /// </summary>
    public class lmModuleData
    {
        public const int EQByteCount = 5;
        /// <summary>
        /// Every filter list is the whole EQ frequency table, so a list index is a table index.
        /// </summary>
        public const int lpfIndexOffset = 0;
        public static readonly string[] FilterFreqs = FreqTexts();
        public static readonly short MaxFilterIndex = (short)(FilterFreqs.Length - 1);

        public readonly int moduleIndex;
        public readonly short[] values;
        public readonly lmEQ.lmEQ[] EQs;
        public bool isPass;
        private readonly int bandCount;

        /// <summary>
        /// sets: how many channels of bandCount bands (an output has a left and a right one).
        /// </summary>
        public lmModuleData(int moduleIndex, int valueCount, int bandCount, int sets)
        {
            this.moduleIndex = moduleIndex;
            this.values = new short[valueCount];
            this.bandCount = bandCount;
            this.EQs = new lmEQ.lmEQ[bandCount * sets];
            for (int i = 0; i < EQs.Length; i++)
            {
                EQs[i] = new lmEQ.lmEQ(i % bandCount, DefaultFreqIndex(i % bandCount));
            }
        }

        /// <summary>
        /// Default bands are flat and spread evenly over 40 Hz..16 kHz on the log axis.
        /// </summary>
        private short DefaultFreqIndex(int band)
        {
            return lmEQBaseData.FreqToIndex(40 * Math.Pow(400, (band + 0.5) / bandCount));
        }

        public void ResetEQs()
        {
            foreach (lmEQ.lmEQ eq in EQs)
            {
                eq.CopyFrom(new lmEQ.lmEQ(eq.index, DefaultFreqIndex(eq.index)));
            }
        }

        public byte[] ToBytes()
        {
            byte[] buf = new byte[1 + values.Length * 2 + EQs.Length * EQByteCount];
            buf[0] = (byte)(isPass ? 1 : 0);
            for (int i = 0; i < values.Length; i++)
            {
                lmCommProtocol.ShortBytes(values[i]).CopyTo(buf, 1 + i * 2);
            }
            for (int i = 0; i < EQs.Length; i++)
            {
                EQToBytes(EQs[i], buf, 1 + values.Length * 2 + i * EQByteCount);
            }
            return buf;
        }

        /// <summary>
        /// Fills the values and the existing bands in place; false, changing nothing, when the
        /// length is not this module's.
        /// </summary>
        public bool FromBytes(byte[] buf)
        {
            if (buf.Length != 1 + values.Length * 2 + EQs.Length * EQByteCount)
            {
                return false;
            }
            isPass = buf[0] != 0;
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = lmCommProtocol.ToShort(buf, 1 + i * 2);
            }
            for (int i = 0; i < EQs.Length; i++)
            {
                EQFromBytes(EQs[i], buf, 1 + values.Length * 2 + i * EQByteCount);
            }
            return true;
        }

        public static void EQToBytes(lmEQ.lmEQ eq, byte[] buf, int offset)
        {
            buf[offset] = (byte)eq.freqIndex;
            buf[offset + 1] = (byte)eq.gainIndex;
            buf[offset + 2] = (byte)eq.QIndex;
            buf[offset + 3] = (byte)eq.SIndex;
            buf[offset + 4] = (byte)eq.type;
        }

        public static void EQFromBytes(lmEQ.lmEQ eq, byte[] buf, int offset)
        {
            eq.freqIndex = buf[offset];
            eq.gainIndex = buf[offset + 1];
            eq.QIndex = buf[offset + 2];
            eq.SIndex = buf[offset + 3];
            eq.type = (lmEQType)buf[offset + 4];
        }

        private static string[] FreqTexts()
        {
            float[] freqs = lmEQData.GetInstance().freqs;
            string[] texts = new string[freqs.Length];
            for (int i = 0; i < freqs.Length; i++)
            {
                texts[i] = freqs[i] < 1000 ? freqs[i].ToString("0.#", CultureInfo.InvariantCulture) + "Hz"
                    : (freqs[i] / 1000).ToString("0.##", CultureInfo.InvariantCulture) + "kHz";
            }
            return texts;
        }
    }

    /// <summary>
    /// What the module classes share: the data set on show (the MIC module switches between two),
    /// the EQ pass flag and the EQ reset. Setters store the value, then send it.
    /// </summary>
    public abstract class lmModuleBase
    {
        public lmModuleData data;

        protected lmModuleBase(lmModuleData data)
        {
            this.data = data;
        }

        public int ModuleIndex
        {
            get { return data.moduleIndex; }
        }

        public virtual lmEQ.lmEQ[] EQs
        {
            get { return data.EQs; }
        }

        public bool isPass
        {
            get { return data.isPass; }
            set
            {
                data.isPass = value;
                commSvc.UpdateEQIsPass(ModuleIndex, value);
            }
        }

        /// <summary>
        /// Restores the default bands in place and sends them.
        /// </summary>
        public void ResetEQs()
        {
            data.ResetEQs();
            commSvc.UpdateModuleEQs(ModuleIndex, data.EQs);
        }

        protected static lmCommService commSvc
        {
            get { return lmCommService.GetInstance(); }
        }
    }

    /// <summary>
    /// A dynamic EQ on band index of a module, its values in lmDEQParam order. No page edits one.
    /// </summary>
    public class lmDEQ
    {
        public int index;
        public short[] values = new short[4];
    }
}
