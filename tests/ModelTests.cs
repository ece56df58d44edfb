using System.IO;
using lmComm;
using renleTec;
using Xunit;

namespace renbeRen.Tests
{
    public class ModelTests
    {
        readonly lmModules modules = lmModules.GetInstance();

        [Fact]
        public void BackupFileRoundTripsModuleDataIntoTheSameObjects()
        {
            Comm.Disconnect();
            string path = Path.GetTempFileName();
            lmAUX aux = modules.aux2;
            lmEQ.lmEQ band = aux.EQs[6];
            modules.mic.isGroupB = true;
            modules.mic.ratio = 5;
            band.freqIndex = 100;
            aux.isPass = true;
            modules.system.micStartVolume_ = 40;
            modules.system._musicInputPort = lmMusicInputPort.Port2;
            lmDataStorage.Save(path);

            modules.mic.ratio = 0;
            aux.ResetEQs();
            aux.isPass = false;
            modules.system.micStartVolume_ = 0;
            modules.system._musicInputPort = lmMusicInputPort.Port1;
            string error;
            Assert.True(lmDataStorage.Load(path, out error));

            Assert.Same(band, aux.EQs[6]);
            Assert.Equal(100, band.freqIndex);
            Assert.True(aux.isPass);
            Assert.Equal(5, modules.mic.ratio);
            modules.mic.isGroupB = false;
            Assert.Equal(0, modules.mic.ratio);
            Assert.Equal(40, modules.system._micVolume);       // the volumes start at their start values
            Assert.Equal(lmMusicInputPort.Port2, modules.system._musicInputPort);
            File.Delete(path);
        }

        [Fact]
        public void LoadRefusesMissingForeignAndBrokenFiles()
        {
            var texts = evteRia.GetInstance()._strDict;
            string path = Path.GetTempFileName();
            string error;
            File.Delete(path);
            Assert.False(lmDataStorage.Load(path, out error));
            Assert.Equal(texts[evteRia.FileIsNotExist], error);

            lmDataStorage.Save(path);
            File.WriteAllText(path, File.ReadAllText(path).Replace("modle=\"" + lmModules.modle, "modle=\"other"));
            Assert.False(lmDataStorage.Load(path, out error));
            Assert.Equal(texts[evteRia.FileInconsistent], error);

            File.WriteAllText(path, "<lmData modle=\"" + lmModules.modle + "\"><module index=\"0\" data=\"AAEC\"/></lmData>");
            Assert.False(lmDataStorage.Load(path, out error));
            Assert.StartsWith(texts[evteRia.LoadFileException], error);
            File.Delete(path);
        }
    }
}
