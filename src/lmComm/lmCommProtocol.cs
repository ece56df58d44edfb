/*
 * The program's own frame format for the processor:
 *   address 2 bytes | command 1 | data length 2 (big-endian) | parameter 2 | data | checksum 1
 * The checksum is the low byte of the sum of all bytes before it. The device answers command c
 * with command c + 0x80: a read with the data asked for, any other command with no data (the
 * acknowledgement). The parameter holds the module index (whole-module frames), the module index
 * in the high and the value id or band slot in the low byte (single values, EQ bands), the
 * lmSystemParam code or the mode index. Values go as 2-byte big-endian shorts, bools as 1/0,
 * enums as their value; a read response is copied out from the command byte on.
 */
using System;
using System.Collections.Generic;
using System.Text;
using renleTec;

namespace lmComm
{
    /// <summary>
    /// Builds outgoing frames, finds frames in received bytes and moves values between response
    /// data and the lmModules singleton. The Get builders return a complete frame ready to send.
    /// The Parse methods expect the buffer filled by CheckReadResponseIsOk, not a raw frame.
    /// </summary>
    public static class lmCommProtocol
    {
        #region 参数
        /// <summary>
        /// Each member's numeric value, from musicStartVolume 0 to deviceId 18, is what goes in the
        /// parameter field of ReadSystem and WriteSystem, so reordering or inserting members
        /// changes the codes sent.
        /// </summary>
        public enum lmSystemParam
        {
            musicStartVolume,
            musicMaxVolume,
            micStartVolume,
            micMaxVolume,
            effectStartVolume,
            effectMaxVolume,
            musicVolume,
            micVolume,
            effectVolume,
            musicInputGain,
            musicInputPort,
            systemAuthorityPassword,
            keyboardLockPassword,
            authorityUser,
            autoLockKeyboard,
            enableRemote,
            deviceModeSave,
            deviceModeCall,
            deviceId
        }

        // The value ids of a module; the module keeps its values in this order (lmModuleData).
        public enum lmMusicParam
        {
            hpfFreq,
            workMode,
            workSelect
        }

        /// <summary>
        /// Each member's value, counted from 0, becomes the low byte of the WriteParam parameter
        /// for both the MIC and MICB modules.
        /// </summary>
        public enum lmMICParam
        {
            fbe,
            hpf,
            al,
            at,
            rt,
            ratio
        }

        public enum lmEchoEffectParam
        {
            echoLevel,
            echoLevelPhase,
            directLevel,
            directLevelPhase,
            echoHPF,
            echoLPF,
            echoPreDelay,
            echoDelayTime,
            echoRepeat,
            echoRChPreDelay,
            echoRChDelayTime
        }

        public enum lmReverbEffectParam
        {
            reverbMicLevel,
            reverbMicLevelPhase,
            directMicLevel,
            directMicLevelPhase,
            reverbMusicLevel,
            reverbMusicLevelPhase,
            reverbMicHPF,
            reverbMicLPF,
            reverbMusicHPF,
            reverbMusicLPF,
            reverbPreDelay,
            reverbTime,
            reverbBassDamp,
            reverbTrebleDamp
        }

        /// <summary>
        /// Its 19 members take 0 to 18. A member added here would take 19, which leftChMute and
        /// mute already use.
        /// </summary>
        public enum lmOutputBaseParam
        {
            musicLevel,
            micLevel,
            echoLevel,
            reverbLevel,
            musicLevelPhase,
            micLevelPhase,
            echoLevelPhase,
            reverbLevelPhase,
            al,
            at,
            rt,
            lr,
            lm,
            hpfFreq,
            hpfQ,
            hpfType,
            lpfFreq,
            lpfQ,
            lpfType
        }

        // lmOutput and lmAUX number their own values on from the 19 of lmOutputBaseParam.
        public enum lmOutputParam
        {
            leftChMute = 19,
            rightChMute,
            leftChDelay,
            rightChDelay,
            cm
        }

        public enum lmAUXParam
        {
            mute = 19,
            delay
        }

        /// <summary>
        /// The member value goes as the first data byte of WriteDEQ, and GetWriteDEQParam also uses
        /// it to index deq.values.
        /// </summary>
        public enum lmDEQParam
        {
            threshold,
            ratio,
            attack,
            release
        }

