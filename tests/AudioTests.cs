/*
 * Feeds synthetic stereo blocks into an AudioBuffer and checks what RTA and MeasDelay report back
 * through their registered handlers. SetParams writes the static audioParam before each analyser
 * is built, so every test depends on that shared global state. Each RTA test waits for the output
 * event on every frame and then for idleEvent before pushing the next frame. The reference-trace
 * test writes the real trace file and puts back the earlier bytes, or deletes the file, in its
 * finally block.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using renbeRen.AudioAnalysis;
using Xunit;

namespace renbeRen.Tests
{
    /// <summary>
    /// The analyser's jobs through its own classes, joined as AudioAnalysis.Init joins them:
    /// captured blocks go into AudioBuffer, which hands them to RTA or MeasDelay.
    /// </summary>
    public class AudioTests
    {
        private const int Fs = 48000;
        private const int Block = 6000;     // 1/8 s, what the capture hands on at a time

        // A block as the capture delivers it: interleaved left (measurement), right (reference).
        private static float[] Stereo(float[] left, float[] right, int start, int length)
        {
            // Interleaving doubles the length: sample i of each channel lands at 2i (left) and
            // 2i+1 (right), so a block of 6000 frames becomes 12000 floats.
            float[] data = new float[length * 2];
            for (int i = 0; i < length; i++)
            {
                data[i * 2] = left[start + i];
                data[i * 2 + 1] = right[start + i];
            }
            return data;
        }

        private static float[] Noise(int length, int seed)
        {
            // A fixed seed makes the noise, and so each asserted result, repeat from run to run;
            // values lie in [-0.5, 0.5).
            Random r = new Random(seed);
            return Enumerable.Range(0, length).Select(i => (float)(r.NextDouble() - 0.5)).ToArray();
        }

        // left = gain * right delayed by delay samples
        private static float[] Delayed(float[] right, int delay, float gain)
        {
            // The first delay samples are zero, and later samples copy right from delay samples
            // earlier. For delay 480 and gain 0.7, left[480] is 0.7 * right[0].
            return Enumerable.Range(0, right.Length).Select(i => i < delay ? 0f : gain * right[i - delay]).ToArray();
        }

        /// <summary>
        /// audioParam is static, so these values persist into every later test that builds an RTA
        /// or MeasDelay until another test overwrites them.
        /// </summary>
        private static void SetParams(int fftSize)
        {
            AudioAnalysis.AudioAnalysis.audioParam.samplingFreq = Fs;
            AudioAnalysis.AudioAnalysis.audioParam.fftSize = fftSize;
            AudioAnalysis.AudioAnalysis.audioParam.windowFunction = WindowFunction.HannWindow;
            AudioAnalysis.AudioAnalysis.audioParam.inputSignal = Signal.Normal;
            AudioAnalysis.AudioAnalysis.audioParam.transferMagOffset = 0f;
        }

        [Fact]
        public void SpectrumShowsASineAtItsBinAndLevelAndThePinkNoiseFlatInOctaves()
        {
            SetParams(8192);
            AudioBuffer buffer = new AudioBuffer();
            RTA rta = new RTA();
            AutoResetEvent done = new AutoResetEvent(false);
            buffer.RegisterAudioDataHandler(rta.AudioDataHandler);
            // An AutoResetEvent clears itself after each successful WaitOne, so every frame needs
            // its own output event.
            rta.RegisterOutputHandler((s, e) => done.Set());
            rta.Start();
            try
            {
                const int bin = 171;        // 1001.95 Hz
                // Exactly 171 whole cycles fit in 8192 samples, so the sine is periodic in the
                // frame and its energy centres on bin 171.
                float[] sine = Enumerable.Range(0, 8192).Select(i => 0.5f * (float)Math.Sin(2 * Math.PI * bin * i / 8192)).ToArray();
                buffer.RecviveAudioData(Stereo(sine, new float[8192], 0, 8192));
                Assert.True(done.WaitOne(5000));

                // The first 4096 of 8192 bins cover up to half the sampling rate; only channel 0,
                // the left measurement input, is checked.
                double[] amp = rta.signalAmp[0].Take(4096).ToArray();
                Assert.Equal(bin, Array.IndexOf(amp, amp.Max()));
                // a full-scale sine reads 0 dB with a rectangular window, Hann halves it
                Assert.InRange(20 * Math.Log10(amp[bin]), -12.1, -11.98);
                // Waiting for idle before the next block keeps the RTA from skipping a frame.
                rta.idleEvent.WaitOne();

                // 65536 * 4 = 262144 samples give 32 frames of 8192. Dividing by 32768 scales the
                // generator's values into the float range used by the sine test.
                float[] pink = SignalGenerator.GenPinkNoiseSignal(65536 * 4, 0).Select(v => v / 32768f).ToArray();
                double[] octaves = new double[7];       // 188 Hz .. 24 kHz: bins 32-63, 64-127, ... 2048-4095
                for (int start = 0; start < pink.Length; start += 8192)
                {
                    buffer.RecviveAudioData(Stereo(pink, pink, start, 8192));
                    Assert.True(done.WaitOne(5000));
                    for (int k = 32; k < 4096; k++)
                        octaves[(int)Math.Log(k, 2) - 5] += rta.signalAmp[0][k] * rta.signalAmp[0][k] / 32;
                    rta.idleEvent.WaitOne();
                }
                // -3 dB/octave: each octave holds the same power, -24 dB at 0 dB level (Hann window)
                foreach (double power in octaves)
                    Assert.InRange(10 * Math.Log10(power), -25, -23);
            }
            finally
            {
                rta.Stop();
            }
        }

        [Fact]
        public void MeasDelayFindsTheDelayOfTheMeasuredChannel()
        {
            // The larger FFT size applies to MeasDelay; the AudioBuffer created next also reads
            // these shared parameters.
            SetParams(32768);
            AudioBuffer buffer = new AudioBuffer();
            // The buffer's own Delay is given the sampling rate so that a measured delay can be
            // expressed as a time.
            buffer.Delay.UpdateFs(Fs);
            MeasDelay meas = new MeasDelay();
            Delay result = null;
            ManualResetEvent done = new ManualResetEvent(false);
            buffer.RegisterMeasDelayHandler(meas.MeasDelayHandler);
            // The completion handler gets the measured Delay as its sender, which is how the test
            // reads both samples and milliseconds.
            meas.RegisterMeasDelayCompleteHandler((s, e) => { result = (Delay)s; done.Set(); });
            meas.Start();
            try
            {
                float[] reference = Noise(Block * 16, 1);
                // 480 samples at 48000 Hz is 10 ms, which is the time asserted below.
                float[] measured = Delayed(reference, 480, 0.7f);
                // This is switched on before the first block is fed.
                buffer.StartRecvDataToMeasDelay();
                // At most 16 blocks, or 2 s of audio, are fed. Feeding stops early once completion
                // has fired, so no extra blocks reach the finished measurement.
                for (int start = 0; start + Block <= reference.Length && !done.WaitOne(0); start += Block)
                    buffer.RecviveAudioData(Stereo(measured, reference, start, Block));

                Assert.True(done.WaitOne(10000));
                Assert.Equal(480, result.delay);
                Assert.Equal(10.0, result.time, 3);
            }
            finally
            {
                meas.Stop();
            }
        }

        [Fact]
        public void TransferShowsTheGainPlusOffsetOnceTheDelayIsApplied()
        {
            SetParams(8192);
            AudioAnalysis.AudioAnalysis.audioParam.transferMagOffset = 3f;
            AudioBuffer buffer = new AudioBuffer();
            RTA rta = new RTA();
            // Transfer mode compares the measurement channel with the reference instead of showing
            // a plain spectrum.
            rta._rtaMode = RTAMode.Transfer;
            AutoResetEvent done = new AutoResetEvent(false);
            buffer.RegisterAudioDataHandler(rta.AudioDataHandler);
            rta.RegisterOutputHandler((s, e) => done.Set());
            rta.Start();
            try
            {
                Delay delay = new Delay(Fs);
                delay.delay = 300;
                // The buffer applies a 300-sample delay, matching the delay built into the
                // measured channel, so the two inputs line up before the transfer is computed.
                buffer.UpdateDelay(delay);
                // 60 frames of 8192 samples give the transfer enough frames before it is read.
                float[] reference = Noise(8192 * 60, 2);
                float[] measured = Delayed(reference, 300, 0.5f);
                for (int start = 0; start < reference.Length; start += 8192)
                {
                    buffer.RecviveAudioData(Stereo(measured, reference, start, 8192));
                    Assert.True(done.WaitOne(5000));
                    rta.idleEvent.WaitOne();        // the RTA takes the next frame once idle
                }

                // -6.02 dB of the gain, +3 dB of the offset, in phase across the band
                double[] mag = rta.transfer_mag.Skip(20).Take(4000).ToArray();
                double[] phase = rta.transfer_phase.Skip(20).Take(4000).ToArray();
                // Gain 0.5 (-6.02 dB) plus the 3 dB offset gives -3.02 dB; both the minimum and
                // the maximum must fall within 0.1 dB of that value.
                Assert.InRange(mag.Min(), -3.12, -2.92);
                Assert.InRange(mag.Max(), -3.12, -2.92);
                Assert.InRange(phase.Select(Math.Abs).Max(), 0, 1);
            }
            finally
            {
                rta.Stop();
                // The offset lives in the static audioParam, so it is reset here to keep later
                // tests from inheriting it.
                AudioAnalysis.AudioAnalysis.audioParam.transferMagOffset = 0f;
            }
        }

        [Fact]
        public void ReferenceTracesSurviveSavingAndLoading()
        {
            string path = ReferenceTrace.RefTraceFileName;
            // The existing file, if any, is read before the test overwrites it so it can be
            // restored afterwards.
            byte[] kept = File.Exists(path) ? File.ReadAllBytes(path) : null;
            try
            {
                ReferenceTrace saved = new ReferenceTrace();
                SpectrumGroupTrace group = saved.GetSpectrumGroup(RefTraceGroupNum.GroupC);
                group.isShow = true;
                group.currIndex = 1;
                // GetCurrTrace returns the trace at currIndex, which is 1 here; trace 0 is left
                // untouched and is checked below as not valid.
                SpectrumInfo spectrum = (SpectrumInfo)group.GetCurrTrace();
                spectrum.fft_size = 8192;
                spectrum.amp = new double[4096];
                spectrum.amp[171] = 0.25;
                spectrum.chan = AudioChannel.RightCh;
                spectrum.window = WindowFunction.FlatTopWindow;
                spectrum.comment = "kick drum";
                TransferInfo transfer = (TransferInfo)saved.GetTransferGroup(RefTraceGroupNum.GroupE).GetTrace(0);
                transfer.transfer_mag = new double[16384];
                transfer.transfer_phase = new double[16384];
                transfer.transfer_mag[100] = -3;

                ReferenceTrace.SaveTraceToFile(saved);
                ReferenceTrace loaded = ReferenceTrace.LoadTraceFromFile();

                SpectrumGroupTrace loadedGroup = loaded.GetSpectrumGroup(RefTraceGroupNum.GroupC);
                Assert.True(loadedGroup.isShow);
                Assert.Equal(1, loadedGroup.currIndex);
                SpectrumInfo loadedSpectrum = (SpectrumInfo)loadedGroup.GetCurrTrace();
                // isValid is never set by the test, so a true value here comes from the amp data
                // surviving the save and load.
                Assert.True(loadedSpectrum.isValid);
                Assert.Equal(0.25, loadedSpectrum.amp[171]);
                Assert.Equal(AudioChannel.RightCh, loadedSpectrum.chan);
                Assert.Equal(WindowFunction.FlatTopWindow, loadedSpectrum.window);
                Assert.Equal("kick drum", loadedSpectrum.comment);
                // The untouched slot must still read as not valid after loading, which shows that
                // only filled traces count as saved.
                Assert.False(loadedGroup.GetTrace(0).isValid);
                TransferInfo loadedTransfer = (TransferInfo)loaded.GetTransferGroup(RefTraceGroupNum.GroupE).GetTrace(0);
                Assert.True(loadedTransfer.isValid);
                Assert.Equal(-3, loadedTransfer.transfer_mag[100]);
            }
            finally
            {
                if (kept != null)
                    File.WriteAllBytes(path, kept);
                else
                    File.Delete(path);
            }
        }
    }
}
