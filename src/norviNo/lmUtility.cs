/*
 * Stateless helpers: clamping a short, testing the UI culture, formatting bytes as hex and
 * comparing byte arrays.
 */
using System.Globalization;
using System.Text;

namespace norviNo
{
    /// <summary>
    /// Small helpers shared by the model and the forms.
    /// </summary>
    public static class lmUtility
    {
        /// <summary>
        /// ConstrainValue(120, 0, 100) gives 100 and ConstrainValue(-5, 0, 100) gives 0.
        /// </summary>
        public static short ConstrainValue(short value, short min, short max)
        {
            if (value < min)
                return min;
            if (value > max)
                return max;
            return value;
        }

        public static bool IsChineseSimple()
        {
            // The name must match exactly, so zh-TW, zh-Hans or plain zh give false.
            return CultureInfo.CurrentUICulture.Name == "zh-CN";
        }

        /// <summary>
        /// Each byte becomes two uppercase digits: {0x0A, 0xFF} gives "0AFF", and null gives an
        /// empty string.
        /// </summary>
        public static string ByteToHexStr(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder();
            if (bytes != null)
            {
                foreach (byte b in bytes)
                    sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        public static bool BinaryIsEqual(byte[] a, byte[] b)
        {
            // Two null arrays compare as not equal.
            if (a == null || b == null || a.Length != b.Length)
                return false;
            for (int i = 0; i < a.Length; i++)
            {
                if (a[i] != b[i])
                    return false;
            }
            return true;
        }
    }
}