        /// <summary>
        /// Every code lies below 0x80, so OR-ing ResponseFlag in gives a distinct response code and
        /// subtracting it gives the request back. IsRead picks out the three reads from the rest.
        /// </summary>
        public enum lmCmd : byte
        {
            Connect = 0x01,
            Online = 0x02,
            Offline = 0x03,
            ReadModule = 0x10,
            WriteModule = 0x11,
            WriteParam = 0x12,
            WriteEQ = 0x13,
            WriteEQIsPass = 0x14,
            WriteDEQ = 0x15,
            WriteDEQIsPass = 0x16,
            ReadSystem = 0x20,
            WriteSystem = 0x21,
            ReadModeName = 0x22,
            WriteModeName = 0x23
        }
        #endregion

        #region 常量
        private const byte AddrHi = 0x55;
        private const byte AddrLo = 0xAA;
        private const int HeadLength = 7;                   //地址2 + 命令1 + 长度2 + 参数2
        /// <summary>
        /// Set in the command byte of every response, so a command byte below it marks a request.
        /// </summary>
        public const byte ResponseFlag = 0x80;
        /// <summary>
        /// Mode names always take exactly this many bytes on the wire, because NameToBytes pads or
        /// cuts to it.
        /// </summary>
        public const int ModeNameLength = 24;
        #endregion

        #region 帧
        private static byte[] GetFrame(lmCmd cmd, int param, byte[] data)
        {
            return GetFrame((byte)cmd, param, data);
        }

        /// <summary>
        /// The frame is the header plus the data plus one checksum byte, so empty data gives an
        /// 8-byte frame. Only the low 16 bits of param and of the data length are written. For
        /// example, GetConnection gives 55 AA 01 00 00 00 00, then the checksum 0x55+0xAA+0x01 =
        /// 0x100, whose low byte 0x00 ends the frame.
        /// </summary>
        private static byte[] GetFrame(byte cmd, int param, byte[] data)
        {
            byte[] frame = new byte[HeadLength + data.Length + 1];
            frame[0] = AddrHi;
            frame[1] = AddrLo;
            frame[2] = cmd;
            frame[3] = (byte)(data.Length >> 8);
            frame[4] = (byte)data.Length;
            frame[5] = (byte)(param >> 8);
            frame[6] = (byte)param;
            data.CopyTo(frame, HeadLength);
            // The checksum covers every byte before it, header included, so it has to be computed
            // after the data is copied in.
            frame[frame.Length - 1] = Checksum(frame, 0, frame.Length - 1);
            return frame;
        }

        /// <summary>
        /// Sums in an int and keeps only the low byte, so sums past 255 wrap. Taking IList lets the
        /// same code check both a List&lt;byte&gt; receive buffer and a byte[] frame.
        /// </summary>
        private static byte Checksum(IList<byte> buf, int start, int count)
        {
            int sum = 0;
            for (int i = start; i < start + count; i++)
            {
                sum += buf[i];
            }
            return (byte)sum;
        }

        /// <summary>
        /// The device's answer to command cmd: a read's data, or no data for an acknowledgement.
        /// </summary>
        public static byte[] GetResponse(byte cmd, int param, byte[] data)
        {
            // OR-ing the flag turns WriteParam 0x12 into 0x92. The parameter and data are framed
            // just as for a request.
            return GetFrame((byte)(cmd | ResponseFlag), param, data);
        }

