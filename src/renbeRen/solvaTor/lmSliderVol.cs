namespace renbeRen.solvaTor
{
    /// <summary>
    /// The start and limit volume sliders of lmVolMgt: the same control as the live volume slider,
    /// under the name its Designer uses.
    /// </summary>
    public class lmSliderVol : lmSliderSysVolume
    {
    }
}
