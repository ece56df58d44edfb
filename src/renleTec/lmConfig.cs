/*
 * Holds the program-wide settings as a single instance and keeps them in an XML file. A static
 * field builds the instance. Its constructor loads the file, which fills the default language and
 * the static AudioAnalysis.audioParam fields. If the language is not in LanguageList, the
 * constructor picks one from the system check and writes the file back. Every save rewrites the
 * whole file from the current language and every audio parameter. Load and save both swallow their
 * errors, so a missing or unreadable file leaves the values as they were.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using norviNo;
using renbeRen.AudioAnalysis;
using System.IO;

namespace renleTec
{
    public class lmConfig
    {
        /// <summary>
        /// Order matters. Index 0 is what isChinese tests for, and it is also the setter's
        /// fallback. Index 1 is the constructor's other choice.
        /// </summary>
        public List<string> LanguageList = new List<string> { "Chinese", "English" };

        private string _defaultLanguage = string.Empty;

        #region Node 与 Attribute

        /// <summary>
        /// These strings are the element and attribute names shared by the load and save methods.
        /// Renaming one makes existing files unreadable for that setting.
        /// </summary>
        private static readonly string RootNodeName = "configuration";

        private static readonly string DefaultLanguageNode = "DefaultLanguage";
        private static readonly string ValueAttr = "value";

        private static readonly string RTANode = "RTA";        
        private static readonly string InputDeviceAttr = "input_device";
        private static readonly string OutputDeviceAttr = "output_device";
        private static readonly string SampleFreqAttr = "sf";
        private static readonly string SampleAccuracyAttr = "sa";
        private static readonly string SampleSizeAttr = "size";
        private static readonly string WindowAttr = "window";        
        private static readonly string MagOffsetAttr = "mag_offset";
        private static readonly string SpectrumAttr = "spectrum";
        private static readonly string FreqRespAttr = "freq_resp";
        private static readonly string ScaleAttr = "scale";
        private static readonly string OutputSignalAttr = "output_signal";

        #endregion

        private lmConfig()
        {
            LoadFromConfigFile();

            // For example, with no file _defaultLanguage stays empty, so it is not in the list.
            // The choice then becomes "Chinese" when IsChineseSimple is true and "English"
            // otherwise, and the save creates the file. The check is case-sensitive, so a stored
            // "chinese" is also replaced.
            if (!LanguageList.Contains(_defaultLanguage))
            {
                if (norviNo.lmUtility.IsChineseSimple())
                {
                    _defaultLanguage = LanguageList[0];
                }
                else
                {
                    _defaultLanguage = LanguageList[1];
                }

                SaveToConfigFile();
            }
        }

        public static lmConfig GetInstance()
        {
            return _instance;
        }

        /// <summary>
        /// Because this is a static initializer, the instance is built and the file loaded the
        /// first time the class is used, before GetInstance can return it.
        /// </summary>
        private static lmConfig _instance = new lmConfig();

        /// <summary>
        /// 默认语言
        /// </summary>
        public string defaultLanguage
        {
            get { return _defaultLanguage; }
            set
            {
                // An unknown value such as "French" is stored as LanguageList[0]. The file is
                // saved on every assignment, even when nothing changed.
                if (!LanguageList.Contains(value))
                {
                    _defaultLanguage = LanguageList[0];
                }
                else
                {
                    _defaultLanguage = value;
                }
                SaveToConfigFile();
            }
        }

        public bool isChinese
        {
            get
            {
                // The comparison is exact and case-sensitive. It matches only LanguageList[0],
                // which the setter and constructor always supply.
                if (_defaultLanguage == LanguageList[0])
                {
                    return true;
                }
                return false;
            }
        }

        #region 读写配置

        private void LoadFromConfigFile()
        {
            string strConfigPath = lmDirectory.configPath;
            if (!File.Exists(strConfigPath))
            {
                // Without a file, every setting keeps its current value.
                return;
            }
            
            XmlDocument config = new XmlDocument();

            XmlReaderSettings readerSetting = new XmlReaderSettings();
            // Comments are skipped when reading, so they do not reach the element loop below.
            readerSetting.IgnoreComments = true;
            XmlReader reader = null;

            try
            {
                reader = XmlReader.Create(strConfigPath, readerSetting);
                config.Load(reader);
                if (config.DocumentElement != null && config.DocumentElement.LocalName == RootNodeName)
                {
                    XmlElement root = config.DocumentElement;
                    if (root.HasChildNodes)
                    {
                        // Each child is cast to XmlElement. A child of another node type makes the
                        // cast throw, the catch absorbs it, and the load ends with the values read
                        // so far.
                        foreach (XmlElement node in root.ChildNodes) 
                        {
                            if (node.Name == DefaultLanguageNode)
                            {
                                // A missing value attribute gives an empty string here, which the
                                // constructor then replaces.
                                _defaultLanguage = node.GetAttribute(ValueAttr);
                            }
                            else if (node.Name == RTANode)
                            {
                                string inInput = node.GetAttribute(InputDeviceAttr);
                                string inOutput = node.GetAttribute(OutputDeviceAttr);
                                string inSf = node.GetAttribute(SampleFreqAttr);
                                string inSa = node.GetAttribute(SampleAccuracyAttr);
                                string inSize = node.GetAttribute(SampleSizeAttr);
                                string inWindow = node.GetAttribute(WindowAttr);                                
                                string inMag = node.GetAttribute(MagOffsetAttr);
                                string inSpectrum = node.GetAttribute(SpectrumAttr);
                                string inFreqResp = node.GetAttribute(FreqRespAttr);
                                string inScale = node.GetAttribute(ScaleAttr);
                                string inOut = node.GetAttribute(OutputSignalAttr);

                                // The parsed values are written straight into the shared
                                // audioParam object, so they take effect for AudioAnalysis as they
                                // are read.
                                AudioParams audioParam = AudioAnalysis.audioParam;
                                // The device descriptions are assigned without a check, so a
                                // missing attribute sets them to an empty string.
                                audioParam.inputDeviceDescription = inInput;
                                audioParam.outputDeviceDescription = inOutput;
                                int value = 0;
                                // A missing or non-numeric attribute fails TryParse, and that
                                // setting keeps its previous value. For example, sf="x" leaves
                                // sf_index unchanged.
                                if (int.TryParse(inSf, out value))
                                {
                                    audioParam.sf_index = value;
                                }
                                if (int.TryParse(inSa, out value))
                                {
                                    audioParam.sa_index = value;
                                }
                                if (int.TryParse(inSize, out value))
                                {
                                    audioParam.size_index = value;
                                }
                                if (int.TryParse(inWindow, out value))
                                {
                                    audioParam.window_index = value;
                                }
                                float fvalue = 0f;
                                // Parsing uses the current culture, the same as the formatting in
                                // SaveToConfigFile.
                                if (float.TryParse(inMag, out fvalue))
                                {
                                    audioParam.transferMagOffset = fvalue;
                                }
                                if (int.TryParse(inSpectrum, out value))
                                {
                                    audioParam.spectrumMap_index = value;
                                }
                                if (int.TryParse(inFreqResp, out value))
                                {
                                    audioParam.freqRespMap_index = value;
                                }
                                if (int.TryParse(inScale, out value))
                                {
                                    audioParam.scale_index = value;
                                }
                                if (int.TryParse(inOut, out value))
                                {
                                    audioParam.output_signal_index = value;
                                }
                                
                            }
                        }                        
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // The reader is closed even when loading fails, which releases the file.
                if (reader != null)
                {
                    reader.Close();
                }
            }            
        }

        /// <summary>
        /// Builds a new document each time, so any element or attribute not written here is lost
        /// from the file.
        /// </summary>
        public void SaveToConfigFile()
        {
            try
            {
                XmlDocument config = new XmlDocument();
                XmlDeclaration declare = config.CreateXmlDeclaration("1.0", "utf-8", null);
                config.AppendChild(declare);

                XmlElement root = config.CreateElement(RootNodeName);
                config.AppendChild(root);

                XmlElement elem;

                #region Default Language

                elem = config.CreateElement(DefaultLanguageNode);
                root.AppendChild(elem);
                elem.SetAttribute(ValueAttr, _defaultLanguage);

                #endregion

                elem = config.CreateElement(RTANode);
                root.AppendChild(elem);
                AudioParams audioParam = AudioAnalysis.audioParam;                
                elem.SetAttribute(InputDeviceAttr, audioParam.inputDeviceDescription);                
                elem.SetAttribute(OutputDeviceAttr, audioParam.outputDeviceDescription); 
                elem.SetAttribute(SampleFreqAttr, audioParam.sf_index.ToString());
                elem.SetAttribute(SampleAccuracyAttr, audioParam.sa_index.ToString());
                elem.SetAttribute(SampleSizeAttr, audioParam.size_index.ToString());
                elem.SetAttribute(WindowAttr, audioParam.window_index.ToString());
                // The offset is saved with one decimal place. For example, 1.26 is written as
                // "1.3" and reads back as 1.3.
                elem.SetAttribute(MagOffsetAttr, audioParam.transferMagOffset.ToString("0.0"));                
                elem.SetAttribute(SpectrumAttr, audioParam.spectrumMap_index.ToString());
                elem.SetAttribute(FreqRespAttr, audioParam.freqRespMap_index.ToString());
                elem.SetAttribute(ScaleAttr, audioParam.scale_index.ToString());
                elem.SetAttribute(OutputSignalAttr, audioParam.output_signal_index.ToString());

                // Overwrites the file at configPath. Any failure, such as an unwritable path, is
                // swallowed and the file stays as it was.
                config.Save(lmDirectory.configPath);
            }
            catch (Exception)
            {

            }
        }
        #endregion                
    }
}
