namespace renleTec
{
    public enum lmWorkMode
    {
        Manual,
        Auto
    }

    public enum lmWorkSelect
    {
        Sing,
        Disco
    }

    public enum lmUser
    {
        User = 0,
        Admin = 1
    }

    public enum lmMusicInputGain
    {
        Input0dB = 0,
        Input3dB = 1,
        Input6dB = 2
    }

    public enum lmMusicInputPort
    {
        Port1 = 0,
        Port2 = 1,
        Port3 = 2
    }

    /// <summary>
    /// How the left and right EQ of a stereo output are edited: together, or one channel.
    /// </summary>
    public enum lmEQControlMode
    {
        Linkage,
        LeftCh,
        RightCh
    }

    /// <summary>
    /// Limiter mode of an output.
    /// </summary>
    public enum lmMode
    {
        Fast,
        Slow
    }

    /// <summary>
    /// High/low-pass filter mode; the value is the position in the mode list, and from
    /// Variable12dB on the filter takes its Q from the Q list.
    /// </summary>
    public enum lmFMode
    {
        Butterworth12dB = 0,
        Butterworth24dB = 1,
        LinkwitzRiley24dB = 2,
        Variable12dB = 3
    }
}
