/*
 * Holds the processor's system settings in memory and pushes each change to the device. Every
 * public property setter stores the value in its matching public field and then sends it through
 * the lmCommService instance that commSvc returns. The underscore-suffixed setters only store a
 * bounded value and send nothing. ConstraintParam and ConstraintParamFromFile bound the stored
 * volumes after fields have been filled directly. The static converters translate between the
 * short codes sent to the device and the lmUser, lmMusicInputGain and lmMusicInputPort enums.
 */
using System;
using lmComm;
using norviNo;

namespace renleTec
{
    /// <summary>
    /// Fields are public, so code that writes them directly skips both the bounds and the device
    /// update; call ConstraintParam afterwards when values may be out of range.
    /// </summary>
    public class lmSystemModule
    {
        #region 常量
        /// <summary>
        /// Count of stored device modes: the slots of the mode-name array and the index checks
        /// in the name accessors; the mode setters bound an index to 0 to 8.
        /// </summary>
        public const int DEVICE_MODE_NUMBER = 9;
        /// <summary>
        /// Longest mode name kept; SetDeviceModeName cuts anything longer to this many characters.
        /// </summary>
        public const int deviceModeNameLength = 20;
        /// <summary>
        /// Digit counts of the two passwords; the keyboardLockPassword and systemAuthorityPassword
        /// setters throw unless the array has exactly 4 or 6 bytes.
        /// </summary>
        public const int KeyLockPasswordLength = 4;
        public const int SystemAuthorityPasswordLength = 6;
        private const int deviceIdLength = 4;
        /// <summary>
        /// Volume ceilings used by the constraint code: 0x52 is 82 for music and microphone, and
        /// effect stops at 70. The maximum-volume fields start at these values.
        /// </summary>
        public const short MUSIC_MAX_VOLUME = 0x52;
        public const short MIC_MAX_VOLUME = 0x52;
        public const short EFFECT_MAX_VOLUME = 70;
        #endregion

        #region 默认常量
        /// <summary>
        /// Default passwords as digit strings, converted to bytes by lmPassword2Binary in the
        /// constructor.
        /// </summary>
        public const string DefKeyLockPassword = "0000";
        public const string DefSystemAuthorityPassword = "000000";
        #endregion

        /// <summary>
        /// One name per device mode, indexed 0 to 8; the constructor puts an empty string in every
        /// slot.
        /// </summary>
        public string[] _deviceModeNames = new string[DEVICE_MODE_NUMBER];
        /// <summary>
        /// Mode indices; their underscore setters pass them through ConstrainValue with bounds 0
        /// and 8.
        /// </summary>
        public short _deviceModeSave;
        public short _deviceModeCall;
        public lmMusicInputGain _musicInputGain;
        /// <summary>
        /// The arrays allocated here are replaced in the constructor by the arrays
        /// lmPassword2Binary returns.
        /// </summary>
        public byte[] _systemAuthorityPassword = new byte[SystemAuthorityPasswordLength];
        public byte[] _keyboardLockPassword = new byte[KeyLockPasswordLength];
        /// <summary>
        /// Start, maximum and current volume for each channel; ConstraintParam checks start and
        /// current against the channel's maximum.
        /// </summary>
        public short _musicStartVolume;
        public short _musicMaxVolume = MUSIC_MAX_VOLUME;
        public short _micStartVolume;
        public short _micMaxVolume = MIC_MAX_VOLUME;
        public short _effectStartVolume;
        public short _effectMaxVolume = EFFECT_MAX_VOLUME;
        /// <summary>
        /// Exposed read-only through deviceId, but the getter returns this same array, so callers
        /// can change its contents.
        /// </summary>
        public byte[] _deviceId = new byte[deviceIdLength];
        public lmUser _user;
        public bool _isAutoLockKeyboard;
        public lmMusicInputPort _musicInputPort;
        public bool _isEnableRemote;
        public short _musicVolume;
        public short _micVolume;
        public short _effectVolume;

        /// <summary>
        /// The loop fills every name before anything can read it, so GetDeviceModeName returns an
        /// empty string rather than null for modes never named. Passwords are written straight into
        /// the fields, so no password message is sent to the device here.
        /// </summary>
        public lmSystemModule()
        {
            for (int i = 0; i < this._deviceModeNames.Length; i++)
            {
                this._deviceModeNames[i] = string.Empty;
            }
            this._systemAuthorityPassword = lmCommProtocol.lmPassword2Binary(DefSystemAuthorityPassword);
            this._keyboardLockPassword = lmCommProtocol.lmPassword2Binary(DefKeyLockPassword);
        }

