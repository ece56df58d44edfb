/*
 * Maps a spectrum scale to its band-set subclass; Log and any unlisted value return null, and
 * Octave.UpdateScale only asks for non-Log scales.
 */
namespace renbeRen.AudioAnalysis
{
    public class OctaveFactory
    {
        public static OctaveEntity CreateOctave(SpectrumScale scale)
        {
            switch (scale)
            {
                case SpectrumScale.Octave: return new Octave1();
                case SpectrumScale.Octave3: return new Octave3();
                case SpectrumScale.Octave6: return new Octave6();
                case SpectrumScale.Octave12: return new Octave12();
                case SpectrumScale.Octave24: return new Octave24();
                default: return null;
            }
        }
    }//class OctaveFactory
}//renbeRen.AudioAnalysis
