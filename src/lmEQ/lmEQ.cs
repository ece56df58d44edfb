namespace lmEQ
{
    public enum lmEQType
    {
        Peaking,
        LowShelf,
        HighShelf
    }

    public enum EQValueType
    {
        Gain,
        Freq,
        QValue
    }

    public enum lmFPointType
    {
        Highpass,
        Lowpass
    }

    /// <summary>
    /// One EQ band: indexes into the frequency, gain, Q and slope tables of lmEQData.
    /// </summary>
    public class lmEQ
    {
        public int index;
        public short freqIndex;
        public short gainIndex;
        public short QIndex;
        public short SIndex;
        public lmEQType type;

        public lmEQ(int index, short freqIndex)
        {
            this.index = index;
            this.freqIndex = freqIndex;
            this.gainIndex = lmEQBaseData.zeroGainIndex;
            this.QIndex = lmEQBaseData.defaultQValueIndex;
            this.SIndex = lmEQBaseData.defaultSValueIndex;
            this.type = lmEQType.Peaking;
        }

        /// <summary>
        /// Q of a peaking band, slope of a shelf.
        /// </summary>
        public short currQValueIndex
        {
            get { return type == lmEQType.Peaking ? QIndex : SIndex; }
        }

        public float freq
        {
            get { return lmEQData.GetInstance().freqs[freqIndex]; }
        }

        public float gain
        {
            get { return lmEQData.GetInstance().gains[gainIndex]; }
        }

        public float QValue
        {
            get { return lmEQData.GetInstance().QValues[QIndex]; }
        }

        public float SValue
        {
            get { return lmEQData.GetInstance().SValues[SIndex]; }
        }

        public void CopyFrom(lmEQ eq)
        {
            freqIndex = eq.freqIndex;
            gainIndex = eq.gainIndex;
            QIndex = eq.QIndex;
            SIndex = eq.SIndex;
            type = eq.type;
        }
    }

    /// <summary>
    /// A high- or low-pass filter point; EQ.freqIndex is an index of the frequency table.
    /// </summary>
    public class lmEQFilterPoint
    {
        public lmEQ EQ;
        public lmFPointType fType;

        public lmEQFilterPoint(lmFPointType fType, short freqIndex)
        {
            this.fType = fType;
            this.EQ = new lmEQ(0, freqIndex);
        }
    }
}
