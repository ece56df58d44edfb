/*
 * Plain band record in Hz. nominal starts equal to the centre and may be relabelled, and bandWidth
 * is upper minus lower, about 231 Hz for the third-octave band around 1000 Hz.
 */
namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// 定义倍频带结构：包括上界、下界、中心频率和名义频率
    /// </summary>
    public class OctaveBand
    {
        public float middle;
        public float lower;
        public float upper;
        public float nominal;

        public OctaveBand(float mid, float low, float up)
        {
            this.middle = mid;
            this.lower = low;
            this.upper = up;
            this.nominal = mid;
        }

        public float bandWidth
        {
            get
            {
                return this.upper - this.lower;
            }
        }
    }//class OctaveBand  
}//renbeRen.AudioAnalysis
