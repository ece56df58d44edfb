/*
 * 1/12-octave band set; with N = 12 the base class creates 125 bands, and each nominal value stays
 * equal to its centre.
 */
namespace renbeRen.AudioAnalysis
{
    public class Octave12 : OctaveEntity
    {
        protected override void InitN()
        {
            this.N = 12;
        }

        protected override void InitNominal()
        {
        }   

        protected override void InitName()
        {
            this.name = "1/12 Octave";
        }
    }//Octave12
}//renbeRen.AudioAnalysis