        /// <summary>
        /// Finds the next whole frame with a good checksum from pos on and moves pos past it. False
        /// while none is complete; pos then stays at the start of a partial frame.
        /// </summary>
        public static bool ReadFrame(List<byte> buf, ref int pos, out byte cmd, out int param, out byte[] data)
        {
            cmd = 0;
            param = 0;
            data = null;
            // Runs only while more than HeadLength bytes remain from pos, so the length bytes at
            // pos+3 and pos+4 exist before the frame is known to be complete.
            for (; pos + HeadLength < buf.Count; pos++)
            {
                if (buf[pos] != AddrHi || buf[pos + 1] != AddrLo)
                {
                    continue;
                }
                // The whole frame size comes from the big-endian length field: a data length of 2
                // gives 7 + 2 + 1 = 10 bytes.
                int length = HeadLength + (buf[pos + 3] << 8 | buf[pos + 4]) + 1;
                // A header whose frame runs past the received bytes stops the search with pos on
                // that header, so a later call can finish it once more bytes arrive.
                if (pos + length > buf.Count)
                {
                    return false;
                }
                // A bad checksum moves the scan on by just one byte, so a real frame that starts
                // inside the rejected bytes can still be found.
                if (Checksum(buf, pos, length - 1) != buf[pos + length - 1])
                {
                    continue;
                }
                cmd = buf[pos + 2];
                param = buf[pos + 5] << 8 | buf[pos + 6];
                data = buf.GetRange(pos + HeadLength, length - HeadLength - 1).ToArray();
                // Moving pos past the frame lets a caller loop on to the next one.
                pos += length;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Only these three commands get data in their answer; every other command is answered with
        /// an empty acknowledgement.
        /// </summary>
        public static bool IsRead(byte cmd)
        {
            return cmd == (byte)lmCmd.ReadModule || cmd == (byte)lmCmd.ReadSystem || cmd == (byte)lmCmd.ReadModeName;
        }

        public static bool CmdIsRead(byte[] frame)
        {
            // Reads the command byte of a built frame. Arrays shorter than three bytes count as
            // not a read.
            return frame.Length > 2 && IsRead(frame[2]);
        }

        /// <summary>
        /// Only reports whether a read response is present, without copying it out.
        /// </summary>
        public static bool CheckReadResponseIsOk(List<byte> recv)
        {
            return CheckReadResponseIsOk(recv, null);
        }

        /// <summary>
        /// True when recv holds a whole read response; it is copied into outBuffer from the command
        /// byte on: command, length (2), parameter (2), data.
        /// </summary>
        public static bool CheckReadResponseIsOk(List<byte> recv, byte[] outBuffer)
        {
            // Scans from the start of recv on every call, so frames already seen are read again.
            // Requests and write acknowledgements are passed over, and the first read response
            // decides the result.
            int pos = 0;
            byte cmd;
            int param;
            byte[] data;
            while (ReadFrame(recv, ref pos, out cmd, out param, out data))
            {
                if (cmd < ResponseFlag || !IsRead((byte)(cmd - ResponseFlag)))
                {
                    continue;
                }
                if (outBuffer != null)
                {
                    // outBuffer needs 5 header bytes plus the data, so a 2-byte system value needs
                    // at least 7. A buffer that is too small gives false even though a response
                    // was found.
                    if (HeadLength - 2 + data.Length > outBuffer.Length)
                    {
                        return false;
                    }
                    // ResponseData, ParseModuleData, ParseSystemData and ParseDeviceModeNameData
                    // read this layout: length at 1..2, parameter at 3..4 and data from 5.
                    outBuffer[0] = cmd;
                    outBuffer[1] = (byte)(data.Length >> 8);
                    outBuffer[2] = (byte)data.Length;
                    outBuffer[3] = (byte)(param >> 8);
                    outBuffer[4] = (byte)param;
                    data.CopyTo(outBuffer, HeadLength - 2);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when recv holds a whole acknowledgement (any of them, not only the latest frame).
        /// </summary>
        public static bool CheckWriteResponseIsOk(List<byte> recv)
        {
            // Any acknowledgement counts, whatever command it answers. ReadFrame passes over
            // frames with a bad checksum.
            int pos = 0;
            byte cmd;
            int param;
            byte[] data;
            while (ReadFrame(recv, ref pos, out cmd, out param, out data))
            {
                // An answer to a read is not an acknowledgement, so a buffer holding only read
                // answers gives false.
                if (cmd >= ResponseFlag && !IsRead((byte)(cmd - ResponseFlag)))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 数值
        public static byte[] ShortBytes(int value)
        {
            // Big-endian, keeping the low 16 bits: ShortBytes(-20) gives FF EC and ShortBytes(1)
            // gives 00 01.
            return new byte[] { (byte)(value >> 8), (byte)value };
        }

        public static short ToShort(byte[] buf, int offset)
        {
            // The short cast restores the sign: FF EC is 65516 as an int and -20 as a short.
            return (short)(buf[offset] << 8 | buf[offset + 1]);
        }

        // The data of a response copied out by CheckReadResponseIsOk.
        private static byte[] ResponseData(byte[] buf)
        {
            // Takes the data length from bytes 1..2 of the copied-out response rather than from
            // the array's size, so a buffer larger than the response still works.
            byte[] data = new byte[buf[1] << 8 | buf[2]];
            Array.Copy(buf, HeadLength - 2, data, 0, data.Length);
            return data;
        }

        public static byte[] NameToBytes(string name)
        {
            // PadRight then Substring always gives 24 characters: "Party" gets 19 spaces and a
            // longer name is cut. The ASCII encoder turns characters outside ASCII into '?'.
            return Encoding.ASCII.GetBytes(name.PadRight(ModeNameLength).Substring(0, ModeNameLength));
        }

        public static string BytesToName(byte[] data)
        {
            // Removes padding spaces and NUL bytes from the end only, so a name sent through
            // NameToBytes comes back without its padding.
            return Encoding.ASCII.GetString(data).TrimEnd(' ', '\0');
        }

        /// <summary>
        /// One byte per character, the digit's value ("0000" gives 4 zero bytes).
        /// </summary>
        public static byte[] lmPassword2Binary(string digits)
        {
            byte[] bytes = new byte[digits.Length];
            for (int i = 0; i < bytes.Length; i++)
            {
                // Characters other than digits are not rejected. Each becomes its code minus that
                // of '0', cast to a byte, so 'A' gives 17.
                bytes[i] = (byte)(digits[i] - '0');
            }
            return bytes;
        }
        #endregion

        #region 连接
        /// <summary>
        /// Connect, Online and Offline carry no data and a zero parameter.
        /// </summary>
        public static byte[] GetConnection()
        {
            return GetFrame(lmCmd.Connect, 0, new byte[0]);
        }

        public static byte[] GetOnline()
        {
            return GetFrame(lmCmd.Online, 0, new byte[0]);
        }

        public static byte[] GetOffline()
        {
            return GetFrame(lmCmd.Offline, 0, new byte[0]);
        }
        #endregion

        #region 模块
        /// <summary>
        /// Sends an empty read frame. The answer reaches ParseModuleData by way of
        /// CheckReadResponseIsOk.
        /// </summary>
        public static byte[] GetReadModuleCmd(int moduleIndex)
        {
            return GetFrame(lmCmd.ReadModule, moduleIndex, new byte[0]);
        }

        public static byte[] GetWriteModuleCmd(int moduleIndex)
        {
            // Sends the whole module as the model holds it, so every stored value is written, not
            // only the one just changed.
            return GetFrame(lmCmd.WriteModule, moduleIndex, lmModules.GetInstance().GetModuleData(moduleIndex).ToBytes());
        }

        /// <summary>
        /// Fills the module the response names, in place.
        /// </summary>
        public static void ParseModuleData(byte[] buf)
        {
            // The module index comes from the response's parameter bytes, not from the request. An
            // index for which GetModuleData gives null drops the response.
            lmModuleData data = lmModules.GetInstance().GetModuleData(buf[3] << 8 | buf[4]);
            if (data != null)
            {
                data.FromBytes(ResponseData(buf));
            }
        }

        private static byte[] GetWriteParam(int moduleIndex, int id, short value)
        {
            // Puts the module index in the high byte and the value id in the low byte: module 3
            // with id 2 gives parameter 0x0302.
            return GetFrame(lmCmd.WriteParam, moduleIndex << 8 | id, ShortBytes(value));
        }

        /// <summary>
        /// The band's slot is its place among all bands of the module (an output's right channel
        /// follows its left one).
        /// </summary>
        public static byte[] GetWriteEQ(int moduleIndex, lmEQ.lmEQ eq)
        {
            // IndexOf compares references, since lmEQ does not override Equals. Only the band
            // object that the module holds finds its slot; any other lmEQ falls back to its own
            // index field.
            int slot = Array.IndexOf(lmModules.GetInstance().GetModuleData(moduleIndex).EQs, eq);
            byte[] data = new byte[lmModuleData.EQByteCount];
            lmModuleData.EQToBytes(eq, data, 0);
            return GetFrame(lmCmd.WriteEQ, moduleIndex << 8 | (slot < 0 ? eq.index : slot), data);
        }

        public static byte[] GetWriteEQIsPass(int moduleIndex, bool isPass)
        {
            // Switches all EQ bands of the module at once: the parameter's low byte is 0 and the
            // value goes as the short 1 or 0.
            return GetFrame(lmCmd.WriteEQIsPass, moduleIndex << 8, ShortBytes(isPass ? 1 : 0));
        }

        public static byte[] GetWriteDEQIsPass(int moduleIndex, int eqIndex, bool isPass)
        {
            // Unlike the EQ pass frame, this names one dynamic band by eqIndex in the low byte.
            return GetFrame(lmCmd.WriteDEQIsPass, moduleIndex << 8 | eqIndex, ShortBytes(isPass ? 1 : 0));
        }

        /// <summary>
        /// Data: the value id (1 byte) and the value.
        /// </summary>
        public static byte[] GetWriteDEQParam(int moduleIndex, lmDEQ deq, lmDEQParam param)
        {
            // Reads the value from deq.values at the param position, so the band must already hold
            // the new value. A threshold of -20 gives data 00 FF EC.
            byte[] value = ShortBytes(deq.values[(int)param]);
            return GetFrame(lmCmd.WriteDEQ, moduleIndex << 8 | deq.index, new byte[] { (byte)param, value[0], value[1] });
        }

        public static byte[] GetWriteMusicParam(lmMusicParam param, short value)
        {
            return GetWriteParam(lmModules.MusicIndex, (int)param, value);
        }

        public static byte[] GetWriteMICParam(lmMICParam param, short value)
        {
            return GetWriteParam(lmModules.MICIndex, (int)param, value);
        }

        public static byte[] GetWriteMICBParam(lmMICParam param, short value)
        {
            return GetWriteParam(lmModules.MICBIndex, (int)param, value);
        }

        public static byte[] GetWriteEchoEffect(lmEchoEffectParam param, short value)
        {
            return GetWriteParam(lmModules.EchoIndex, (int)param, value);
        }

        public static byte[] GetWriteReverbEffect(lmReverbEffectParam param, short value)
        {
            return GetWriteParam(lmModules.ReverbIndex, (int)param, value);
        }

        public static byte[] GetWriteOutputBase(short moduleIndex, lmOutputBaseParam param, short value)
        {
            return GetWriteParam(moduleIndex, (int)param, value);
        }

        public static byte[] GetWriteOutput(short moduleIndex, lmOutputParam param, short value)
        {
            return GetWriteParam(moduleIndex, (int)param, value);
        }

        public static byte[] GetWriteAUX(short moduleIndex, lmAUXParam param, short value)
        {
            return GetWriteParam(moduleIndex, (int)param, value);
        }
        #endregion

        #region 系统
        /// <summary>
        /// The parameter is the lmSystemParam value, and the reply goes through ParseSystemData.
        /// </summary>
        public static byte[] GetReadSystemModule(lmSystemParam param)
        {
            return GetFrame(lmCmd.ReadSystem, (int)param, new byte[0]);
        }

        public static byte[] GetWriteSystemModule(lmSystemParam param, short value)
        {
            return GetFrame(lmCmd.WriteSystem, (int)param, ShortBytes(value));
        }

        /// <summary>
        /// The password bytes go as they are, for example the output of lmPassword2Binary, and the
        /// length field is set from their count.
        /// </summary>
        public static byte[] GetWriteSystemPasswordModule(lmSystemParam param, byte[] password)
        {
            return GetFrame(lmCmd.WriteSystem, (int)param, password);
        }

        public static void ParseSystemData(byte[] buf)
        {
            // The parameter bytes are cast to lmSystemParam without a check, so a code with no
            // case in SetSystemData stores nothing.
            SetSystemData((lmSystemParam)(buf[3] << 8 | buf[4]), ResponseData(buf));
        }

        /// <summary>
        /// Stores a system value without sending it: passwords and the device ID as their bytes,
        /// everything else from a short, through the bounding setters and converters of
        /// lmSystemModule.
        /// </summary>
        public static void SetSystemData(lmSystemParam param, byte[] data)
        {
            lmSystemModule s = lmModules.GetInstance().system;
            // Data shorter than two bytes reads as 0, so an empty response sets the short-based
            // values to 0 and the bools to false.
            short v = data.Length >= 2 ? ToShort(data, 0) : (short)0;
            switch (param)
            {
                case lmSystemParam.musicStartVolume: s.musicStartVolume_ = v; break;
                case lmSystemParam.musicMaxVolume: s.musicMaxVolume_ = v; break;
                case lmSystemParam.micStartVolume: s.micStartVolume_ = v; break;
                case lmSystemParam.micMaxVolume: s.micMaxVolume_ = v; break;
                case lmSystemParam.effectStartVolume: s.effectStartVolume_ = v; break;
                case lmSystemParam.effectMaxVolume: s.effectMaxVolume_ = v; break;
                case lmSystemParam.musicVolume: s.musicVolume_ = v; break;
                case lmSystemParam.micVolume: s.micVolume_ = v; break;
                case lmSystemParam.effectVolume: s.effectVolume_ = v; break;
                case lmSystemParam.musicInputGain: s._musicInputGain = lmSystemModule.short2Gain(v); break;
                case lmSystemParam.musicInputPort: s._musicInputPort = lmSystemModule.short2Port(v); break;
                case lmSystemParam.systemAuthorityPassword: s._systemAuthorityPassword = data; break;
                case lmSystemParam.keyboardLockPassword: s._keyboardLockPassword = data; break;
                case lmSystemParam.authorityUser: s._user = lmSystemModule.short2User(v); break;
                case lmSystemParam.autoLockKeyboard: s._isAutoLockKeyboard = v != 0; break;
                case lmSystemParam.enableRemote: s._isEnableRemote = v != 0; break;
                case lmSystemParam.deviceModeSave: s.deviceModeSave_ = v; break;
                case lmSystemParam.deviceModeCall: s.deviceModeCall_ = v; break;
                case lmSystemParam.deviceId: s._deviceId = data; break;
            }
        }

        /// <summary>
        /// A system value as SetSystemData takes it.
        /// </summary>
        public static byte[] GetSystemData(lmSystemParam p)
        {
            lmSystemModule s = lmModules.GetInstance().system;
            switch (p)
            {
                // Gain and port go as their enum values, bools as 1 or 0 and the user through
                // lmUser2Short, mirroring the conversions in SetSystemData.
                case lmSystemParam.musicStartVolume: return ShortBytes(s._musicStartVolume);
                case lmSystemParam.musicMaxVolume: return ShortBytes(s._musicMaxVolume);
                case lmSystemParam.micStartVolume: return ShortBytes(s._micStartVolume);
                case lmSystemParam.micMaxVolume: return ShortBytes(s._micMaxVolume);
                case lmSystemParam.effectStartVolume: return ShortBytes(s._effectStartVolume);
                case lmSystemParam.effectMaxVolume: return ShortBytes(s._effectMaxVolume);
                case lmSystemParam.musicVolume: return ShortBytes(s._musicVolume);
                case lmSystemParam.micVolume: return ShortBytes(s._micVolume);
                case lmSystemParam.effectVolume: return ShortBytes(s._effectVolume);
                case lmSystemParam.musicInputGain: return ShortBytes((short)s._musicInputGain);
                case lmSystemParam.musicInputPort: return ShortBytes((short)s._musicInputPort);
                case lmSystemParam.systemAuthorityPassword: return s._systemAuthorityPassword;
                case lmSystemParam.keyboardLockPassword: return s._keyboardLockPassword;
                case lmSystemParam.authorityUser: return ShortBytes(lmSystemModule.lmUser2Short(s._user));
                case lmSystemParam.autoLockKeyboard: return ShortBytes(s._isAutoLockKeyboard ? 1 : 0);
                case lmSystemParam.enableRemote: return ShortBytes(s._isEnableRemote ? 1 : 0);
                case lmSystemParam.deviceModeSave: return ShortBytes(s._deviceModeSave);
                case lmSystemParam.deviceModeCall: return ShortBytes(s._deviceModeCall);
            }
            // deviceId, and any code not matched above, returns the device ID bytes.
            return s._deviceId;
        }

        public static byte[] GetReadDeviceModeName(byte modeIndex)
        {
            // A byte mode index can fill only the low byte, so the parameter's high byte is always
            // 0.
            return GetFrame(lmCmd.ReadModeName, modeIndex, new byte[0]);
        }

        /// <summary>
        /// The name goes as 24 ASCII bytes padded with spaces.
        /// </summary>
        public static byte[] GetWriteDeviceMode(short modeIndex, string modeName)
        {
            return GetFrame(lmCmd.WriteModeName, modeIndex, NameToBytes(modeName));
        }

        public static void ParseDeviceModeNameData(byte[] buf, int modeIndex)
        {
            // The mode index comes from the caller, not from the response parameter, so it must
            // match the index that was read. The name is stored with its padding trimmed.
            lmModules.GetInstance().system._deviceModeNames[modeIndex] = BytesToName(ResponseData(buf));
        }
        #endregion
    }
}
