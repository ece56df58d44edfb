using System;
using System.IO;
using System.Xml;
using lmComm;

namespace renleTec
{
    /// <summary>
    /// Backup files on the PC: every module's data (MIC groups A and B included) and the nine
    /// system volumes a download writes back, under the device model name:
    ///   &lt;lmData modle="..."&gt;&lt;module index="0" data="base64"/&gt;...&lt;system musicStartVolume="base64" .../&gt;&lt;/lmData&gt;
    /// A module's data is the bytes of its device frames (lmModuleData.ToBytes), a volume those
    /// of its system frame (lmCommProtocol.GetSystemData). Nothing else of the system module
    /// (user level, passwords, device ID, flags) is kept, so a file passes no password check.
    /// </summary>
    public static class lmDataStorage
    {
        private const int SystemVolumeCount = 9;        // lmSystemParam musicStartVolume..effectVolume

        public static void Save(string path)
        {
            lmModules modules = lmModules.GetInstance();
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("lmData");
            root.SetAttribute("modle", lmModules.model);
            doc.AppendChild(root);
            foreach (int i in modules.nonSystemModules)
            {
                XmlElement module = doc.CreateElement("module");
                module.SetAttribute("index", i.ToString());
                module.SetAttribute("data", Convert.ToBase64String(modules.GetModuleData(i).ToBytes()));
                root.AppendChild(module);
            }
            XmlElement system = doc.CreateElement("system");
            for (int i = 0; i < SystemVolumeCount; i++)
            {
                lmCommProtocol.lmSystemParam p = (lmCommProtocol.lmSystemParam)i;
                system.SetAttribute(p.ToString(), Convert.ToBase64String(lmCommProtocol.GetSystemData(p)));
            }
            root.AppendChild(system);
            doc.Save(path);
        }

        /// <summary>
        /// Reads the whole file first, then fills the existing objects without sending anything.
        /// </summary>
        public static bool Load(string path, out string error)
        {
            lmResource resource = lmResource.GetInstance();
            lmModules modules = lmModules.GetInstance();
            error = string.Empty;
            if (!File.Exists(path))
            {
                error = resource._strDict[lmResource.FileIsNotExist];
                return false;
            }

            byte[][] moduleData = new byte[modules.nonSystemModules.Length][];
            byte[][] systemData = new byte[SystemVolumeCount][];
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(path);
                if (doc.DocumentElement.GetAttribute("modle") != lmModules.model)
                {
                    error = resource._strDict[lmResource.FileInconsistent];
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
                for (int i = 0; i < systemData.Length; i++)
                {
                    systemData[i] = Convert.FromBase64String(system.GetAttribute(((lmCommProtocol.lmSystemParam)i).ToString()));
                }
            }
            catch (Exception e)
            {
                error = resource._strDict[lmResource.LoadFileException] + Environment.NewLine + e.Message;
                return false;
            }

            for (int i = 0; i < moduleData.Length; i++)
            {
                modules.GetModuleData(modules.nonSystemModules[i]).FromBytes(moduleData[i]);
            }
            for (int i = 0; i < systemData.Length; i++)
            {
                lmCommProtocol.SetSystemData((lmCommProtocol.lmSystemParam)i, systemData[i]);
            }
            modules.system.ConstraintParamFromFile();
            return true;
        }
    }
}
