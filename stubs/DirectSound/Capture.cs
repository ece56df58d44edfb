// Stands in for the capture side of DirectSound as DSAudioIn.cs calls it. A capture buffer, once started,
// is filled in its WaveFormat (PCM, 2 channels, 16 or 24 bit) at real-time pace, 1/8 s at a time, from the
// source SoundCard.cs describes (DS_CAPTURE_WAV / loop-back with DS_LOOPBACK_DELAY), and sets the
// notification events whose offsets each write passed.
using System;
using System.Collections;
using System.Diagnostics;
using System.Threading;
using Microsoft.Win32.SafeHandles;

namespace Microsoft.DirectX.DirectSound
{
    public enum WaveFormatTag
    {
        Pcm = 1
    }

    public enum LockFlag
    {
        None = 0
    }

    public struct WaveFormat
    {
        public WaveFormatTag FormatTag;
        public int SamplesPerSecond;
        public short BitsPerSample;
        public short Channels;
        public short BlockAlign;
        public int AverageBytesPerSecond;
    }

    public struct DeviceInformation
    {
        public Guid DriverGuid;
        public string Description;
    }

    public struct BufferPositionNotify
    {
        public int Offset;
        public IntPtr EventNotifyHandle;
    }

    public class CaptureDevicesCollection : IEnumerable
    {
        public IEnumerator GetEnumerator()
        {
            DeviceInformation dev = new DeviceInformation();
            dev.DriverGuid = SoundCard.CaptureGuid;
            dev.Description = SoundCard.CaptureDescription;
            return new DeviceInformation[] { dev }.GetEnumerator();
        }
    }

    // The stand-in records stereo 16 bit at any rate (and 24 bit, which has no flag here).
    public struct CaptureCaps
    {
        public bool Format11KhzMono16Bit { get { return false; } }
        public bool Format11KhzMono8Bit { get { return false; } }
        public bool Format11KhzStereo16Bit { get { return true; } }
        public bool Format11KhzStereo8Bit { get { return false; } }
        public bool Format22KhzMono16Bit { get { return false; } }
        public bool Format22KhzMono8Bit { get { return false; } }
        public bool Format22KhzStereo16Bit { get { return true; } }
        public bool Format22KhzStereo8Bit { get { return false; } }
        public bool Format44KhzMono16Bit { get { return false; } }
        public bool Format44KhzMono8Bit { get { return false; } }
        public bool Format44KhzStereo16Bit { get { return true; } }
        public bool Format44KhzStereo8Bit { get { return false; } }
        public bool Format48KhzMono16Bit { get { return false; } }
        public bool Format48KhzMono8Bit { get { return false; } }
        public bool Format48KhzStereo16Bit { get { return true; } }
        public bool Format48KhzStereo8Bit { get { return false; } }
        public bool Format96KhzMono16Bit { get { return false; } }
        public bool Format96KhzMono8Bit { get { return false; } }
        public bool Format96KhzStereo16Bit { get { return true; } }
        public bool Format96KhzStereo8Bit { get { return false; } }
    }

    public class Capture : IDisposable
    {
        /// <summary>
        /// The GUID is ignored and no device is opened, unlike DirectSound, where the Capture
        /// object opens the capture device that the GUID names.
        /// </summary>
        public Capture(Guid deviceGuid)
        {
        }

        public CaptureCaps Caps
        {
            get { return new CaptureCaps(); }
        }

        public void Dispose()
        {
        }
    }

    public class CaptureBufferDescription
    {
        public int BufferBytes;
        public WaveFormat Format;
    }

    public class CaptureBuffer : IDisposable
    {
        private readonly WaveFormat format;
        private readonly byte[] buffer;
        private readonly object sync = new object();
        private int writePosition;

        private int[] notifyOffsets = new int[0];
        private EventWaitHandle[] notifyEvents = new EventWaitHandle[0];

        private Thread producer;
        private ManualResetEvent stopEvent;

        // Source of the samples, chosen at Start.
        private int[] wavLeft;
        private int[] wavRight;
        private int loopbackDelay;

        /// <summary>
        /// The capture argument is ignored, so this buffer belongs to no device, whereas
        /// DirectSound creates the buffer on that capture device.
        /// </summary>
        public CaptureBuffer(CaptureBufferDescription description, Capture capture)
        {
            format = description.Format;
            buffer = new byte[description.BufferBytes];
        }

        // The buffer is always circular.
        public void Start(bool looping)
        {
            if (producer != null)
            {
                return;
            }

            string wav = Environment.GetEnvironmentVariable("DS_CAPTURE_WAV");
            if (string.IsNullOrEmpty(wav))
            {
                wavLeft = null;
                wavRight = null;
                loopbackDelay = SoundCard.LoopbackDelay();
            }
            else
            {
                SoundCard.LoadWav(wav, format.SamplesPerSecond, out wavLeft, out wavRight);
            }

            stopEvent = new ManualResetEvent(false);
            producer = new Thread(Produce);
            producer.IsBackground = true;
            producer.Start();
        }

