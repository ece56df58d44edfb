/*
 * Holds the interface's Chinese display text in one shared instance. The static readonly _instance
 * is built when the type is first used. Its private constructor calls Init, which fills three
 * dictionaries: module names and column headers keyed by number, and all other text keyed by the
 * string constants declared in the class. Callers pass a constant such as TryConnect as the key to
 * _strDict rather than typing the key text, so each constant and its Init entry must stay paired.
 */
using System.Collections.Generic;

namespace renleTec
{
    /// <summary>
    /// An exception thrown while Init runs surfaces as a TypeInitializationException on first use
    /// of the type, and the type then stays unusable for the rest of the process.
    /// </summary>
    public class lmResource
    {
        /// <summary>
        /// The runtime runs this static initializer once, so GetInstance needs no lock around
        /// creation.
        /// </summary>
        private static readonly lmResource _instance = new lmResource();

        /// <summary>
        /// Maps module index to Chinese module name, for example 0 to the music module and 1 to the
        /// microphone module. The keys are 0, 1 and 3 through 9, and reading an absent key through
        /// the indexer throws KeyNotFoundException.
        /// </summary>
        public Dictionary<int, string> _moduleDict = new Dictionary<int, string>();
        /// <summary>
        /// Column headers keyed 0 to 7.
        /// </summary>
        public Dictionary<int, string> _headerDict = new Dictionary<int, string>();
        /// <summary>
        /// Text keyed by the constants below. The dictionaries are public, mutable fields, so other
        /// code can overwrite entries; calling Add with an existing key throws ArgumentException.
        /// </summary>
        public Dictionary<string, string> _strDict = new Dictionary<string, string>();

        #region 静态成员
        /// <summary>
        /// Returns the instance built at type initialization, or throws TypeInitializationException
        /// if Init failed; it never returns null.
        /// </summary>
        public static lmResource GetInstance() 
        { 
            return _instance; 
        }

        #region 连接
        /// <summary>
        /// Connection texts: button captions, port and TCP progress messages, and the read, write,
        /// succeeded and failed words. Each constant's value is its own name.
        /// </summary>
        public const string BtnConnectText = "BtnConnectText";
        public const string BtnDisconnectText = "BtnDisconnectText";
        public const string TryConnect = "TryConnect";
        public const string OpenPort = "OpenPort";
        public const string ClosePort = "ClosePort";
        public const string FailedOpenPort = "FailedOpenPort";
        public const string FailedConnectTCP = "FailedConnectTCP";
        public const string SendConnectRequest = "SendConnectRequest";
        public const string ResponseIsIncorrectly = "ResponseIsIncorrectly";
        public const string ConnectionSucceeded = "ConnectionSucceeded";
        public const string ConnectionFailed = "ConnectionFailed";
        public const string Read = "Read";
        public const string Write = "Write";
        public const string Data = "Data";
        public const string Succeeded = "Succeeded";
        public const string Failed = "Failed";
        #endregion

        #region 系统
        /// <summary>
        /// System-page labels, one for each setting held by lmSystemModule, including the save and
        /// call device-mode selectors.
        /// </summary>
        public const string MusicStartVolume = "MusicStartVolume";
        public const string MusicMaxVolume = "MusicMaxVolume";
        public const string MICStartVolume = "MICStartVolume";
        public const string MICMaxVolume = "MICMaxVolume";
        public const string EffectStartVolume = "EffectStartVolume";
        public const string EffectMaxVolume = "EffectMaxVolume";

        public const string MusicVolume = "MusicVolume";
        public const string MICVolume = "MICVolume";
        public const string EffectVolume = "EffectVolume";

        public const string MusicInputGain = "MusicInputGain";
        public const string MusicInputPort = "MusicInputPort";
        public const string SystemAuthPassword = "SystemAuthPassword";
        public const string KeyLockPassword = "KeyLockPassword";
        public const string SystemUser = "SystemUser";
        public const string AutoLockKeyControl = "AutoLockKeyControl";
        public const string EnableRemote = "EnableRemote";
        public const string SaveDeviceMode = "SaveDeviceMode";
        public const string CallDeviceMode = "CallDeviceMode";
        public const string DeviceID = "DeviceID";
        public const string DeviceMode = "DeviceMode";
        public const string Name = "Name";
        #endregion

        #region 国际化
        /// <summary>
        /// Prompt, error and status texts, followed by the real-time analysis options.
        /// </summary>
        public const string LoadLanguage = "LoadLanguage";
        public const string LoadLanguageFailed = "LoadLanguageFailed";
        public const string InvalidInput = "InvalidInput";
        public const string InvalidPassword = "InvalidPassword";

