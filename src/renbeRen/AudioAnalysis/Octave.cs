namespace renbeRen.AudioAnalysis
{
    public class Octave
    {
        public SpectrumScale _scale = SpectrumScale.Log;
        public OctaveEntity _entity = null;

        public void UpdateScale(SpectrumScale sacle)
        {
            if (this._scale != sacle)
            {
                this._scale = sacle;
                if (this._scale != SpectrumScale.Log)
                {
                    this._entity = OctaveFactory.CreateOctave(this._scale);
                }
            }
        }
    }
}
