/*
 * Whole-octave band set. With N = 1 the base class creates 11 bands for i = -6 to 4, centred at
 * 1000·10^(0.3i) Hz, and this class replaces each computed centre's label with the conventional
 * nominal frequency.
 */
namespace renbeRen.AudioAnalysis
{
    public class Octave1 : OctaveEntity
    {
        protected override void InitN()
        {
            this.N = 1;
        }

        protected override void InitNominal()
        {
            // The first centre is 1000·10^-1.8, about 15.85 Hz, labelled 16; position 6 is i = 0,
            // exactly 1000 Hz.
            this.bands[0].nominal = 16f;
            this.bands[1].nominal = 31.5f;
            this.bands[2].nominal = 63f;
            this.bands[3].nominal = 125f;
            this.bands[4].nominal = 250f;
            this.bands[5].nominal = 500f;
            this.bands[6].nominal = OctaveEntity.Freq1K;
            this.bands[7].nominal = 2000f;
            this.bands[8].nominal = 4000f;
            this.bands[9].nominal = 8000f;
            this.bands[10].nominal = 16000f;
        }  

        protected override void InitName()
        {
            this.name = "Octave";
        }
    }//Octave1
}//renbeRen.AudioAnalysis
