/*
 * Captures stereo PCM through DirectSound on a ThreadBase worker. Init opens the device and builds
 * the wave format. StartCapture creates a circular buffer of 16 equal blocks, with a notification
 * at the last byte of each block that signals the base class's run event, so each filled block
 * wakes the worker. Each wake runs CaptureData, which reads every whole block between the last
 * read offset and the DirectSound read position, converts the bytes to floats and raises the
 * registered handler with the float array as sender. Init must succeed before StartCapture, and
 * the worker must be started for notifications to be serviced.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Microsoft.DirectX;
using Microsoft.DirectX.DirectSound;

namespace renbeRen.AudioAnalysis
{
    public class DSAudioIn : ThreadBase
    {
        /// <summary>
        /// 通知点的个数，目前为16个
        /// </summary>
        public const int NOTIFY_NUM = 16;

        private const int NOTIFY_FREQ = 8;  //一秒钟通知八次

        private Capture captureDevice;          //捕获设备

        private WaveFormat waveFormat;          //捕获的音频数据格式

        private CaptureBuffer recvBuffer;       //捕获缓冲区

        private Notify notify;                  //捕获通知事件

        /// <summary>
        /// Byte offset of the next unread data in the circular buffer. It is reset to 0 whenever
        /// the buffer is recreated.
        /// </summary>
        private int nextCaptureOffset;          //下一次捕获的位置

        private int notifySize;                 //每次捕获数据块大小

        private int bufferSize;                 //缓冲区大小，每次捕获数据块大小*通知点个数

        private bool isCapturing = false;       //是否已经开始捕获

        /// <summary>
        /// 音频数据处理完成后的处理（发往界面显示、FFT计算等）
        /// </summary>
        private EventHandler MICAudioDataProcessHandler;

        public DSAudioIn()
        {

        }

        public bool Init(CaptureDevice captureDevice, CaptureFormat captureFormat)
        {
            if (InitCaptureDevice(captureDevice.guid) == true)
            {
                waveFormat = CreateWaveFormat(captureFormat);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Each enumerated device is opened as a Capture and disposed before the next one, while
        /// its GUID and description are listed.
        /// </summary>
        public static List<CaptureDevice> GetCaptureDevicesInfo()
        {
            List<CaptureDevice> dev_list = new List<CaptureDevice>();
            CaptureDevicesCollection deviceCaptures = new CaptureDevicesCollection();
            foreach (DeviceInformation dev in deviceCaptures)
            {
                Capture capture = new Capture(dev.DriverGuid);
                CaptureDevice audio_device = new CaptureDevice();
                audio_device.guid = dev.DriverGuid;
                audio_device.description = dev.Description;
                dev_list.Add(audio_device);

                capture.Dispose();
            }

            return dev_list;
        }

        /// <summary>
        /// 显示当前捕获设备的相关参数信息
        /// </summary>
        private void DisplayCaptureDevice()
        {
            // Only writes the supported format names to the console.
            if (captureDevice != null)
            {
                CaptureCaps caps = captureDevice.Caps;

                if (caps.Format11KhzMono16Bit) Console.WriteLine("Format11KhzMono16Bit");
                if (caps.Format11KhzMono8Bit) Console.WriteLine("Format11KhzMono8Bit");
                if (caps.Format11KhzStereo16Bit) Console.WriteLine("Format11KhzStereo16Bit");
                if (caps.Format11KhzStereo8Bit) Console.WriteLine("Format11KhzStereo8Bit");
                if (caps.Format22KhzMono16Bit) Console.WriteLine("Format22KhzMono16Bit");
                if (caps.Format22KhzMono8Bit) Console.WriteLine("Format22KhzMono8Bit");
                if (caps.Format22KhzStereo16Bit) Console.WriteLine("Format22KhzStereo16Bit");
                if (caps.Format22KhzStereo8Bit) Console.WriteLine("Format22KhzStereo8Bit");
                if (caps.Format44KhzMono16Bit) Console.WriteLine("Format44KhzMono16Bit");
                if (caps.Format44KhzMono8Bit) Console.WriteLine("Format44KhzMono8Bit");
                if (caps.Format44KhzStereo16Bit) Console.WriteLine("Format44KhzStereo16Bit");
                if (caps.Format44KhzStereo8Bit) Console.WriteLine("Format44KhzStereo8Bit");
                if (caps.Format48KhzMono16Bit) Console.WriteLine("Format48KhzMono16Bit");
                if (caps.Format48KhzMono8Bit) Console.WriteLine("Format48KhzMono8Bit");
                if (caps.Format48KhzStereo16Bit) Console.WriteLine("Format48KhzStereo16Bit");
                if (caps.Format48KhzStereo8Bit) Console.WriteLine("Format48KhzStereo8Bit");
                if (caps.Format96KhzMono16Bit) Console.WriteLine("Format96KhzMono16Bit");
                if (caps.Format96KhzMono8Bit) Console.WriteLine("Format96KhzMono8Bit");
                if (caps.Format96KhzStereo16Bit) Console.WriteLine("Format96KhzStereo16Bit");
                if (caps.Format96KhzStereo8Bit) Console.WriteLine("Format96KhzStereo8Bit");
            }
        }

        /// <summary>
        /// 开始录音捕获
        /// </summary>
        public bool StartCapture()
        {
            // A call while already capturing returns true without rebuilding anything. Otherwise
            // the buffer and notifications are rebuilt from waveFormat and captureDevice, so Init
            // must have succeeded, and any exception is written to the console and returned as
            // false.
            if (isCapturing)
            {
                return true;
            }

            try
            {
                //创建音频捕获缓冲区
                CreateCaptureBuffer();
                //初始化通知事件
                InitNotifications();
                //开始捕获
                recvBuffer.Start(true);

                isCapturing = true;

                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("start capture exception："+ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 停止录音捕获
        /// </summary>
        public void StopCapture()
        {
            // The flag is cleared before the buffer stops, so ProcessData drops any block read in
            // the meantime. Exceptions from stopping are ignored.
            if (isCapturing == false)
            {
                return;
            }
            isCapturing = false;

            try
            {
                recvBuffer.Stop();
            }
            catch
            {

            }
        }

        /// <summary>
        /// 初始化当前捕获设备
        /// </summary>
        /// <returns></returns>
        private bool InitCaptureDevice(Guid guid)
        {
            try
            {
                // Releases any previously opened device first. If opening the new one throws
                // DirectXException, the error is shown, false is returned and captureDevice stays
                // null.
                if (null != captureDevice)
                {
                    captureDevice.Dispose();
                    captureDevice = null;
                }
                captureDevice = new Capture(guid);
            }
            catch (DirectXException ex)
            {
                MessageBox.Show(ex.ToString());
                return false;
            }

            return true;
        }

        /// <summary>
        /// 创建波形格式
        /// </summary>
        /// <returns>波形格式</returns>
        private WaveFormat CreateWaveFormat(CaptureFormat fmt)
        {
            // BlockAlign is the byte count of one frame across all channels: two 16-bit channels
            // give 4 bytes, and at 48000 Hz that makes 192000 bytes per second.
            short nBitPersample = fmt.sampleAccuracy;
            if (nBitPersample != AudioParams.SamplingAccuracy_24Bit)
            {
                nBitPersample = AudioParams.SamplingAccuracy_16Bit;
            }
            WaveFormat format = new WaveFormat();

            format.FormatTag = WaveFormatTag.Pcm;
            format.SamplesPerSecond = fmt.sampleFreq;
            format.BitsPerSample = nBitPersample;
            format.Channels = AudioParams.AUDIO_CHANNELS;
            format.BlockAlign = (short)(format.Channels * (format.BitsPerSample / 8));
            format.AverageBytesPerSecond = format.BlockAlign * format.SamplesPerSecond;
            return format;
        }

        /// <summary>
        /// 创建捕获缓冲区
        /// </summary>
        private void CreateCaptureBuffer()
        {
            if (null != notify)
            {
                notify.Dispose();
                notify = null;
            }
            if (null != recvBuffer)
            {
                recvBuffer.Dispose();
                recvBuffer = null;
            }
            //最小为1S的1/8，与1024之间取大的一个
            notifySize = (1024 > waveFormat.AverageBytesPerSecond / NOTIFY_FREQ) ? 1024 : (waveFormat.AverageBytesPerSecond / NOTIFY_FREQ);
            // Rounding down to whole frames keeps block boundaries on sample frames. At 192000
            // bytes per second a block is 24000 bytes, already a multiple of 4, so the buffer is
            // 384000 bytes; 24-bit stereo at 48000 Hz gives 36000 with BlockAlign 6.
            if (waveFormat.BlockAlign != 0)
            {
                notifySize -= notifySize % waveFormat.BlockAlign;
            }
            //总的缓冲区大小为通知大小的16倍
            bufferSize = notifySize * NOTIFY_NUM;

            CaptureBufferDescription bufferDescription = new CaptureBufferDescription();
            bufferDescription.BufferBytes = bufferSize;
            bufferDescription.Format = waveFormat;

            recvBuffer = new CaptureBuffer(bufferDescription, captureDevice);
            // The new buffer fills from byte 0, so the read offset starts there too.
            nextCaptureOffset = 0;
        }

        /// <summary>
        /// 初始通知事件
        /// </summary>
        private bool InitNotifications()
        {
            if (null == recvBuffer)
            {
                MessageBox.Show("未创建录音缓冲区");
                return false;
            }

            //创建捕获事件
            BufferPositionNotify[] bufferPositionNotify = new BufferPositionNotify[NOTIFY_NUM + 1];
            for (int i = 0; i < NOTIFY_NUM; i++)
            {
                // Block i signals when capture passes its last byte, i * notifySize + notifySize -
                // 1, which is 23999, 47999 and so on for 24000-byte blocks. Every position signals
                // run_event_, waking the worker's Run.
                bufferPositionNotify[i].Offset = notifySize * i + notifySize - 1;
                bufferPositionNotify[i].EventNotifyHandle = run_event_.SafeWaitHandle.DangerousGetHandle();
            }
            notify = new Notify(recvBuffer);
            notify.SetNotificationPositions(bufferPositionNotify, NOTIFY_NUM);

            return true;
        }

        /// <summary>
        /// 录制音频数据
        /// </summary>
        private void CaptureData()
        {
            byte[] data = null;
            int readPosition = 0;
            int capturePosition = 0;
            int lockSize = 0;

            // Only data up to the read position may be read. The distance from nextCaptureOffset
            // wraps around and is cut to whole blocks: with a 384000-byte buffer, offset 360000
            // and read position 30000, the distance is -330000 + 384000 = 54000, rounded down to
            // 48000. Two blocks are read, and the offset becomes 408000 mod 384000 = 24000.
            recvBuffer.GetCurrentPosition(out capturePosition, out readPosition);
            lockSize = readPosition - this.nextCaptureOffset;

            if (lockSize < 0)
            {
                lockSize += bufferSize;
            }
            lockSize -= lockSize % notifySize;

            // Less than one whole block pending reads nothing and leaves the offset unchanged.
            if (0 == lockSize)
            {
                return;
            }

            data = (byte[])recvBuffer.Read(nextCaptureOffset, typeof(byte), LockFlag.None, lockSize);

            ProcessData(data);

            nextCaptureOffset += data.Length;
            nextCaptureOffset %= bufferSize;
        }

        /// <summary>
        /// ThreadBase calls this once for each signal on run_event_, and here those signals come
        /// from the DirectSound notifications.
        /// </summary>
        protected override void Run()
        {
            CaptureData();
        }

        /// <summary>
        /// 注册音频数据处理完成后的事件
        /// </summary>
        /// <param name="handler"></param>
        public void RegisterAudioDataHandler(EventHandler handler)
        {
            MICAudioDataProcessHandler += handler;
        }

        //当前声卡采样精度
        private SamplingAccuracy samplingAccuracy
        {
            get
            {
                // Must match CreateWaveFormat: any sample size other than the 16-bit constant is
                // decoded as 24-bit.
                if (this.waveFormat.BitsPerSample != AudioParams.SamplingAccuracy_16Bit)
                {
                    return SamplingAccuracy.SamplingAccuracy_24Bit;
                }
                else
                {
                    return SamplingAccuracy.SamplingAccuracy_16Bit;
                }
            }
        }
        /// <summary>
        /// 每次收集完一个小的Buffer的数据后，发送对应的事件及通知——MIC数据采集完成！
        /// </summary>
        /// <param name="data"></param>
        private void ProcessData(byte[] data)
        {
            // Conversion happens only when a handler is registered. The float array is sent as the
            // sender, which AudioBuffer.RecvAudioDataHandler casts back.
            if (isCapturing == false)
            {
                return;
            }

            if (MICAudioDataProcessHandler != null)
            {
                float[] streoData = Utility.FixedPoint2Float(data, samplingAccuracy);
                MICAudioDataProcessHandler(streoData, EventArgs.Empty);
            }
        }
    }
}