        public const string Ask = "Ask";
        public const string IsModifyKeyLockPassword = "IsModifyKeyLockPassword";
        public const string IsModifySystemPassword = "IsModifySystemPassword";
        public const string PasswordCannotBeEmpty = "PasswordCannotBeEmpty";
        public const string Error = "Error";
        public const string PasswordIsIncorrect = "PasswordIsIncorrect";
        /// <summary>
        /// These two keys differ from their constant names; a lookup by literal must use
        /// IsSwitchMode and IsSaveMode.
        /// </summary>
        public const string SwitchMode = "IsSwitchMode";
        public const string SaveMode = "IsSaveMode";
        public const string UserCannotSaveMode = "UserCannotSaveMode";
        public const string FailedLoadFile = "FailedLoadFile";
        public const string FileAlreadyExists = "FileAlreadyExists";
        public const string FailedSaveFile = "FailedSaveFile";
        public const string FileIsNotExist = "FileIsNotExist";
        public const string FileInconsistent = "FileInconsistent";
        public const string LoadFileException = "LoadFileException";

        public const string ModifyPassword = "ModifyPassword";
        public const string KeyboardLock = "KeyboardLock";
        public const string SystemAuth = "SystemAuth";
        public const string OldPasswordIncorrect = "OldPasswordIncorrect";
        public const string PasswordLengthShouldBe6 = "PasswordLengthShouldBe6";
        public const string PasswordsIsInconsistent = "PasswordsIsInconsistent";
        public const string NewPasswordsIsInvalid = "NewPasswordsIsInvalid";
        public const string IsChangePassword = "IsChangePassword";
        public const string DefaultLanguage = "DefaultLanguage";
        public const string CallingDeviceMode = "CallingDeviceMode";
        public const string Tip = "Tip";
        public const string ConnectionInterruption = "ConnectionInterruption";
        public const string ConnectStatus = "ConnectStatus";
        public const string LoadDeviceMode = "LoadDeviceMode";
        public const string DownloadData = "DownloadData";
        public const string CallDeviceModeSuccess = "CallDeviceModeSuccess";
        public const string CallDeviceModeFailed = "CallDeviceModeFailed";
        public const string IPAddressError = "IPAddressError";
        public const string IPPortError = "IPPortError";

        /// <summary>
        /// Analyzer texts: on and off captions, tone choices, FFT window function names, channel
        /// selections, response plots and measurement labels.
        /// </summary>
        public const string RTAOptionCaption = "RTAOptionCaption";
        public const string RTAON = "RTAON";
        public const string RTAOFF = "RTAOFF";
        public const string Gentle = "Gentle";
        public const string Bright = "Bright";
        public const string HannWindow = "HannWindow";
        public const string HammingWindow = "HammingWindow";
        public const string RectangleWindow = "RectangleWindow";
        public const string GaussianWindow = "GaussianWindow";
        public const string BlackmanWindow = "BlackmanWindow";
        public const string BlackmanHarrisWindow = "BlackmanHarrisWindow";
        public const string FlatTopWindow = "FlatTopWindow";
        public const string DoubleCh = "DoubleCh";
        public const string LeftCh = "LeftCh";
        public const string RightCh = "RightCh";
        public const string AmpRespAndPhaseResp = "AmpRespAndPhaseResp";
        public const string AmpResp = "AmpResp";
        public const string PhaseResp = "PhaseResp";
        public const string SampleFreq = "SampleFreq";
        public const string SampleAccuracy = "SampleAccuracy";
        public const string DelayTime = "DelayTime";
        public const string FFTSize = "FFTSize";
        public const string WindowFunction = "WindowFunction";
        public const string Comment = "Comment";
        public const string Channel = "Channel";
        public const string PinkNoise = "PinkNoise";
        public const string PinkSweep = "PinkSweep";
        public const string TraceComment = "TraceComment";
        #endregion

        #endregion

        #region  私有方法

        /// <summary>
        /// Private, so GetInstance is the only way to reach the text; Init runs inside the type
        /// initializer while _instance is created.
        /// </summary>
        private lmResource()
        {
            this.Init();
        }

