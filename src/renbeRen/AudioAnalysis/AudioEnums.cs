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
}
