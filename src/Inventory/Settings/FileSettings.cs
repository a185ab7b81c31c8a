/*
 * Persists a SettingsHolder's key/value pairs in one XML file. Load opens a reader on the file for
 * the holder to parse. Store rebuilds the whole file from the holder's dictionary as a
 * SettingsData root with one child element per key. A holder must be attached through SetHolder
 * before Store runs, and the SettingsHolder constructor does this.
 */
using System;
using System.IO;
using System.Xml;

namespace Inventory.Settings
{
    public class FileSettings : ISettingsStorage
    {
        /// <summary>
        /// Set only by SetHolder; Store reads this holder's Settings, so calling Store before
        /// SetHolder throws NullReferenceException.
        /// </summary>
        private SettingsHolder settingsholder;
        protected string file = "";
        public FileSettings(string fileName)
        {
            file = fileName;
        }
        public void SetHolder(SettingsHolder settingsholder)
        {
            this.settingsholder = settingsholder;
        }

        /// <summary>
        /// Each call opens a new reader on the file and leaves closing it to the caller. DTDs are
        /// refused and no resolver is set, so no external entity is fetched.
        /// </summary>
        public XmlTextReader Load()
        {
            return new XmlTextReader(file) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
        }

        /// <summary>
        /// Rewrites the whole file from the holder's dictionary, one element per key.
        /// FileMode.Create truncates any existing file. A failure closes the file and reaches the
        /// caller.
        /// </summary>
        public void Store()
        {
            XmlWriter xw = null;
            FileStream f = null;
            try
            {
                var doc = new XmlDocument();
                XmlElement root = doc.CreateElement("SettingsData");
                doc.AppendChild(root);

                foreach (var key in settingsholder.Settings.Keys)
                {
                    XmlElement nEl = doc.CreateElement(key);
                    nEl.AppendChild(doc.CreateTextNode(settingsholder.Settings[key]));
                    root.AppendChild(nEl);
                }

                // Four-space indentation and CRLF line breaks keep the file readable by hand.
                XmlWriterSettings settings = new XmlWriterSettings();
                settings.NewLineChars = "\r\n";
                settings.Indent = true;
                settings.IndentChars = "    ";
                f = new FileStream(file, FileMode.Create);
                xw = XmlWriter.Create(f, settings);
                doc.Save(xw);
            }
            finally
            {
                if (f != null) f.Close();
            }
        }
    }
}
