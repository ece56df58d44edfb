/*
 * Stands in for the hardware audio processor. It listens on TCP 127.0.0.1 at the port given on
 * its command line and speaks the program's own frame format (lmCommProtocol). It holds every
 * module's data and the system parameters in the program's own model objects, starting from
 * the program's defaults, answers reads with what it holds, stores writes and acknowledges
 * them, acknowledges connect, heartbeat and offline, and prints one line per frame it handles.
 * Stopping it is how a lost connection shows.
 *   usage: mono device.exe <port>
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using lmComm;
using renleTec;
using Cmd = lmComm.lmCommProtocol.lmCmd;

namespace device
{
    static class Program
    {
        static readonly Dictionary<int, string> moduleNames = new Dictionary<int, string>
        {
            { lmModules.MusicIndex, "music" }, { lmModules.MICIndex, "MIC A" }, { lmModules.MICBIndex, "MIC B" }, { lmModules.EchoIndex, "echo" }, { lmModules.ReverbIndex, "reverb" },
            { lmModules.MainOutputIndex, "main output" }, { lmModules.AUX1Index, "AUX 1" }, { lmModules.AUX2Index, "AUX 2" }, { lmModules.SurOutputIndex, "rear output" }
        };
        static readonly object stateLock = new object();
        static readonly lmModules modules = lmModules.GetInstance();

        static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            modules.system._deviceId = new byte[] { 0x12, 0x34, 0x56, 0x78 };
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("processor stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                Thread client = new Thread(Serve);
                client.IsBackground = true;
                client.Start(listener.AcceptTcpClient());
            }
        }

        static void Serve(object obj)
        {
            TcpClient client = (TcpClient)obj;
            NetworkStream stream = client.GetStream();
            List<byte> buffer = new List<byte>();
            byte[] chunk = new byte[1024];
            int count;
            try
            {
                while ((count = stream.Read(chunk, 0, chunk.Length)) > 0)
                {
                    buffer.AddRange(new ArraySegment<byte>(chunk, 0, count));
                    int pos = 0;
                    byte cmd;
                    int param;
                    byte[] data;
                    while (lmCommProtocol.ReadFrame(buffer, ref pos, out cmd, out param, out data))
                    {
                        byte[] reply;
                        lock (stateLock)
                        {
                            reply = Handle((Cmd)cmd, param, data);
                        }
                        stream.Write(reply, 0, reply.Length);
                    }
                    buffer.RemoveRange(0, pos);
                }
            }
            catch (IOException)
            {
            }
            catch (Exception e)
            {
                // Any other exception, such as a module number missing from moduleNames, ends this
                // connection after printing, so the program sees a lost connection.
                Console.WriteLine("bad frame: " + e.Message);
            }
            client.Close();
        }

        /// <summary>
        /// Stores or reads what the frame asks for, prints it and returns the answer.
        /// </summary>
        static byte[] Handle(Cmd cmd, int param, byte[] data)
        {
            byte[] answer = new byte[0];
            int module = param >> 8;
            int id = param & 0xFF;
            short value = data.Length >= 2 ? lmCommProtocol.ToShort(data, 0) : (short)0;
            switch (cmd)
            {
                case Cmd.Connect:
                case Cmd.Online:
                case Cmd.Offline:
                    Console.WriteLine(cmd);
                    break;
                case Cmd.ReadModule:
                    answer = modules.GetModuleData(param).ToBytes();
                    Console.WriteLine("read {0} module: {1} bytes", moduleNames[param], answer.Length);
                    break;
                case Cmd.WriteModule:
                    modules.GetModuleData(param).FromBytes(data);
                    Console.WriteLine("write {0} module: {1} bytes", moduleNames[param], data.Length);
                    break;
                case Cmd.WriteParam:
                    modules.GetModuleData(module).values[id] = value;
                    Console.WriteLine("write {0} {1} = {2}", moduleNames[module], ParamName(module, id), value);
                    break;
                case Cmd.WriteEQ:
                    lmEQ.lmEQ eq = modules.GetModuleData(module).EQs[id];
                    lmModuleData.EQFromBytes(eq, data, 0);
                    Console.WriteLine("write {0} EQ {1}: {2} Hz, {3} dB, Q {4}, S {5}, {6}", moduleNames[module], id, eq.freq, eq.gain, eq.QValue, eq.SValue, eq.type);
                    break;
                case Cmd.WriteEQIsPass:
                    modules.GetModuleData(module).isPass = value != 0;
                    Console.WriteLine("write {0} EQ pass = {1}", moduleNames[module], value);
                    break;
                case Cmd.WriteDEQ:
                    Console.WriteLine("write {0} DEQ {1} {2} = {3}", moduleNames[module], id, (lmCommProtocol.lmDEQParam)data[0], lmCommProtocol.ToShort(data, 1));
                    break;
                case Cmd.WriteDEQIsPass:
                    Console.WriteLine("write {0} DEQ {1} pass = {2}", moduleNames[module], id, value);
                    break;
                case Cmd.ReadSystem:
                    answer = lmCommProtocol.GetSystemData((lmCommProtocol.lmSystemParam)param);
                    Console.WriteLine("read system {0} = {1}", (lmCommProtocol.lmSystemParam)param, norviNo.lmUtility.ByteToHexStr(answer));
                    break;
                case Cmd.WriteSystem:
                    lmCommProtocol.SetSystemData((lmCommProtocol.lmSystemParam)param, data);
                    Console.WriteLine("write system {0} = {1}", (lmCommProtocol.lmSystemParam)param, norviNo.lmUtility.ByteToHexStr(data));
                    break;
                case Cmd.ReadModeName:
                    answer = lmCommProtocol.NameToBytes(modules.system._deviceModeNames[param]);
                    Console.WriteLine("read mode {0} name = \"{1}\"", param + 1, modules.system._deviceModeNames[param]);
                    break;
                case Cmd.WriteModeName:
                    modules.system._deviceModeNames[param] = lmCommProtocol.BytesToName(data);
                    Console.WriteLine("write mode {0} name = \"{1}\"", param + 1, modules.system._deviceModeNames[param]);
                    break;
                // An unrecognised command is still acknowledged through GetResponse with an empty
                // payload, like connect, heartbeat and offline.
                default:
                    Console.WriteLine("unknown command {0:X2}", (byte)cmd);
                    break;
            }
            return lmCommProtocol.GetResponse((byte)cmd, param, answer);
        }

        static string ParamName(int module, int id)
        {
            switch (module)
            {
                case lmModules.MusicIndex: return ((lmCommProtocol.lmMusicParam)id).ToString();
                case lmModules.MICIndex:
                case lmModules.MICBIndex: return ((lmCommProtocol.lmMICParam)id).ToString();
                case lmModules.EchoIndex: return ((lmCommProtocol.lmEchoEffectParam)id).ToString();
                case lmModules.ReverbIndex: return ((lmCommProtocol.lmReverbEffectParam)id).ToString();
                case lmModules.AUX1Index:
                case lmModules.AUX2Index: return id > (int)lmCommProtocol.lmOutputBaseParam.lpfType ? ((lmCommProtocol.lmAUXParam)id).ToString() : ((lmCommProtocol.lmOutputBaseParam)id).ToString();
            }
            return id > (int)lmCommProtocol.lmOutputBaseParam.lpfType ? ((lmCommProtocol.lmOutputParam)id).ToString() : ((lmCommProtocol.lmOutputBaseParam)id).ToString();
        }
    }
}
