/*
 * Drives a serial port through the send-and-wait base class. The constructor sets fixed line
 * settings and subscribes to DataReceived. From then on, each arrival event reads whatever bytes
 * are pending and hands them to AppendRecvData. GetValidPorts probes port names by briefly opening
 * each one with a single throwaway instance, and it tries LastValidPort first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;

namespace lmComm
{
    public class lmSerialPort : lmCommBase
    {
        private SerialPort sp;

        public lmSerialPort()
        {
            sp = new SerialPort();

            sp.DataReceived += serialPort_DataReceived;

            sp.PortName = defPortName;
            sp.BaudRate = baudRate;
            sp.DataBits = dataBits;
            sp.StopBits = stopBits;
            sp.Parity = parity;
            sp.WriteTimeout = writeTimeout;
        }

        public string PortName 
        {
            get { return sp.PortName; }
            // Assignments made while the port is open are silently ignored. Close the port before
            // renaming it.
            set 
            {
                if (!sp.IsOpen)
                {
                    sp.PortName = value;
                }
            }
        }

        static string defPortName = "COM1";
        static int baudRate = 57600;
        static int dataBits = 8;
        static StopBits stopBits = StopBits.One;
        static Parity parity = Parity.None;
        static int writeTimeout = 200;

        #region 搜索打开正确端口

        /// <summary>
        /// GetValidPorts only reads this value: a non-empty name is tried before the system list.
        /// </summary>
        public static string LastValidPort = string.Empty;

        /// <summary>
        /// 返回有效的,能正确打开的端口列表. 有可能返回正确的端口列表. 没有找到, 则返回空数组
        /// </summary>
        /// <returns></returns>
        public static string[] GetValidPorts()
        {
            string[] ports = SerialPort.GetPortNames();
            // The dictionary removes duplicate names from GetPortNames and lets LastValidPort be
            // taken out so it is not probed twice.
            Dictionary<string, string> dic = new Dictionary<string, string>();
            foreach (string port in ports)
            {
                dic[port] = port;
            }

            List<string> testPorts = new List<string>();
            
                        
            // 如果上一次的端口还可以打开, 则优先
            if (LastValidPort != string.Empty)
            {                            
                // LastValidPort is tested even when the system no longer lists it, in which case
                // the open simply fails.
                testPorts.Add(LastValidPort);
                if (dic.ContainsKey(LastValidPort))
                {
                    dic.Remove(LastValidPort);
                }                
            }
            // 然后再取系统中所有有效的端口
            foreach (string port in dic.Keys)
            {                
                testPorts.Add(port);
            }

            List<string> portList = new List<string>();
            // One probe instance is reused for every port. Its PortName can change because a
            // successful open is closed right away and a failed open leaves it closed.
            lmSerialPort lmPort = new lmSerialPort();
            foreach (string port in testPorts)
            {
                lmPort.PortName = port;

                string err = string.Empty;
                if (lmPort.Open(ref err))
                {
                    portList.Add(port);
                    lmPort.Close();
                }
            }

            return portList.ToArray();
        }


        #endregion

        #region 端口打开关闭

        public bool IsOpen
        {
            get
            {
                return sp.IsOpen;
            }
        }

        /// <summary>
        /// Returns true without reopening if the port is already open. err is written only when
        /// opening throws.
        /// </summary>
        public override bool Open(ref string err)
        {
            if (IsOpen)
            {
                return true;
            }
            try
            {
                sp.Open();
                return true;
            }
            catch (Exception ex)
            {
                err = ex.Message;
                return false;
            }
        }

        public override void Close()
        {
            if (IsOpen)
            {
                sp.Close();
            }
        }

        #endregion

        #region 串口发送接收

        public int RecvBufferCount 
        {
            get { return sp.BytesToRead; }
        }

        public void Recv()
        {
            // Reads exactly the bytes pending at this moment. Later bytes arrive through a further
            // DataReceived event.
            int cnt = RecvBufferCount;
            if (cnt > 0)
            {
                byte[] dataBuf = new byte[cnt];
                sp.Read(dataBuf, 0, cnt);

                AppendRecvData(dataBuf);
            }
        }

        /// <summary>
        /// Runs on the SerialPort event thread. Any exception from the read is swallowed, so those
        /// bytes never reach AppendRecvData.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort sp = (SerialPort)sender;
            try
            {
                if (IsOpen && sp.BytesToRead > 0)
                {
                    Recv();
                }
            }
            catch (Exception)
            {

            }
        }

        protected override void Send(byte[] data)
        {
            if (!IsOpen)
            {
                // Sends made while the port is closed are dropped without error, and any exception
                // from the write is swallowed too.
                return; // 没有打开时不能发送
            }
            try
            {
                sp.Write(data, 0, data.Length);
            }
            catch
            {
            }

        }

        #endregion
    }
}