        public void Stop()
        {
            if (producer == null)
            {
                return;
            }
            stopEvent.Set();
            producer.Join();
            producer = null;
        }

        public void Dispose()
        {
            Stop();
        }

        // Both positions are where the data written so far ends.
        public void GetCurrentPosition(out int capturePosition, out int readPosition)
        {
            lock (sync)
            {
                capturePosition = writePosition;
                readPosition = writePosition;
            }
        }

        // Returns ranks[0] bytes from offset on, wrapping at the end of the buffer.
        public Array Read(int offset, Type type, LockFlag flags, params int[] ranks)
        {
            byte[] data = new byte[ranks[0]];
            lock (sync)
            {
                for (int i = 0; i < data.Length; i++)
                {
                    data[i] = buffer[(offset + i) % buffer.Length];
                }
            }
            return data;
        }

        internal void SetNotifications(BufferPositionNotify[] positions, int count)
        {
            int[] offsets = new int[count];
            EventWaitHandle[] events = new EventWaitHandle[count];
            for (int i = 0; i < count; i++)
            {
                offsets[i] = positions[i].Offset;
                // An event object around the caller's raw handle: Set() signals the caller's event.
                events[i] = new EventWaitHandle(false, EventResetMode.AutoReset);
                events[i].SafeWaitHandle = new SafeWaitHandle(positions[i].EventNotifyHandle, false);
            }
            lock (sync)
            {
                notifyOffsets = offsets;
                notifyEvents = events;
            }
        }

        private void Produce()
        {
            int rate = format.SamplesPerSecond;
            int blockFrames = rate / 8;
            int[] left = new int[blockFrames];
            int[] right = new int[blockFrames];
            long start = Stopwatch.GetTimestamp();
            long frame = 0;

            while (true)
            {
                // Block [frame, frame + blockFrames) is complete at this time.
                long due = start + (long)((double)(frame + blockFrames) * Stopwatch.Frequency / rate);
                long wait = (due - Stopwatch.GetTimestamp()) * 1000 / Stopwatch.Frequency;
                if (stopEvent.WaitOne((int)Math.Max(wait, 0)))
                {
                    return;
                }

                if (wavLeft == null)
                {
                    SoundCard.ReadLoopback(start, rate, loopbackDelay, frame, left, right);
                }
                else
                {
                    for (int i = 0; i < blockFrames; i++)
                    {
                        left[i] = wavLeft[(frame + i) % wavLeft.Length];
                        right[i] = wavRight[(frame + i) % wavRight.Length];
                    }
                }
                Write(left, right);
                frame += blockFrames;
            }
        }

        // Appends the frames at the write position and sets the events whose offsets were passed.
        private void Write(int[] left, int[] right)
        {
            int bytes = format.BitsPerSample / 8;
            lock (sync)
            {
                int begin = writePosition;
                int pos = writePosition;
                for (int i = 0; i < left.Length; i++)
                {
                    pos = PutSample(pos, left[i], bytes);
                    pos = PutSample(pos, right[i], bytes);
                }
                writePosition = pos;

                int written = left.Length * 2 * bytes;
                for (int i = 0; i < notifyOffsets.Length; i++)
                {
                    int distance = (notifyOffsets[i] - begin + buffer.Length) % buffer.Length;
                    if (distance < written)
                    {
                        notifyEvents[i].Set();
                    }
                }
            }
        }

        // Writes one 24-bit-scale sample little-endian in the buffer's depth; returns the next position.
        private int PutSample(int pos, int value, int bytes)
        {
            if (bytes == 2)
            {
                value >>= 8;
            }
            for (int b = 0; b < bytes; b++)
            {
                buffer[pos] = (byte)(value >> (8 * b));
                pos = (pos + 1) % buffer.Length;
            }
            return pos;
        }
    }

    public class Notify : IDisposable
    {
        private readonly CaptureBuffer buffer;

        public Notify(CaptureBuffer buffer)
        {
            this.buffer = buffer;
        }

        /// <summary>
        /// Positions are accepted and take effect while the buffer is running, whereas DirectSound
        /// accepts notification positions only while the buffer is stopped.
        /// </summary>
        public void SetNotificationPositions(BufferPositionNotify[] positions, int count)
        {
            buffer.SetNotifications(positions, count);
        }

        public void Dispose()
        {
            buffer.SetNotifications(new BufferPositionNotify[0], 0);
        }
    }
}
