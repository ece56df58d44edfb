using norviNo;

namespace renleTec
{
    /// <summary>
    /// Every module of the processor, created once and never replaced: the pages keep the objects
    /// they take, and reading the device or a backup file fills them in place.
    /// </summary>
    public class lmModules : Singleton<lmModules>
    {
        // Device module indexes (the system module has none).
        public const int MusicIndex = 0;
        public const int MICIndex = 1;
        public const int MICBIndex = 3;
        public const int EchoIndex = 4;
        public const int ReverbIndex = 5;
        public const int MainOutputIndex = 6;
        public const int AUX1Index = 7;
        public const int AUX2Index = 8;
        public const int SurOutputIndex = 9;

        /// <summary>
        /// The device model; backup files carry it and sit in a folder of this name.
        /// </summary>
        public static string model = "AudioProcessor";

        public readonly int[] nonSystemModules = { MusicIndex, MICIndex, MICBIndex, EchoIndex, ReverbIndex, MainOutputIndex, AUX1Index, AUX2Index, SurOutputIndex };

        public readonly lmSystemModule system = new lmSystemModule();
        public readonly lmMusicModule music = new lmMusicModule();
        public readonly lmMICModule mic = new lmMICModule();
        public readonly lmEchoEffect echoEffect = new lmEchoEffect();
        public readonly lmReverbEffect reverbEffect = new lmReverbEffect();
        public readonly lmOutput mainOutput = new lmOutput(MainOutputIndex);
        public readonly lmAUX aux1 = new lmAUX(AUX1Index);
        public readonly lmAUX aux2 = new lmAUX(AUX2Index);
        public readonly lmOutput surOutput = new lmOutput(SurOutputIndex);

        /// <summary>
        /// The data of a device module (MIC groups A and B are modules 1 and 3); null for others.
        /// </summary>
        public lmModuleData GetModuleData(int moduleIndex)
        {
            switch (moduleIndex)
            {
                case MusicIndex: return music.data;
                case MICIndex: return mic.groupA;
                case MICBIndex: return mic.groupB;
                case EchoIndex: return echoEffect.data;
                case ReverbIndex: return reverbEffect.data;
                case MainOutputIndex: return mainOutput.data;
                case AUX1Index: return aux1.data;
                case AUX2Index: return aux2.data;
                case SurOutputIndex: return surOutput.data;
            }
            return null;
        }
    }
}
