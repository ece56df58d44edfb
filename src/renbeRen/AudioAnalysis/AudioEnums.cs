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
    /// Scale of the spectrum: Log plots the FFT lines, the others octave bands.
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
    /// Channels the spectrum shows.
    /// </summary>
    public enum SpectrumMap
    {
        DoubleCh = 0,
        LeftCh = 1,
        RightCh = 2
    }

    /// <summary>
    /// What the transfer function shows: magnitude and/or phase response.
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
    /// The measured signal: a normal one, or the generator's sweep (analysed with a rectangular window).
    /// </summary>
    public enum Signal
    {
        Normal = 0,
        Sweep = 1
    }

    /// <summary>
    /// What the signal generator plays.
    /// </summary>
    public enum SignalType
    {
        PinkNoise = 0,
        PinkSweep = 1
    }

    /// <summary>
    /// Left is the measurement, right the reference; the value is the interleave offset and array index.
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
    /// Overlap of the delay measurement's windows, in quarters of the FFT size.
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