        /// <summary>
        /// Bounds every volume in two stages: first the maxima against the fixed ceilings, then
        /// start and current volumes against those maxima. Reversing the stages would check start
        /// and current values against a maximum that may itself still be out of range. Only fields
        /// are written, so nothing is sent to the device.
        /// </summary>
        public void ConstraintParam()
        {
            this._musicMaxVolume = norviNo.lmUtility.ConstrainValue(this._musicMaxVolume, 0, MUSIC_MAX_VOLUME);
            this._micMaxVolume = norviNo.lmUtility.ConstrainValue(this._micMaxVolume, 0, MIC_MAX_VOLUME);
            this._effectMaxVolume = norviNo.lmUtility.ConstrainValue(this._effectMaxVolume, 0, EFFECT_MAX_VOLUME);
            this._musicStartVolume = norviNo.lmUtility.ConstrainValue(this._musicStartVolume, 0, this._musicMaxVolume);
            this._micStartVolume = norviNo.lmUtility.ConstrainValue(this._micStartVolume, 0, this._micMaxVolume);
            this._effectStartVolume = norviNo.lmUtility.ConstrainValue(this._effectStartVolume, 0, this._effectMaxVolume);
            this._musicVolume = norviNo.lmUtility.ConstrainValue(this._musicVolume, 0, this._musicMaxVolume);
            this._micVolume = norviNo.lmUtility.ConstrainValue(this._micVolume, 0, this._micMaxVolume);
            this._effectVolume = norviNo.lmUtility.ConstrainValue(this._effectVolume, 0, this._effectMaxVolume);
        }

        /// <summary>
        /// Bounds all volumes, then sets each current volume equal to its start volume, so the
        /// current volumes held before the call are discarded. ConstraintParam must run first so
        /// the copied start volumes are already within their maxima.
        /// </summary>
        public void ConstraintParamFromFile()
        {
            this.ConstraintParam();
            this._musicVolume = this._musicStartVolume;
            this._micVolume = this._micStartVolume;
            this._effectVolume = this._effectStartVolume;
        }

        /// <summary>
        /// Stores a mode name and sends it. An index outside 0 to 8 is ignored without any message
        /// or exception. A null name throws NullReferenceException at the length check. A
        /// 25-character name is cut to its first 20 characters before it is stored and passed to
        /// UpdateDeviceMode, so the stored and sent names match.
        /// </summary>
        public void SetDeviceModeName(short modeIndex, string name)
        {
            if ((modeIndex >= 0) && (modeIndex < DEVICE_MODE_NUMBER))
            {
                if (name.Length > deviceModeNameLength)
                {
                    name = name.Substring(0, deviceModeNameLength);
                }
                this._deviceModeNames[modeIndex] = name;
                this.commSvc.UpdateDeviceMode(modeIndex, name);
            }
        }

        /// <summary>
        /// Returns the stored name, or an empty string for an index outside 0 to 8, so callers need
        /// no range check.
        /// </summary>
        public string GetDeviceModeName(short modeIndex)
        {
            if ((modeIndex >= 0) && (modeIndex < DEVICE_MODE_NUMBER))
            {
                return this._deviceModeNames[modeIndex];
            }
            return string.Empty;
        }

