/*
 * Smooths phase angles in degrees in two ways. Over time, it keeps a ring of recent frames and
 * averages them bin by bin; over frequency, it applies a seven-point moving average along one
 * frame. Both paths reduce a set of angles with AngleAvg, which unwraps neighbouring values
 * through AngleDiff before taking the mean, so angles on either side of ±180 do not cancel. Init
 * must run before CalcAverage to size the ring.
 */
using System;

namespace renbeRen.AudioAnalysis
{
    public class AverageAngle
    {
        public AverageAngle() { }

        private const int SMOOTH = 7;//平滑7点

        private double[][] angles;
        private int currIndex;
        private double[] temp;

        /// <summary>
        /// Sizes the ring to count frames of length values each, reusing existing arrays where it
        /// can, then zeroes every slot and restarts writing at slot 0. Until count frames have
        /// arrived, the zeroed slots take part in the average.
        /// </summary>
        public void Init(int count, int length)
        {
            if (angles == null)
            {
                angles = new double[count][];
            }
            else if (angles.Length != count)
            {
                Array.Resize(ref this.angles, count);
            }

            for (int i = 0; i < count;++i)
            {
                if (angles[i] == null)
                {
                    angles[i] = new double[length];
                }
                else if (angles[i].Length != length)
                {
                    Array.Resize(ref angles[i], length);
                }

                for (int j = 0; j < length; ++j)
                {
                    angles[i][j] = 0;
                }
            }

            this.currIndex = 0;
        }

        public void CalcAverage(double[] data)
        {
            // Stores the new frame in the current slot and advances the ring index, wrapping to 0
            // after the last slot; data must not be longer than the length given to Init.
            Array.Copy(data, angles[this.currIndex++], data.Length);
            if (currIndex >= angles.Length)
                currIndex = 0;

            double[] tmp = new double[this.angles.Length];

            for (int j = 0; j < data.Length; ++j)
            {
                for (int i = 0; i < this.angles.Length; ++i)
                {
                    tmp[i] = this.angles[i][j];
                }
                // Each bin is replaced by the circular mean of that bin across all count stored
                // frames.
                data[j] = AngleAvg(tmp);
            }
        }

        /// <summary>
        /// 相位均值滤波
        /// </summary>
        /// <param name="data"></param>
        public void Smooth(double[] data, int length)
        {
            // Works on a copy so that every window reads unsmoothed values. Only indices 4 to
            // length-4 are rewritten, so the first four and last three values keep their input,
            // and the seven window offsets are written out by hand for SMOOTH = 7.
            if (length > data.Length)
                length = data.Length;

            if (this.temp == null)
            {
                this.temp = new double[length];
            }
            else if (this.temp.Length != length)
            {
                Array.Resize(ref this.temp, length);
            }

            Array.Copy(data, temp, length);

            double[] tmp = new double[SMOOTH];
            for (int i = SMOOTH / 2 + 1; i < length - SMOOTH / 2; ++i)
            {
                tmp[0] = this.temp[i - 3];
                tmp[1] = this.temp[i - 2];
                tmp[2] = this.temp[i - 1];
                tmp[3] = this.temp[i];
                tmp[4] = this.temp[i + 1];
                tmp[5] = this.temp[i + 2];
                tmp[6] = this.temp[i + 3];

                data[i] = AngleAvg(tmp);
            }
        }

        /// <summary>
        /// 计算相位差均值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static double AngleAvg(double[] data)
        {
            // A tracks each angle unwrapped against the one before it, and B sums those unwrapped
            // angles, so a jump across ±180 cannot pull the mean toward 0. For 170 and -170 the
            // step is +20, A becomes 190, B is 360 and the mean is 180. The result is folded back
            // into [-180, 180] by at most three 360-degree shifts, and an empty array throws.
            double y = 0;
            double A = data[0], B = data[0];
            for (int i = 1; i < data.Length; ++i)
            {
                y = AngleDiff(data[i], data[i - 1]);
                A += y;
                B += A;
            }
            double ret = B / data.Length;
            if (ret > 180)
            {
                ret -= 360;
                if (ret > 180)
                    ret -= 360;
                if (ret > 180)
                    ret -= 360;
            }
            else if (ret < -180)
            {
                ret += 360;
                if (ret < -180)
                    ret += 360;
                if (ret < -180)
                    ret += 360;
            }
            return ret;
        }

        public static double AngleDiff(double x2, double x1)
        {
            // For inputs in [-180, 180], returns x2 - x1 shifted by 360 into [-180, 180]. For 170
            // minus -170, y is 520 and the result is -20; for -170 minus 170, y is -160 and the
            // result is 20.
            double y = x2 - x1 + 180;
            if (y < 0)
                y += 180;
            else if (y > 360)
                y -= 540;
            else
                y -= 180;

            return y;
        }
    }
}
