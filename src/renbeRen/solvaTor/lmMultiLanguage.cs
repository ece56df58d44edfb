/*
 * Puts the interface into the current language (lmConfig's defaultLanguage). The English and
 * Chinese resources hold the language data as XML: <modules> with lmResource's module names by index,
 * <strings> with the lmResource texts by key, and
 * one <form> per form name with the texts of its controls by control name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using renleTec;

namespace renbeRen.solvaTor
{
    public static class lmMultiLanguage
    {
        /// <summary>
        /// Overwrites lmResource's texts with those of the current language.
        /// </summary>
        public static void LoadDict()
        {
            XmlDocument doc;
            string errorMessage;
            if (!LoadData(lmConfig.GetInstance().defaultLanguage, out doc, out errorMessage))
            {
                return;
            }
            Dictionary<string, string> dict = lmResource.GetInstance()._strDict;
            foreach (XmlElement s in doc.DocumentElement.SelectNodes("strings/s"))
            {
                dict[s.GetAttribute("key")] = s.InnerText;
            }
            Dictionary<int, string> modules = lmResource.GetInstance()._moduleDict;
            foreach (XmlElement m in doc.DocumentElement.SelectNodes("modules/m"))
            {
                modules[int.Parse(m.GetAttribute("index"))] = m.InnerText;
            }
        }

        /// <summary>
        /// Sets the texts of the form and of its controls, searched recursively, by name; a control
        /// without an entry keeps its text. False only when the language data can't be read.
        /// </summary>
        public static bool LoadLanguage(Form target, out string errorMessage)
        {
            XmlDocument doc;
            if (!LoadData(lmConfig.GetInstance().defaultLanguage, out doc, out errorMessage))
            {
                return false;
            }
            Dictionary<string, string> texts = new Dictionary<string, string>();
            foreach (XmlElement form in doc.DocumentElement.SelectNodes("form"))
            {
                if (form.GetAttribute("name") == target.Name)
                {
                    foreach (XmlElement c in form.SelectNodes("c"))
                    {
                        texts[c.GetAttribute("name")] = c.InnerText;
                    }
                }
            }
            SetTexts(target, texts);
            return true;
        }

        /// <summary>
        /// Stores the language in lmConfig if it is one of its languages and its data can be read.
        /// </summary>
        public static bool SetDefaultLanguage(string language, out string errorMessage)
        {
            if (!lmConfig.GetInstance().LanguageList.Contains(language))
            {
                errorMessage = "Unknown language: " + language;
                return false;
            }
            XmlDocument doc;
            if (!LoadData(language, out doc, out errorMessage))
            {
                return false;
            }
            lmConfig.GetInstance().defaultLanguage = language;
            return true;
        }

        private static void SetTexts(Control control, Dictionary<string, string> texts)
        {
            string text;
            if (texts.TryGetValue(control.Name, out text))
            {
                control.Text = text;
            }
            foreach (Control child in control.Controls)
            {
                SetTexts(child, texts);
            }
        }

        private static bool LoadData(string language, out XmlDocument doc, out string errorMessage)
        {
            doc = new XmlDocument();
            errorMessage = "";
            try
            {
                byte[] data = Properties.Resources.ResourceManager.GetObject(language, Properties.Resources.Culture) as byte[];
                if (data == null)
                {
                    errorMessage = "No language data: " + language;
                    return false;
                }
                doc.Load(new MemoryStream(data));
                return true;
            }
            catch (Exception e)
            {
                errorMessage = e.Message;
                return false;
            }
        }
    }
}