        /// <summary>
        /// Device code for the rights level: User gives 0 and every other lmUser value gives 1;
        /// short2User reverses it.
        /// </summary>
        public static short lmUser2Short(lmUser user)
        {
            if (user == lmUser.User)
            {
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Runs the code through ConstrainValue with bounds 0 and 2, then maps 0, 1 and 2 to the 0,
        /// 3 and 6 dB gains; any unmatched value falls back to Input0dB.
        /// </summary>
        public static lmMusicInputGain short2Gain(short gain)
        {
            gain = norviNo.lmUtility.ConstrainValue(gain, 0, 2);
            switch (gain)
            {
                case 0:
                    return lmMusicInputGain.Input0dB;

                case 1:
                    return lmMusicInputGain.Input3dB;

                case 2:
                    return lmMusicInputGain.Input6dB;
            }
            return lmMusicInputGain.Input0dB;
        }

        /// <summary>
        /// Same cast the musicInputGain setter sends to the device.
        /// </summary>
        public static short MusicInputGain2Short(lmMusicInputGain gain)
        {
            return (short)gain;
        }

        /// <summary>
        /// Runs the code through ConstrainValue with bounds 0 and 2, then maps 0 to Port1, 1 to
        /// Port2 and 2 to Port3; any unmatched value falls back to Port1.
        /// </summary>
        public static lmMusicInputPort short2Port(short port)
        {
            port = norviNo.lmUtility.ConstrainValue(port, 0, 2);
            switch (port)
            {
                case 0:
                    return lmMusicInputPort.Port1;

                case 1:
                    return lmMusicInputPort.Port2;

                case 2:
                    return lmMusicInputPort.Port3;
            }
            return lmMusicInputPort.Port1;
        }

        public static short MusicInputPort2Short(lmMusicInputPort port)
        {
            return (short)port;
        }
       
        /// <summary>
        /// Inverse of lmUser2Short: only 0 gives User, and any other value, including negatives,
        /// gives Admin.
        /// </summary>
        public static lmUser short2User(short user)
        {
            if (user == 0)
            {
                return lmUser.User;
            }
            return lmUser.Admin;
        }

        #region 属性

        public byte[] deviceId
        {
            get
            {
                return this._deviceId;
            }
        }

        /// <summary>
        /// Each underscore setter passes the value through ConstrainValue against the channel's
        /// fixed ceiling, 0x52 or 70, and stores it without calling the device. Start and current
        /// volumes are checked here against the fixed ceiling, not the channel's current maximum;
        /// ConstraintParam does that second check.
        /// </summary>
        public short musicStartVolume_
        {
            set
            {
                value = norviNo.lmUtility.ConstrainValue(value, 0, MUSIC_MAX_VOLUME);
                this._musicStartVolume = value;
            }
        }

        public short musicMaxVolume_
        {
            set
            {
                value = norviNo.lmUtility.ConstrainValue(value, 0, MUSIC_MAX_VOLUME);
                this._musicMaxVolume = value;
            }
        }

        public short micStartVolume_
        {
            set
            {
                value = norviNo.lmUtility.ConstrainValue(value, 0, MIC_MAX_VOLUME);
                this._micStartVolume = value;
            }
        }

        public short micMaxVolume_
        {
            set
            {
                value = norviNo.lmUtility.ConstrainValue(value, 0, MIC_MAX_VOLUME);
                this._micMaxVolume = value;
            }
        }

        public short effectStartVolume_
        {
            set
            {
                value = norviNo.lmUtility.ConstrainValue(value, 0, EFFECT_MAX_VOLUME);
                this._effectStartVolume = value;
            }
        }

        public short effectMaxVolume_
        {
            set
            {
                value = norviNo.lmUtility.ConstrainValue(value, 0, EFFECT_MAX_VOLUME);
                this._effectMaxVolume = value;
            }
        }

        public short musicVolume_
        {
            set
            {
                value = norviNo.lmUtility.ConstrainValue(value, 0, MUSIC_MAX_VOLUME);
                this._musicVolume = value;
            }
        }

        public short micVolume_
        {
            set
            {
                value = norviNo.lmUtility.ConstrainValue(value, 0, MIC_MAX_VOLUME);
                this._micVolume = value;
            }
        }

        public short effectVolume_
        {
            set
            {
                value = norviNo.lmUtility.ConstrainValue(value, 0, EFFECT_MAX_VOLUME);
                this._effectVolume = value;
            }
        }

        /// <summary>
        /// Mode indices are bounded to 0 to 8, the slots of _deviceModeNames.
        /// </summary>
        public short deviceModeSave_
        {
            set
            {
                value = norviNo.lmUtility.ConstrainValue(value, 0, 8);
                this._deviceModeSave = value;
            }
        }

        public short deviceModeCall_
        {
            set
            {
                value = norviNo.lmUtility.ConstrainValue(value, 0, 8);
                this._deviceModeCall = value;
            }
        }

        /// <summary>
        /// Stores the index and sends it as the deviceModeCall parameter; unlike deviceModeCall_,
        /// this setter applies no bound.
        /// </summary>
        public short deviceModeCall
        {
            get
            {
                return this._deviceModeCall;
            }
            set
            {
                this._deviceModeCall = value;
                this.commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.deviceModeCall, value);
            }
        }

        #region 音量

        /// <summary>
        /// Each volume setter stores the value unchanged and then sends it with UpdateSystem under
        /// its own parameter. Bounding is left to the caller or to the underscore setters.
        /// </summary>
        public short musicStartVolume
        {
            get
            {
                return this._musicStartVolume;
            }
            set
            {
                this._musicStartVolume = value;
                this.commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.musicStartVolume, value);
            }
        }

        public short musicMaxVolume
        {
            get
            {
                return this._musicMaxVolume;
            }
            set
            {
                this._musicMaxVolume = value;
                this.commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.musicMaxVolume, value);
            }
        }

