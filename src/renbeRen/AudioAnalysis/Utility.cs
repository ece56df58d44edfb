/*
 * Static helpers for audio sample handling. They convert little-endian signed fixed-point PCM
 * bytes to scaled floats, keep a rolling buffer of the newest samples, trim data to its newest
 * samples, and pull one channel out of interleaved stereo. They also copy lists and arrays and
 * look up a localized name for a window function.
 */
using System;
using System.Collections.Generic;
using renleTec;
using System.Drawing;

namespace renbeRen.AudioAnalysis
{
    class Utility
    {
        /// <summary>
        /// Every accuracy other than 24-bit, including any unlisted value, is decoded as 16-bit.
        /// The 32-bit decoder is never chosen here.
        /// </summary>
        public static float[] FixedPoint2Float(byte[] data, SamplingAccuracy accuracy)
        {
            switch (accuracy)
            {
                case SamplingAccuracy.SamplingAccuracy_16Bit:
                    return FixedPoint16bit2Float(data);
                case SamplingAccuracy.SamplingAccuracy_24Bit:
                    return FixedPoint24bit2Float(data);
                default:
                    return FixedPoint16bit2Float(data);
            }
        }

        public static float[] FixedPoint16bit2Float(byte[] data)
        {
            // Two bytes per sample, low byte first. A trailing odd byte is ignored.
            int len = data.Length / 2;
            float[] fData = new float[len];
            for (int i = 0; i < len; ++i)
            {
                int low = data[i * 2];
                // Casting the high byte to sbyte carries the sign. Example: bytes 0x34, 0xFE give
                // 52 + (-2 << 8) = 52 - 512 = -460 before scaling.
                int high = ((sbyte)(data[i * 2 + 1])) << 8;

                fData[i] = low + high;
                fData[i] /= AudioParams.MAX_MAGNITUDE_16Bit;                
            }
            return fData;
        }

        public static float[] FixedPoint24bit2Float(byte[] data)
        {
            // Three bytes per sample, low byte first. Only the top byte is sign-extended, while
            // the lower two stay unsigned. Leftover bytes past a multiple of 3 are ignored.
            int len = data.Length / 3;
            float[] fData = new float[len];
            for (int i = 0; i < len; ++i)
            {
                int low = data[i * 3];
                int mid = data[i * 3 + 1] << 8;
                int high = ((sbyte)(data[i * 3 + 2])) << 16;
                fData[i] = low + mid + high;
                fData[i] /= AudioParams.MAX_MAGNITUDE_24Bit;
            }
            return fData;
        }

        /// <summary>
        /// Four bytes per sample, low byte first, with only the top byte signed. Leftover bytes
        /// past a multiple of 4 are ignored.
        /// </summary>
        public static float[] FixedPoint32bit2Float(byte[] data)
        {
            int len = data.Length / 4;
            float[] fData = new float[len];
            for (int i = 0; i < len; ++i)
            {
                int low = data[i * 4];
                int mid1 = data[i * 4 + 1] << 8;
                int mid2 = data[i * 4 + 2] << 16;
                int high = ((sbyte)(data[i * 4 + 3])) << 24;
                fData[i] = low + mid1 + mid2 + high;
                fData[i] /= AudioParams.MAX_MAGNITUDE_32Bit;
            }
            return fData;
        }

        //把新数据按顺序放在dest数组尾部，尾部原始数据往前移动source.Length
        public static void CopyData2ArrayEnd(float[] source, float[] dest)
        {
            // Example: dest [a,b,c,d,e] and source [x,y] become [c,d,e,x,y]. source must be no
            // longer than dest, or Array.Copy throws on the negative length. dest is updated in
            // place through a temporary copy.
            float[] tempData = new float[dest.Length];
            Array.Copy(dest, source.Length, tempData, 0, dest.Length - source.Length);
            Array.Copy(source, 0, tempData, dest.Length - source.Length, source.Length);
            Array.Copy(tempData, dest, dest.Length);
        }

        //截取数据到maxLength
        public static float[] CutData(float[] source, int maxLength)
        {
            // Keeps the newest maxLength values, taken from the end. A source of maxLength or less
            // is returned as the same instance, not a copy.
            if (source.Length > maxLength)
            {
                float[] data = new float[maxLength];
                Array.Copy(source, source.Length - maxLength, data, 0, maxLength);
                return data;
            }
            return source;
        }
        
        // 从立体声数据中提取左/右声道的数据
        public static float[] ExtractMonoFromStereo(float[] stereoData, AudioChannel channel)
        {
            // Expects interleaved frames, one value per channel in each pair. The channel's
            // integer value is the offset inside each pair, and an odd trailing value is dropped.
            int monoLength = stereoData.Length / 2;
            float[] temp = new float[monoLength];
            int ch_index = (int)channel;
            for (int i = 0; i < monoLength; ++i)
            {
                temp[i] = stereoData[i * 2 + ch_index];
            }
            return temp;
        }

        /// <summary>
        /// 列表深拷贝方法
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static List<Int32> CopyList(List<Int32> source)
        {
            return new List<Int32>(source);
        }

        public static double[] CopyArray(double[] source)
        {
            // Copies the array; a null source throws, unlike CopyRectArray below, which returns
            // null.
            return (double[])source.Clone();
        }

        public static Rectangle[] CopyRectArray(Rectangle[] source)
        {
            if (source == null)
            {
                return null;
            }
            return (Rectangle[])source.Clone();
        }

        public static string WindowFunctionToString(WindowFunction window)
        {
            // Returns the localized display name for each listed window. Any other value gives an
            // empty string.
            lmResource lr = lmResource.GetInstance();
            switch (window)
            {
                case WindowFunction.HannWindow:
                    return lr._strDict["HannWindow"];
                case WindowFunction.HammingWindow:
                    return lr._strDict["HammingWindow"];
                case WindowFunction.RectangleWindow:
                    return lr._strDict["RectangleWindow"];
                case WindowFunction.GaussianWindow:
                    return lr._strDict["GaussianWindow"];
                case WindowFunction.BlackmanWindow:
                    return lr._strDict["BlackmanWindow"];
                case WindowFunction.BlackmanHarrisWindow:
                    return lr._strDict["BlackmanHarrisWindow"];
                case WindowFunction.FlatTopWindow:
                    return lr._strDict["FlatTopWindow"];
                default:
                    return string.Empty;
            }
        }
    }
}
