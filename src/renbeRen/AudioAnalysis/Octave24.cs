/*
 * 1/24-octave band set; N = 24 yields 249 bands whose nominal values stay at their computed
 * centres.
 */
namespace renbeRen.AudioAnalysis
{
    public class Octave24 : OctaveEntity
    {
        protected override void InitN()
        {
            this.N = 24;
        }

        protected override void InitNominal()
        {
        }   

        protected override void InitName()
        {
            this.name = "1/24 Octave";
        }
    }//Octave24
}//renbeRen.AudioAnalysis