        public short micStartVolume
        {
            get
            {
                return this._micStartVolume;
            }
            set
            {
                this._micStartVolume = value;
                this.commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.micStartVolume, value);
            }
        }

        public short micMaxVolume
        {
            get
            {
                return this._micMaxVolume;
            }
            set
            {
                this._micMaxVolume = value;
                this.commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.micMaxVolume, value);
            }
        }

        public short effectStartVolume
        {
            get
            {
                return this._effectStartVolume;
            }
            set
            {
                this._effectStartVolume = value;
                this.commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.effectStartVolume, value);
            }
        }

        public short effectMaxVolume
        {
            get
            {
                return this._effectMaxVolume;
            }
            set
            {
                this._effectMaxVolume = value;
                this.commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.effectMaxVolume, value);
            }
        }

        public short musicVolume
        {
            get
            {
                return this._musicVolume;
            }
            set
            {
                this._musicVolume = value;
                this.commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.musicVolume, value);
            }
        }

        public short micVolume
        {
            get
            {
                return this._micVolume;
            }
            set
            {
                this._micVolume = value;
                this.commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.micVolume, value);
            }
        }

        public short effectVolume
        {
            get
            {
                return this._effectVolume;
            }
            set
            {
                this._effectVolume = value;
                this.commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.effectVolume, value);
            }
        }
        #endregion

        /// <summary>
        /// Sends the enum cast to short, the same code MusicInputGain2Short produces.
        /// </summary>
        public lmMusicInputGain musicInputGain
        {
            get
            {
                return this._musicInputGain;
            }
            set
            {
                this._musicInputGain = value;
                this.commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.musicInputGain,(short) value);
            }
        }

        /// <summary>
        /// Accepts only a 6-byte array and keeps the caller's array itself, not a copy, before
        /// sending it with UpdateSystemPassword. Any other length throws System.Exception before
        /// the field or device is touched. A null array throws NullReferenceException at the length
        /// check.
        /// </summary>
        public byte[] systemAuthorityPassword
        {
            get
            {
                return this._systemAuthorityPassword;
            }
            set
            {
                if (value.Length == SystemAuthorityPasswordLength)
                {
                    this._systemAuthorityPassword = value;
                    this.commSvc.UpdateSystemPassword(lmCommProtocol.lmSystemParam.systemAuthorityPassword, value);
                }
                else
                {
                    throw new Exception("systemAuthorityPassword length erro1!");
                }
            }
        }

        /// <summary>
        /// Same pattern as systemAuthorityPassword, with a required length of 4 bytes.
        /// </summary>
        public byte[] keyboardLockPassword
        {
            get
            {
                return this._keyboardLockPassword;
            }
            set
            {
                if (value.Length == KeyLockPasswordLength)
                {
                    this._keyboardLockPassword = value;
                    this.commSvc.UpdateSystemPassword(lmCommProtocol.lmSystemParam.keyboardLockPassword, value);
                }
                else
                {
                    throw new Exception("keyboardlockPassword length erro1!");
                }
            }
        }

        /// <summary>
        /// Sends the rights level through lmUser2Short: 0 for User and 1 otherwise.
        /// </summary>
        public lmUser user
        {
            get
            {
                return this._user;
            }
            set
            {
                this._user = value;
                this.commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.authorityUser, lmUser2Short(value));
            }
        }

        /// <summary>
        /// Booleans are sent as 1 for true and 0 for false, here and in isEnableRemote.
        /// </summary>
        public bool isAutoLockKeyboard
        {
            get
            {
                return this._isAutoLockKeyboard;
            }
            set
            {
                this._isAutoLockKeyboard = value;
                this.commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.autoLockKeyboard, value ? ((short) 1) : ((short) 0));
            }
        }

        public bool isEnableRemote
        {
            get
            {
                return this._isEnableRemote;
            }
            set
            {
                this._isEnableRemote = value;
                this.commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.enableRemote, value ? ((short) 1) : ((short) 0));
            }
        }

        /// <summary>
        /// Sent as the enum's underlying value, matching MusicInputPort2Short.
        /// </summary>
        public lmMusicInputPort musicInputPort
        {
            get
            {
                return this._musicInputPort;
            }
            set
            {
                this._musicInputPort = value;
                this.commSvc.UpdateSystem(lmCommProtocol.lmSystemParam.musicInputPort, (short)value);
            }
        }

        #endregion

        #region 辅助属性
        /// <summary>
        /// Calls lmCommService.GetInstance() on every access instead of caching the result, so each
        /// setter uses whatever instance that call returns at that moment.
        /// </summary>
        private lmCommService commSvc
        {
            get
            {
                return lmCommService.GetInstance();
            }
        }
        #endregion
    }

    
}
