/*
 * Lists the DirectSound output devices, opens one by its driver GUID, and plays a mono 16-bit
 * block looped, with each sample copied to both channels of an interleaved buffer. Init must
 * succeed before OutputSignal, because OutputSignal builds its buffer on the device and uses the
 * sample rate that Init stored. StopOutput stops the current buffer and clears the playing flag,
 * and can be called when nothing is playing.
 */
using System;
using System.Collections.Generic;

using Microsoft.DirectX;
using Microsoft.DirectX.DirectSound;

namespace renbeRen.AudioAnalysis
{
    /// <summary>
    /// Audio output: plays the signal generator's mono 16-bit block looped on the chosen output device,
    /// the same samples on both channels.
    /// </summary>
    public class AudioOut
    {
        private Device outputDevice;            //output device

        private int sampleFreq;                 //output sampling rate

        private SecondaryBuffer playBuffer;     //buffer being played

        private bool _isPlaying = false;

        public AudioOut()
        {

        }

        public bool isPlaying
        {
            get { return _isPlaying; }
        }

        public static List<OutputDevice> GetOutputDevicesInfo()
        {
            List<OutputDevice> dev_list = new List<OutputDevice>();
            // Each device DirectSound enumerates becomes one OutputDevice entry; its DriverGuid is
            // the value Init later passes to the Device constructor.
            foreach (DeviceInformation dev in new DevicesCollection())
            {
                OutputDevice audio_device = new OutputDevice();
                audio_device.guid = dev.DriverGuid;
                audio_device.description = dev.Description;
                dev_list.Add(audio_device);
            }

            return dev_list;
        }

        public bool Init(OutputDevice device, int sampleFreq)
        {
            try
            {
                outputDevice = new Device(device.guid);
            }
            catch (DirectXException ex)
            {
                // On failure, outputDevice and sampleFreq keep their earlier values and the caller
                // only gets false.
                Console.WriteLine("init output device exception: " + ex.Message);
                return false;
            }

            this.sampleFreq = sampleFreq;
            return true;
        }

        /// <summary>
        /// Plays the signal looped until StopOutput; returns at once.
        /// </summary>
        public void OutputSignal(short[] signal)
        {
            // Mono sample i goes to slots 2i and 2i+1, so {a, b} becomes {a, a, b, b} and both
            // channels carry the same signal.
            short[] stereo = new short[signal.Length * 2];
            for (int i = 0; i < signal.Length; ++i)
            {
                stereo[i * 2] = signal[i];
                stereo[i * 2 + 1] = signal[i];
            }

            WaveFormat format = new WaveFormat();
            format.FormatTag = WaveFormatTag.Pcm;
            format.SamplesPerSecond = sampleFreq;
            format.BitsPerSample = AudioParams.SamplingAccuracy_16Bit;
            format.Channels = AudioParams.AUDIO_CHANNELS;
            // BlockAlign is bytes per frame; with 2 channels of 16 bits it is 4, and at 48000 Hz
            // AverageBytesPerSecond is 192000.
            format.BlockAlign = (short)(format.Channels * (format.BitsPerSample / 8));
            format.AverageBytesPerSecond = format.BlockAlign * format.SamplesPerSecond;

            BufferDescription description = new BufferDescription();
            // The buffer holds exactly one copy of the block, so the loop period equals the signal
            // length; 4096 mono samples give 8192 shorts, or 16384 bytes.
            description.BufferBytes = stereo.Length * sizeof(short);
            description.Format = format;

            playBuffer = new SecondaryBuffer(description, outputDevice);
            // The whole block is written at offset 0 before Play starts, so looping repeats it
            // until Stop is called.
            playBuffer.Write(0, stereo, LockFlag.None);
            playBuffer.Play(0, BufferPlayFlags.Looping);

            _isPlaying = true;
        }

        public void StopOutput()
        {
            // The null check allows StopOutput before any output and allows repeated calls.
            if (playBuffer != null)
            {
                playBuffer.Stop();
                playBuffer = null;
            }
            _isPlaying = false;
        }
    }
}
