/*
 * 1/6-octave band set; N = 6 yields 63 bands offset half a band from 1000 Hz, with nominal values
 * left at their centres.
 */
namespace renbeRen.AudioAnalysis
{
    public class Octave6 : OctaveEntity
    {
        protected override void InitN()
        {
            this.N = 6;
        }

        protected override void InitNominal()
        {
         
        }   

        protected override void InitName()
        {
            this.name = "1/6 Octave";
        }
    }//Octave6
}//renbeRen.AudioAnalysis
