/*
 * Comm wraps the lmCommService singleton for the tests: its static constructor subscribes once to
 * ConnectEnd and Offline, and Run waits until the service is idle, starts a job, waits for
 * ConnectEnd and checks which process ended. StandIn runs device.exe under mono on a free loopback
 * port, waits for it to print a line containing "listening", and points lmTCPClient at it;
 * disposing it ends the process. The tests connect, send sets, download file data, call a device
 * mode, watch heartbeats fail and check single response frames, each StandIn beginning
 * disconnected.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using lmComm;
using renleTec;
using Xunit;

namespace renbeRen.Tests
{
    /// <summary>
    /// lmCommService with its ConnectEnd and Offline reported to the tests.
    /// </summary>
    static class Comm
    {
        public static readonly lmCommService svc = lmCommService.GetInstance();
        public static volatile bool offline;
        /// <summary>
        /// Signalled by the ConnectEnd handler after it stores result and process, so Run reads
        /// both once the wait returns.
        /// </summary>
        static readonly AutoResetEvent ended = new AutoResetEvent(false);
        static bool result;
        static lmCommProcess process;

        static Comm()
        {
            svc.RegisterConnectEnd((ok, p) => { result = ok; process = p; ended.Set(); });
            svc.RegisterOfflineHandler(() => offline = true);
        }

        /// <summary>
        /// Starts a connect, mode call or download and returns what its ConnectEnd reports.
        /// </summary>
        public static bool Run(Action start, lmCommProcess expected)
        {
            // The service raises ConnectEnd before it marks its job done, and drops a start until then.
            while ((bool)typeof(lmCommService).GetProperty("threadIsRun", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(svc))
            {
                Thread.Sleep(10);
            }
            // An AutoResetEvent stays set if a ConnectEnd arrived with nobody waiting, so it is
            // cleared before the new job starts.
            ended.Reset();
            start();
            Assert.True(ended.WaitOne(30000));
            Assert.Equal(expected, process);
            return result;
        }

        public static void Disconnect()
        {
            // Stops the online heartbeat and then the service; StandIn calls this first so every
            // test starts disconnected.
            svc.StopOnline();
            svc.StopService();
        }
    }

    /// <summary>
    /// The processor stand-in (stubs/device) on a free loopback port, lmTCPClient pointed at it.
    /// </summary>
    class StandIn : IDisposable
    {
        readonly Process process;

        public StandIn()
        {
            Comm.Disconnect();
            // A FormMain closed by an earlier test stays subscribed to the service, and its
            // BeginInvoke would throw on the connect thread: its handlers are dropped.
            foreach (string name in new[] { "_outputInfo", "_connectEnd", "_offline" })
            {
                FieldInfo field = typeof(lmCommService).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                Delegate handlers = (Delegate)field.GetValue(Comm.svc);
                foreach (Delegate handler in handlers == null ? new Delegate[0] : handlers.GetInvocationList())
                {
                    // Only handlers whose target is a disposed Form are removed; every other
                    // subscriber, including Comm's, stays.
                    if (handler.Target is Form && ((Form)handler.Target).IsDisposed)
                        handlers = Delegate.Remove(handlers, handler);
                }
                field.SetValue(Comm.svc, handlers);
            }
            // Port 0 makes the system pick a free port; the listener is stopped at once so
            // device.exe can bind that number.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.exe");
            // Shell execution is off because redirecting standard output requires it, and the
            // output carries the readiness line; the port is the only argument after the exe path.
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            ManualResetEvent listening = new ManualResetEvent(false);
            process.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains("listening")) listening.Set(); };
            process.BeginOutputReadLine();
            Assert.True(listening.WaitOne(15000));

            lmTCPClient.remoteIpAddress = IPAddress.Loopback;
            lmTCPClient.remotePort = port;
        }

        public void Dispose()
        {
            // The heartbeat test disposes the device itself before the using block does, and Kill
            // on an exited process throws, so it is checked first.
            if (!process.HasExited)
            {
                process.Kill();
            }
            process.WaitForExit();
        }
    }

    public class ProtocolTests
    {
        readonly lmModules modules = lmModules.GetInstance();

        [Fact]
        public void ConnectReadsEveryModuleAndSystemValueFromTheDevice()
        {
            using (new StandIn())
            {
                modules.echoEffect.echoRepeat = 42;            // not connected: kept here only
                modules.system._deviceModeNames[3] = "local";
                int port = lmTCPClient.remotePort;
                lmTCPClient.remotePort = 1;                     // nothing listens there: refused
                string err = "";
                Assert.False(new lmTCPClient().Open(ref err));
                Assert.NotEqual("", err);
                lmTCPClient.remotePort = port;

                Assert.True(Comm.Run(Comm.svc.StartConnect, lmCommProcess.Connect));

                // Connecting replaced the local 42 with the device's value, and likewise the
                // device ID and the mode name set above.
                Assert.Equal(0, modules.echoEffect.echoRepeat);
                Assert.Equal(new byte[] { 0x12, 0x34, 0x56, 0x78 }, modules.system._deviceId);
                Assert.Equal("", modules.system._deviceModeNames[3]);
            }
        }

        [Fact]
        public void SetValuesReachTheDevice()
        {
            using (new StandIn())
            {
                Assert.True(Comm.Run(Comm.svc.StartConnect, lmCommProcess.Connect));
                lmOutput output = modules.mainOutput;
                modules.echoEffect.echoRepeat = 42;
                // hpf is set with group B selected; after the read-back group B shows 30 and group
                // A still 0.
                modules.mic.isGroupB = true;
                modules.mic.hpf = 30;
                modules.system.musicInputPort = lmMusicInputPort.Port3;
                // The output page sends an edited band; in Linkage the right channel follows.
                output.cm = lmEQControlMode.Linkage;
                lmEQ.lmEQ band = output.EQs[2];
                band.gainIndex = 60;
                Comm.svc.UpdateModuleEQ(output.ModuleIndex, band);
                output.UpdateEQ(band);

                Comm.Disconnect();                              // what follows stays here
                modules.echoEffect.echoRepeat = 0;
                modules.mic.hpf = 0;
                modules.system.musicInputPort = lmMusicInputPort.Port1;
                // Both band 2 and its right-channel copy at index 9 are zeroed locally before the
                // reconnect, so their 60 can only come from the device.
                output.data.EQs[2].gainIndex = output.data.EQs[9].gainIndex = 0;
                Assert.True(Comm.Run(Comm.svc.StartConnect, lmCommProcess.Connect));

                Assert.Equal(42, modules.echoEffect.echoRepeat);
                Assert.Equal(30, modules.mic.hpf);
                Assert.Equal(lmMusicInputPort.Port3, modules.system.musicInputPort);
                modules.mic.isGroupB = false;
                Assert.Equal(0, modules.mic.hpf);
                Assert.Equal(60, output.data.EQs[2].gainIndex);
                Assert.Equal(60, output.data.EQs[9].gainIndex);
            }
        }

        [Fact]
        public void DownloadWritesLoadedDataAndCallDeviceModeEndsTrue()
        {
            string path = Path.GetTempFileName();
            using (new StandIn())
            {
                modules.echoEffect.echoRepeat = 33;
                modules.system.musicStartVolume_ = 20;
                // The file holds 33 and 20; the connect then overwrites these with device values,
                // and Load puts the file values back before the download sends them.
                lmDataStorage.Save(path);
                Assert.True(Comm.Run(Comm.svc.StartConnect, lmCommProcess.Connect));
                string error;
                Assert.True(lmDataStorage.Load(path, out error));

                Assert.True(Comm.Run(Comm.svc.StartDownloadData2Device, lmCommProcess.DownloadData));
                Comm.Disconnect();
                modules.echoEffect.echoRepeat = 0;
                modules.system.musicStartVolume_ = 0;
                // Zeroed locally and reconnected, so 33 and 20 can only come from what the
                // download wrote.
                Assert.True(Comm.Run(Comm.svc.StartConnect, lmCommProcess.Connect));
                Assert.Equal(33, modules.echoEffect.echoRepeat);
                Assert.Equal(20, modules.system._musicStartVolume);

                // StartCallDeviceMode needs the mode number, so it is wrapped in a lambda; the job
                // must report CallDeviceMode and succeed.
                Assert.True(Comm.Run(() => Comm.svc.StartCallDeviceMode(2), lmCommProcess.CallDeviceMode));
            }
            File.Delete(path);
        }

        [Fact]
        public void StoppedDeviceIsOfflineAfterMissedHeartbeats()
        {
            using (StandIn device = new StandIn())
            {
                Assert.True(Comm.Run(Comm.svc.StartConnect, lmCommProcess.Connect));
                Comm.offline = false;
                Comm.svc.StartOnline();                         // its Forms timer ticks in DoEvents here
                Pump(5000);
                Assert.False(Comm.offline);

                // Ending the device leaves heartbeats unanswered; within ten seconds the service
                // must report offline and mark itself disconnected.
                device.Dispose();
                Pump(10000);
                Assert.True(Comm.offline);
                Assert.False(Comm.svc.deviceIsConnected);
            }
        }

        static void Pump(int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Ends as soon as an offline is reported or the time runs out; DoEvents lets the Forms
            // timer tick on this thread, and the sleep keeps the loop from spinning.
            while (!Comm.offline && watch.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        [Fact]
        public void ResponsesWithABadChecksumOrCutShortAreRefused()
        {
            // Builds a valid acknowledgement for Online with no payload and a ReadModeName reply
            // for mode 3 carrying a name.
            byte[] ack = lmCommProtocol.GetResponse((byte)lmCommProtocol.lmCmd.Online, 0, new byte[0]);
            byte[] name = lmCommProtocol.GetResponse((byte)lmCommProtocol.lmCmd.ReadModeName, 3, lmCommProtocol.NameToBytes("Party"));
            byte[] badSum = (byte[])ack.Clone();
            // Flipping every bit of the last byte breaks the checksum without changing the length.
            badSum[badSum.Length - 1] ^= 0xFF;
            byte[] buffer = new byte[32];

            Assert.True(lmCommProtocol.CheckWriteResponseIsOk(new List<byte>(ack)));
            Assert.False(lmCommProtocol.CheckWriteResponseIsOk(new List<byte>(badSum)));
            Assert.False(lmCommProtocol.CheckWriteResponseIsOk(new List<byte>(ack.Take(ack.Length - 1))));
            Assert.False(lmCommProtocol.CheckWriteResponseIsOk(new List<byte>(lmCommProtocol.GetConnection())));   // an echo is no answer

            // A valid read response fills buffer, and the same frame one byte short is refused.
            Assert.True(lmCommProtocol.CheckReadResponseIsOk(new List<byte>(name), buffer));
            Assert.Equal(24, buffer[2]);
            Assert.False(lmCommProtocol.CheckReadResponseIsOk(new List<byte>(name.Take(name.Length - 1)), buffer));
        }
    }
}
