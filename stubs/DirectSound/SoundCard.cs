// Stands in for the sound card behind the DirectSound stand-in: one capture device and one output device
// sharing one clock (Stopwatch). What the capture device records:
//   DS_CAPTURE_WAV     path of a PCM WAV file (16 or 24 bit, any rate, mono or stereo), read looped; it is
//                      converted to the capture rate (linear interpolation) and depth. Mono goes to both channels.
//   unset              a loop-back of the output: right = reference = what the output plays,
//                      left = measurement = the same, delayed by D samples;
//   DS_LOOPBACK_DELAY  D in samples at the capture rate (default 48).
// Nothing playing and no WAV: silence.
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Microsoft.DirectX.DirectSound
{
    internal static class SoundCard
    {
        public static readonly Guid CaptureGuid = new Guid("5f1c0d3e-8a51-4d2e-9b7a-2c1e00000001");
        public static readonly Guid OutputGuid = new Guid("5f1c0d3e-8a51-4d2e-9b7a-2c1e00000002");

        public const string CaptureDescription = "Stand-in sound card (capture)";
        public const string OutputDescription = "Stand-in sound card (output)";

        private const int DefaultLoopbackDelay = 48;

        private static readonly object sync = new object();
        private static SecondaryBuffer playing;
        private static long playStart;

        public static void Play(SecondaryBuffer buffer)
        {
            lock (sync)
            {
                playing = buffer;
                playStart = Stopwatch.GetTimestamp();
            }
        }

        public static void Stop(SecondaryBuffer buffer)
        {
            lock (sync)
            {
                if (playing == buffer)
                {
                    playing = null;
                }
            }
        }

        public static int LoopbackDelay()
        {
            string value = Environment.GetEnvironmentVariable("DS_LOOPBACK_DELAY");
            return string.IsNullOrEmpty(value) ? DefaultLoopbackDelay : int.Parse(value);
        }

        // Samples (24-bit scale) for capture frames frame .. frame+left.Length-1 of a capture that started at
        // captureStart (Stopwatch ticks) at the given rate: right = output now, left = output delay frames ago.
        public static void ReadLoopback(long captureStart, int rate, int delay, long frame, int[] left, int[] right)
        {
            SecondaryBuffer buffer;
            long start;
            lock (sync)
            {
                buffer = playing;
                start = playStart;
            }

            if (buffer == null)
            {
                Array.Clear(left, 0, left.Length);
                Array.Clear(right, 0, right.Length);
                return;
            }

            // Output frame that played at capture frame 0.
            int outRate = buffer.Format.SamplesPerSecond;
            long offset = (long)Math.Round((double)(captureStart - start) * outRate / Stopwatch.Frequency);
            for (int i = 0; i < left.Length; i++)
            {
                right[i] = OutputSample(buffer, offset + (frame + i) * outRate / rate, 1);
                left[i] = OutputSample(buffer, offset + (frame + i - delay) * outRate / rate, 0);
            }
        }

        // What output channel ch plays at output frame index (nothing before the buffer started).
        private static int OutputSample(SecondaryBuffer buffer, long index, int ch)
        {
            if (index < 0)
            {
                return 0;
            }
            return buffer.Sample(index % buffer.Frames, ch) << 8;
        }

        // Reads a PCM WAV file into left/right (24-bit scale) at the given rate.
        public static void LoadWav(string path, int rate, out int[] left, out int[] right)
        {
            int channels = 0;
            int srcRate = 0;
            int bits = 0;
            byte[] data = null;

            using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
            {
                reader.ReadBytes(12);
                while (data == null)
                {
                    string id = Encoding.ASCII.GetString(reader.ReadBytes(4));
                    int size = reader.ReadInt32();
                    if (id == "data")
                    {
                        data = reader.ReadBytes(size);
                        break;
                    }
                    byte[] body = reader.ReadBytes(size + (size & 1));
                    if (id == "fmt ")
                    {
                        channels = BitConverter.ToInt16(body, 2);
                        srcRate = BitConverter.ToInt32(body, 4);
                        bits = BitConverter.ToInt16(body, 14);
                    }
                }
            }

            if (bits != 16 && bits != 24)
            {
                throw new NotSupportedException("DS_CAPTURE_WAV: only 16 or 24 bit PCM is read");
            }

            int bytes = bits / 8;
            int frames = data.Length / (channels * bytes);
            int[] srcLeft = new int[frames];
            int[] srcRight = new int[frames];
            for (int i = 0; i < frames; i++)
            {
                int pos = i * channels * bytes;
                srcLeft[i] = ReadSample(data, pos, bytes);
                srcRight[i] = channels > 1 ? ReadSample(data, pos + bytes, bytes) : srcLeft[i];
            }

            int outFrames = (int)((long)frames * rate / srcRate);
            left = new int[outFrames];
            right = new int[outFrames];
            for (int j = 0; j < outFrames; j++)
            {
                double pos = (double)j * srcRate / rate;
                int i0 = (int)pos;
                int i1 = (i0 + 1) % frames;
                double frac = pos - i0;
                left[j] = (int)Math.Round(srcLeft[i0] + (srcLeft[i1] - srcLeft[i0]) * frac);
                right[j] = (int)Math.Round(srcRight[i0] + (srcRight[i1] - srcRight[i0]) * frac);
            }
        }

        private static int ReadSample(byte[] data, int pos, int bytes)
        {
            if (bytes == 2)
            {
                return BitConverter.ToInt16(data, pos) << 8;
            }
            return data[pos] | (data[pos + 1] << 8) | ((sbyte)data[pos + 2] << 16);
        }
    }
}