        /// <summary>
        /// Fills all three dictionaries with Dictionary.Add, so it must run once per instance; a
        /// second call would throw ArgumentException on the first repeated key.
        /// </summary>
        private void Init()
        {
            // The names read music, microphone, microphone B, echo effect, reverb effect, main
            // output, auxiliary outputs 1 and 2, and rear output.
            this._moduleDict.Add(lmModules.MusicIndex, "音乐模块");
            this._moduleDict.Add(lmModules.MICIndex, "麦克风模块");
            this._moduleDict.Add(lmModules.MICBIndex, "麦克风B模块");
            this._moduleDict.Add(lmModules.EchoIndex, "回声效果模块");
            this._moduleDict.Add(lmModules.ReverbIndex, "混响效果模块");
            this._moduleDict.Add(lmModules.MainOutputIndex, "主输出模块");
            this._moduleDict.Add(lmModules.AUX1Index, "辅助输出1模块");
            this._moduleDict.Add(lmModules.AUX2Index, "辅助输出2模块");
            this._moduleDict.Add(lmModules.SurOutputIndex, "后置输出模块");
            // Header order: music, microphone, effect, main output, subwoofer output, center
            // output, rear output, system.
            this._headerDict.Add(0, "音乐");
            this._headerDict.Add(1, "麦克风");
            this._headerDict.Add(2, "效果");
            this._headerDict.Add(3, "主输出");
            this._headerDict.Add(4, "超低输出");
            this._headerDict.Add(5, "中置输出");
            this._headerDict.Add(6, "后置输出");
            this._headerDict.Add(7, "系统");

            #region 连接
            // Captions for the connect and disconnect button.
            this._strDict.Add(BtnConnectText, "联机");
            this._strDict.Add(BtnDisconnectText, "断开");
            // Carries a {0} placeholder; pass it through string.Format with the connection name,
            // otherwise the braces appear in the text.
            this._strDict.Add(TryConnect, "尝试通过{0}连接");
            // OpenPort and FailedOpenPort end with a full-width colon that separates them from
            // text appended after them.
            this._strDict.Add(OpenPort, "打开端口：");
            this._strDict.Add(ClosePort, "关闭端口");
            this._strDict.Add(FailedOpenPort, "打开端口失败：");
            this._strDict.Add(FailedConnectTCP, "通过TCP连接失败！");
            this._strDict.Add(SendConnectRequest, "发送连机请求");
            this._strDict.Add(ResponseIsIncorrectly, "检测响应有误！");
            this._strDict.Add(ConnectionSucceeded, "联机成功");
            this._strDict.Add(ConnectionFailed, "联机失败！");
            this._strDict.Add(Read, "读取");
            this._strDict.Add(Write, "写入");
            this._strDict.Add(Data, "数据");
            this._strDict.Add(Succeeded, "成功");
            this._strDict.Add(Failed, "失败");
            #endregion

            #region 系统
            // SaveDeviceMode and CallDeviceMode differ only by the bracketed store and call words.
            this._strDict.Add(MusicStartVolume, "音乐起始音量");
            this._strDict.Add(MusicMaxVolume, "音乐最大音量");
            this._strDict.Add(MICStartVolume, "麦克风起始音量");
            this._strDict.Add(MICMaxVolume, "麦克风最大音量");
            this._strDict.Add(EffectStartVolume, "效果起始音量");
            this._strDict.Add(EffectMaxVolume, "效果最大音量");
            this._strDict.Add(MusicVolume, "音乐音量");
            this._strDict.Add(MICVolume, "麦克风音量");
            this._strDict.Add(EffectVolume, "效果音量");
            this._strDict.Add(MusicInputGain, "音乐输入增益");
            this._strDict.Add(MusicInputPort, "音乐输入端口");
            this._strDict.Add(SystemAuthPassword, "系统权限密码");
            this._strDict.Add(KeyLockPassword, "键盘锁密码");
            this._strDict.Add(SystemUser, "系统用户");
            this._strDict.Add(AutoLockKeyControl, "自动锁键盘控制");
            this._strDict.Add(EnableRemote, "遥控使能控制");
            this._strDict.Add(SaveDeviceMode, "设备模式(存储)");
            this._strDict.Add(CallDeviceMode, "设备模式(调用)");
            this._strDict.Add(DeviceID, "设备ID");
            this._strDict.Add(DeviceMode, "设备模式");
            this._strDict.Add(Name, "名称");
            #endregion

            #region 国际化
            this._strDict.Add(LoadLanguage, "加载语言");
            // Warns that the current language may be wrong and asks for a restart if it gets in
            // the way.
            this._strDict.Add(LoadLanguageFailed, "程序当前语言可能异常，如果影响正常使用请重新启动程序!");
            this._strDict.Add(InvalidInput, "无效输入");
            this._strDict.Add(InvalidPassword, "密码无效!");
            this._strDict.Add(Ask, "询问");
            this._strDict.Add(IsModifyKeyLockPassword, "是否修改键盘锁密码?");
            this._strDict.Add(IsModifySystemPassword, "是否修改系统密码?");
            this._strDict.Add(PasswordCannotBeEmpty, "密码不能位空!");
            this._strDict.Add(Error, "错误");
            this._strDict.Add(PasswordIsIncorrect, "密码错误");
            // SwitchMode and SaveMode hold sentence beginnings, switch the current mode to and
            // will save mode, so the mode name has to follow them.
            this._strDict.Add(SwitchMode, "将当前模式切换为");
            this._strDict.Add(SaveMode, "将保存模式");
            this._strDict.Add(UserCannotSaveMode, "当前用户无法执行保存操作！");
            this._strDict.Add(FailedLoadFile, "加载文件失败!");
            this._strDict.Add(FileAlreadyExists, "文件已经存在。是否覆盖现有文件？");
            this._strDict.Add(FailedSaveFile, "保存文件发生异常!");
            this._strDict.Add(FileIsNotExist, "文件不存在!");
            this._strDict.Add(FileInconsistent, "数据文件与设备型号不匹配!");
            this._strDict.Add(LoadFileException, "加载文件发生异常!");
            // Takes the password kind in {0}; with the KeyboardLock text it reads modify
            // keyboard-lock password.
            this._strDict.Add(ModifyPassword, "修改{0}密码");
            this._strDict.Add(KeyboardLock, "键盘锁");
            this._strDict.Add(SystemAuth, "系统权限");
            this._strDict.Add(OldPasswordIncorrect, "旧密码输入有误!");
            // Takes the digit count in {0}, so the text itself does not fix the length at 6.
            this._strDict.Add(PasswordLengthShouldBe6, "密码长度应该为{0}位!");
            this._strDict.Add(PasswordsIsInconsistent, "两次输入的密码不一致!");
            this._strDict.Add(NewPasswordsIsInvalid, "新密码无效!");
            this._strDict.Add(IsChangePassword, "是否修改密码?");
            this._strDict.Add(DefaultLanguage, "默认语言");
            this._strDict.Add(CallingDeviceMode, "正在调用设备模式...");
            this._strDict.Add(Tip, "提示");
            this._strDict.Add(ConnectionInterruption, "连接中断!");
            this._strDict.Add(ConnectStatus, "连接状态");
            this._strDict.Add(LoadDeviceMode, "调用设备模式");
            this._strDict.Add(DownloadData, "下载数据");
            this._strDict.Add(CallDeviceModeSuccess, "调用设备模式成功");
            this._strDict.Add(CallDeviceModeFailed, "调用设备模式失败!");
            this._strDict.Add(IPAddressError, "IP地址输入无效!");
            this._strDict.Add(IPPortError, "IP端口输入无效!");
            this._strDict.Add(RTAOptionCaption, "音频实时分析选项");
            this._strDict.Add(RTAON, "打开 RTA");
            this._strDict.Add(RTAOFF, "关闭 RTA");
            // Warm and bright tone choices, then the window function names.
            this._strDict.Add(Gentle, "温暖");
            this._strDict.Add(Bright, "明亮");
            this._strDict.Add(HannWindow, "汉宁窗");
            this._strDict.Add(HammingWindow, "海明窗");
            this._strDict.Add(RectangleWindow, "矩形窗");
            this._strDict.Add(GaussianWindow, "高斯窗");
            this._strDict.Add(BlackmanWindow, "布莱克曼窗");
            this._strDict.Add(BlackmanHarrisWindow, "布莱克曼-哈里斯窗");
            this._strDict.Add(FlatTopWindow, "平顶窗");
            // Channel choices both, left and right, followed by the amplitude and phase response
            // plot choices.
            this._strDict.Add(DoubleCh, "左右声道");
            this._strDict.Add(LeftCh, "左声道");
            this._strDict.Add(RightCh, "右声道");
            this._strDict.Add(AmpRespAndPhaseResp, "幅频响应和相频响应");
            this._strDict.Add(AmpResp, "幅频响应");
            this._strDict.Add(PhaseResp, "相频响应");
            // From here the values are English, each label ending with a full-width colon rather
            // than an ASCII one, except PinkNoise and TraceComment.
            this._strDict.Add(SampleFreq, "Sampling Frequency：");
            this._strDict.Add(SampleAccuracy, "Sampling Accuracy：");
            this._strDict.Add(DelayTime, "Delay Time：");
            this._strDict.Add(FFTSize, "FFT Size：");
            this._strDict.Add(WindowFunction, "Window Function：");
            this._strDict.Add(Comment, "Comment：");
            this._strDict.Add(Channel, "Channel：");
            this._strDict.Add(PinkNoise, "Pink Noise");
            this._strDict.Add(PinkSweep, "Pink Sweep：");
            this._strDict.Add(TraceComment, "Trace Comment");

            
            #endregion
        }

        #endregion
    }

    
}
