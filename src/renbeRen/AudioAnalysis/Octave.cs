/*
 * Tracks the spectrum scale and builds its octave band table through OctaveFactory only on a
 * change to a non-Log scale; switching to Log leaves the old table in place.
 */
namespace renbeRen.AudioAnalysis
{
    public class Octave
    {
        public SpectrumScale _scale = SpectrumScale.Log;
        public OctaveEntity _entity = null;

        public void UpdateScale(SpectrumScale scale)
        {
            if (this._scale != scale)
            {
                this._scale = scale;
                if (this._scale != SpectrumScale.Log)
                {
                    this._entity = OctaveFactory.CreateOctave(this._scale);
                }
            }
        }
    }
}
