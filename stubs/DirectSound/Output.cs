// Stands in for the output side of DirectSound as AudioOut.cs calls it: one output device whose playing
// buffer (16-bit PCM, 2 channels, looped) feeds the capture loop-back on the sound card's clock (SoundCard.cs).
using System;
using System.Collections;

namespace Microsoft.DirectX.DirectSound
{
    public enum BufferPlayFlags
    {
        Looping = 1
    }

    public class DevicesCollection : IEnumerable
    {
        public IEnumerator GetEnumerator()
        {
            DeviceInformation dev = new DeviceInformation();
            dev.DriverGuid = SoundCard.OutputGuid;
            dev.Description = SoundCard.OutputDescription;
            return new DeviceInformation[] { dev }.GetEnumerator();
        }
    }

    public class Device
    {
        public Device(Guid deviceGuid)
        {
        }
    }

    public class BufferDescription
    {
        public int BufferBytes;
        public WaveFormat Format;
    }

    public class SecondaryBuffer
    {
        private readonly byte[] data;

        public SecondaryBuffer(BufferDescription description, Device device)
        {
            Format = description.Format;
            data = new byte[description.BufferBytes];
        }

        internal WaveFormat Format { get; private set; }

        internal long Frames
        {
            get { return data.Length / Format.BlockAlign; }
        }

        // Copies the array's bytes into the buffer at offset.
        public void Write(int offset, Array source, LockFlag flags)
        {
            Buffer.BlockCopy(source, 0, data, offset, Buffer.ByteLength(source));
        }

        // Plays the buffer looped from its start (looping is the only mode).
        public void Play(int priority, BufferPlayFlags flags)
        {
            SoundCard.Play(this);
        }

        public void Stop()
        {
            SoundCard.Stop(this);
        }

        // 16-bit sample of channel ch in frame.
        internal int Sample(long frame, int ch)
        {
            return BitConverter.ToInt16(data, (int)(frame * Format.BlockAlign) + ch * 2);
        }
    }
}
