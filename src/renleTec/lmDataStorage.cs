using System;
using System.IO;
using System.Xml;
using lmComm;

namespace renleTec
{
    /// <summary>
    /// Backup files on the PC: every module's data (MIC groups A and B included) and the nine
    /// system volumes a download writes back, under the device model name:
    ///   &lt;lmData modle="..."&gt;&lt;module index="0" data="base64"/&gt;...&lt;system musicStartVolume="0" .../&gt;&lt;/lmData&gt;
    /// A module's data is the bytes of its device frames (lmModuleData.ToBytes).
    /// </summary>
    public static class lmDataStorage
    {
        private const int SystemVolumeCount = 9;        // lmSystemParam musicStartVolume..effectVolume

        public static void Save(string path)
        {
            lmModules modules = lmModules.GetInstance();
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("lmData");
            root.SetAttribute("modle", lmModules.modle);
            doc.AppendChild(root);
            foreach (int i in modules.nonSystemModules)
            {
                XmlElement module = doc.CreateElement("module");
                module.SetAttribute("index", i.ToString());
                module.SetAttribute("data", Convert.ToBase64String(modules.GetModuleData(i).ToBytes()));
                root.AppendChild(module);
            }
            lmSystemModule s = modules.system;
            short[] volumes = { s._musicStartVolume, s._musicMaxVolume, s._micStartVolume, s._micMaxVolume, s._effectStartVolume,
                                s._effectMaxVolume, s._musicVolume, s._micVolume, s._effectVolume };
            XmlElement system = doc.CreateElement("system");
            for (int i = 0; i < SystemVolumeCount; i++)
            {
                system.SetAttribute(((lmCommProtocol.lmSystemParam)i).ToString(), volumes[i].ToString());
            }
            root.AppendChild(system);
            doc.Save(path);
        }

        /// <summary>
        /// Reads the whole file first, then fills the existing objects without sending anything.
        /// </summary>
        public static bool Load(string path, out string error)
        {
            evteRia resource = evteRia.GetInstance();
            lmModules modules = lmModules.GetInstance();
            error = string.Empty;
            if (!File.Exists(path))
            {
                error = resource._strDict[evteRia.FileIsNotExist];
                return false;
            }

            byte[][] moduleData = new byte[modules.nonSystemModules.Length][];
            short[] volumes = new short[SystemVolumeCount];
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                if (doc.DocumentElement.GetAttribute("modle") != lmModules.modle)
                {
                    error = resource._strDict[evteRia.FileInconsistent];
                    return false;
                }
                for (int i = 0; i < moduleData.Length; i++)
                {
                    int index = modules.nonSystemModules[i];
                    XmlElement module = (XmlElement)doc.DocumentElement.SelectSingleNode("module[@index='" + index + "']");
                    moduleData[i] = Convert.FromBase64String(module.GetAttribute("data"));
                    if (moduleData[i].Length != modules.GetModuleData(index).ToBytes().Length)
                    {
                        throw new FormatException("module " + index);
                    }
                }
                XmlElement system = (XmlElement)doc.DocumentElement.SelectSingleNode("system");
                for (int i = 0; i < SystemVolumeCount; i++)
                {
                    volumes[i] = short.Parse(system.GetAttribute(((lmCommProtocol.lmSystemParam)i).ToString()));
                }
            }
            catch (Exception e)
            {
                error = resource._strDict[evteRia.LoadFileException] + Environment.NewLine + e.Message;
                return false;
            }

            for (int i = 0; i < moduleData.Length; i++)
            {
                modules.GetModuleData(modules.nonSystemModules[i]).FromBytes(moduleData[i]);
            }
            for (int i = 0; i < SystemVolumeCount; i++)
            {
                lmCommProtocol.SetSystemData((lmCommProtocol.lmSystemParam)i, lmCommProtocol.ShortBytes(volumes[i]));
            }
            modules.system.ConstraintParamFromFile();
            return true;
        }
    }
}
