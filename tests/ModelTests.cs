/*
 * Checks that lmDataStorage writes the shared lmModules singleton to a file and reads it back. The
 * round-trip test sets values, saves, changes them, loads, and expects the file values to land in
 * the existing objects, while the user level, both passwords and the device ID keep their pre-load
 * values. The second test checks the error text Load returns for a missing file, a file of another
 * model and a module entry it cannot use.
 */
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
            // Disconnected first so the sets below change only the local model.
            Comm.Disconnect();
            string path = Path.GetTempFileName();
            lmAUX aux = modules.aux2;
            lmEQ.lmEQ band = aux.EQs[6];
            // The ratio is set with group B selected; after loading, group B reads 5 again while
            // group A reads 0.
            modules.mic.isGroupB = true;
            modules.mic.ratio = 5;
            band.freqIndex = 100;
            aux.isPass = true;
            modules.system.micStartVolume_ = 40;
            modules.system._user = lmUser.Admin;
            lmDataStorage.Save(path);

            modules.mic.ratio = 0;
            aux.ResetEQs();
            aux.isPass = false;
            modules.system.micStartVolume_ = 0;
            modules.system._user = lmUser.User;                // then the passwords and the ID change on the device
            byte[] password = lmCommProtocol.lmPassword2Binary("123456"), keyLock = lmCommProtocol.lmPassword2Binary("1234");
            // The original arrays are put back at the end so later tests see the singleton
            // unchanged.
            byte[] saved = modules.system._systemAuthorityPassword, savedKeyLock = modules.system._keyboardLockPassword, savedId = modules.system._deviceId;
            modules.system._systemAuthorityPassword = password;
            modules.system._keyboardLockPassword = keyLock;
            modules.system._deviceId = new byte[] { 1, 2, 3, 4 };
            string error;
            Assert.True(lmDataStorage.Load(path, out error));

            // Assert.Same shows Load fills the band object already held by aux2 rather than
            // replacing it.
            Assert.Same(band, aux.EQs[6]);
            Assert.Equal(100, band.freqIndex);
            Assert.True(aux.isPass);
            Assert.Equal(5, modules.mic.ratio);
            modules.mic.isGroupB = false;
            Assert.Equal(0, modules.mic.ratio);
            Assert.Equal(40, modules.system._micVolume);       // the volumes start at their start values
            Assert.Equal(lmUser.User, modules.system._user);   // a file passes no password check
            Assert.Same(password, modules.system._systemAuthorityPassword);
            Assert.Same(keyLock, modules.system._keyboardLockPassword);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, modules.system._deviceId);
            modules.system._systemAuthorityPassword = saved;
            modules.system._keyboardLockPassword = savedKeyLock;
            modules.system._deviceId = savedId;
            File.Delete(path);
        }

        [Fact]
        public void LoadRefusesMissingForeignAndBrokenFiles()
        {
            var texts = lmResource.GetInstance()._strDict;
            string path = Path.GetTempFileName();
            string error;
            File.Delete(path);
            Assert.False(lmDataStorage.Load(path, out error));
            Assert.Equal(texts[lmResource.FileIsNotExist], error);

            lmDataStorage.Save(path);
            // Rewrites the modle attribute so the file's model no longer equals lmModules.model.
            File.WriteAllText(path, File.ReadAllText(path).Replace("modle=\"" + lmModules.model, "modle=\"other"));
            Assert.False(lmDataStorage.Load(path, out error));
            Assert.Equal(texts[lmResource.FileInconsistent], error);

            File.WriteAllText(path, "<lmData modle=\"" + lmModules.model + "\"><module index=\"0\" data=\"AAEC\"/></lmData>");
            Assert.False(lmDataStorage.Load(path, out error));
            // Only the start of the message is fixed, so the check uses StartsWith.
            Assert.StartsWith(texts[lmResource.LoadFileException], error);
            File.Delete(path);
        }
    }
}
