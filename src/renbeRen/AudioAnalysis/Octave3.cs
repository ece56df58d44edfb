/*
 * Third-octave band set: N = 3 makes the base class create 32 bands for i = -18 to 13, and this
 * class gives them the standard nominal labels from 16 Hz to 20 kHz.
 */
namespace renbeRen.AudioAnalysis
{
    public class Octave3 : OctaveEntity
    {
        protected override void InitN()
        {
            this.N = 3;
        }

        protected override void InitNominal()
        {
            // Array positions must match the computed bands. bands[18] is i = 0, the 1000 Hz
            // centre spanning about 891 to 1122 Hz, and bands[31] is i = 13, centred near 19953 Hz
            // but labelled FreqUpperLimit.
            this.bands[0].nominal = 16f;
            this.bands[1].nominal = 20f;
            this.bands[2].nominal = 25f;
            this.bands[3].nominal = 31.5f;
            this.bands[4].nominal = 40f;
            this.bands[5].nominal = 50f;
            this.bands[6].nominal = 63f;
            this.bands[7].nominal = 80f;
            this.bands[8].nominal = 100f;
            this.bands[9].nominal = 125f;
            this.bands[10].nominal = 160f;
            this.bands[11].nominal = 200f;
            this.bands[12].nominal = 250f;
            this.bands[13].nominal = 315f;
            this.bands[14].nominal = 400f;
            this.bands[15].nominal = 500f;
            this.bands[16].nominal = 630f;
            this.bands[17].nominal = 800f;
            this.bands[18].nominal = OctaveEntity.Freq1K;
            this.bands[19].nominal = 1250f;
            this.bands[20].nominal = 1600f;
            this.bands[21].nominal = 2000f;
            this.bands[22].nominal = 2500f;
            this.bands[23].nominal = 3150f;
            this.bands[24].nominal = 4000f;
            this.bands[25].nominal = 5000f;
            this.bands[26].nominal = 6300f;
            this.bands[27].nominal = 8000f;
            this.bands[28].nominal = 10000f;
            this.bands[29].nominal = 12500f;
            this.bands[30].nominal = 16000f;
            this.bands[31].nominal = OctaveEntity.FreqUpperLimit;
        }  

        protected override void InitName()
        {
            this.name = "1/3 Octave";
        }
    }//Octave3
}//renbeRen.AudioAnalysis
