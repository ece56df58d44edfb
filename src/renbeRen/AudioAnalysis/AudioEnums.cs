namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// What the analyser shows: the spectrum of the two channels, or the transfer function between them.
    /// </summary>
    public enum RTAMode
    {
        Spectrum = 0,
        Transfer = 1
    }

    /// <summary>
    /// 频谱刻度：Log为FFT谱线，其余为倍频程
    /// </summary>
    public enum SpectrumScale
    {
        Log = 0,
        Octave = 1,
        Octave3 = 2,
        Octave6 = 3,
        Octave12 = 4,
        Octave24 = 5
    }

    /// <summary>
    /// 频谱显示的声道
    /// </summary>
    public enum SpectrumMap
    {
        DoubleCh = 0,
        LeftCh = 1,
        RightCh = 2
    }

    /// <summary>
    /// 传递函数显示幅频/相频响应
    /// </summary>
    public enum FreqRespMap
    {
        AmpRespAndPhaseResp = 0,
        AmpResp = 1,
        PhaseResp = 2
    }

    public enum WindowFunction
    {
        HannWindow = 0,
        HammingWindow,
        RectangleWindow,
        GaussianWindow,
        BlackmanWindow,
        BlackmanHarrisWindow,
        FlatTopWindow = 6
    }

    /// <summary>
    /// 输入信号：普通信号或扫频信号（扫频用矩形窗）
    /// </summary>
    public enum Signal
    {
        Normal = 0,
        Sweep = 1
    }

    /// <summary>
    /// 信号发生器输出的信号
    /// </summary>
    public enum SignalType
    {
        PinkNoise = 0,
        PinkSweep = 1
    }

    /// <summary>
    /// 左声道为测量信号，右声道为参考信号
    /// </summary>
    public enum AudioChannel
    {
        LeftCh = 0,
        RightCh = 1
    }

    public enum RefTraceGroupNum
    {
        GroupA = 0,
        GroupB = 1,
        GroupC = 2,
        GroupD = 3,
        GroupE = 4
    }

    /// <summary>
    /// 延时测量各段数据的重叠，值为FFT长度的四分之几
    /// </summary>
    public enum MeasDelayOverlap
    {
        Overlap_0Percent = 0,
        Overlap_25Percent = 1,
        Overlap_50Percent = 2,
        Overlap_75Percent = 3
    }

    public enum SelectChannel
    {
        None = 0,
        LeftCh = 1,
        RightCh = 2
    }

    public enum BtnStatus
    {
        Normal,
        MouseOver,
        Pressed
    }
}
