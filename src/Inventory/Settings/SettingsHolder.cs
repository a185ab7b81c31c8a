/*
 * Keeps string settings in a dictionary that is loaded from and saved through an ISettingsStorage.
 * The constructor attaches itself to the store and loads at once. Get converts stored text to the
 * requested type and records the default for missing or unreadable keys. Set marks the holder as
 * changed, and Update writes through the store only after such a change. UpdateFromXML merges
 * settings from an XML string, and GetFullXml returns the current settings as an XML string.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace Inventory.Settings
{
    public class SettingsHolder
    {
        /// <summary>
        /// Reload replaces this dictionary with a new instance, so a reference held elsewhere stops
        /// seeing later loads.
        /// </summary>
        public Dictionary<string, string> Settings;
        /// <summary>
        /// Set raises this flag when a value is added or its text changes; Update reads it to
        /// decide whether to write.
        /// </summary>
        protected bool updated;
        private readonly ISettingsStorage store;
        public string XmlText = "";

        public override string ToString()
        {
            // Pairs are joined with CRLF and two tabs, e.g. keys a and b give "a=1\r\n\t\tb=2".
            return string.Join("\r\n\t\t", Settings.Keys.Select(k => k + "=" + Settings[k]).ToArray());
        }

        /// <summary>
        /// SetHolder runs before Reload so the store already knows its holder by the time anything
        /// can be saved.
        /// </summary>
        public SettingsHolder(ISettingsStorage store)
        {
            this.store = store;
            store.SetHolder(this);
            Reload();
        }

        /// <summary>
        /// The holder is marked as changed only when the text form differs, so unchanged values
        /// cause no write in Update. value must not be null, because ToString is called on it. A
        /// double is written with the invariant culture, the culture Get reads it with.
        /// </summary>
        public void Set(string name, object value)
        {
            var newval = value is double ? ((double)value).ToString(NumberFormatInfo.InvariantInfo) : value.ToString();
            if (Settings.ContainsKey(name))
            {
                if (newval != Settings[name])
                {
                    Settings[name] = newval;
                    updated = true;
                }
            }
            else
            {
                Settings[name] = newval;
                updated = true;
            }
        }

        /// <summary>
        /// Enums are parsed by member name, doubles with the invariant culture, and other types
        /// with Convert.ChangeType in the current culture. A missing key or a conversion failure
        /// stores the default through Set and returns it, so a later Update writes it out. Example:
        /// the stored text "abc" read as int throws FormatException, and the default is stored and
        /// returned.
        /// </summary>
        public T Get<T>(string key, T @default)
        {
            if (Settings.ContainsKey(key))
            {
                try
                {
                    if (typeof(T).IsEnum)
                    {
                        return (T)Enum.Parse(typeof(T), Settings[key]);
                    }
                    if (typeof(double) == typeof(T))
                    {
                        return (T)Convert.ChangeType(Settings[key], typeof(T), NumberFormatInfo.InvariantInfo);
                    }
                    else
                    {
                        return (T)Convert.ChangeType(Settings[key], typeof(T));
                    }
                }
                catch
                {
                    Set(key, @default);
                    return @default;
                }
            }
            Set(key, @default);
            return @default;
        }

        public void Reload()
        {
            // A fresh dictionary is made first, so a failed load leaves the holder empty rather
            // than holding old values.
            Settings = new Dictionary<string, string>();
            XmlTextReader xr = null;
            try
            {
                xr = store.Load();
                var doc = new XmlDocument();
                doc.Load(xr);
                // Takes the first SettingsData element anywhere in the document; if there is none,
                // the loop throws and the catch below ends the load.
                XmlNode xmlSettings = doc.GetElementsByTagName("SettingsData")[0];

                foreach (XmlNode n in xmlSettings.ChildNodes)
                {
                    // When element names repeat, the first occurrence wins.
                    if (!Settings.ContainsKey(n.Name))
                    {
                        // Only the first child is read; an empty element gives an empty string.
                        var val = n.HasChildNodes ? n.FirstChild.Value : "";
                        Settings.Add(n.Name, val);
                    }
                }

                xr.Close();
            }
            catch (Exception)
            {
                // A missing file or malformed XML is swallowed, leaving whatever was added before
                // the error.
                if (xr != null) xr.Close();
            }
        }

        public void Update()
        {
            if (updated) store.Store();
        }

        /// <summary>
        /// Merges the elements into the current settings, keeping keys not present in XMLData, then
        /// saves if anything changed. Errors in XMLData are swallowed; a failed save reaches the
        /// caller.
        /// </summary>
        public void UpdateFromXML(string XMLData)
        {
            XmlTextReader xr = null;
            try
            {
                // The reader gets the same DTD and resolver options that FileSettings.Load uses.
                xr = new XmlTextReader(new StringReader(XMLData));
                xr.DtdProcessing = DtdProcessing.Prohibit;
                xr.XmlResolver = null;
                var doc = new XmlDocument();
                doc.Load(xr);
                XmlNode xmlSettings = doc.GetElementsByTagName("SettingsData")[0];

                // Unlike Reload, a repeated element name is not skipped: the later value
                // overwrites the earlier through Set.
                foreach (XmlNode n in xmlSettings.ChildNodes)
                {
                    var val = n.HasChildNodes ? n.FirstChild.Value : "";
                    Set(n.Name, val);
                }

                xr.Close();
            }
            catch (Exception)
            {
                if (xr != null) xr.Close();
                // Returning here skips Update, so input that fails to parse never causes a write.
                return;
            }
            Update();
        }

        /// <summary>
        /// Builds the same SettingsData shape that Store writes, but as an unindented string. A key
        /// that is not a valid XML name makes CreateElement throw, and an empty string is returned.
        /// </summary>
        public string GetFullXml()
        {
            try
            {
                var doc = new XmlDocument();
                XmlElement root = doc.CreateElement("SettingsData");
                doc.AppendChild(root);

                foreach (var key in Settings.Keys)
                {
                    XmlElement nEl = doc.CreateElement(key);
                    nEl.AppendChild(doc.CreateTextNode(Settings[key]));
                    root.AppendChild(nEl);
                }

                return doc.OuterXml;
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Writes the given values, not the holder's, to settings.xml in the working directory.
        /// Settings and the changed flag are left as they are. A failure closes the file and reaches
        /// the caller.
        /// </summary>
        public void SaveSettingToFile(Dictionary<string, string> values)
        {
            XmlWriter xw = null;
            FileStream f = null;
            try
            {
                var doc = new XmlDocument();
                XmlElement root = doc.CreateElement("SettingsData");
                doc.AppendChild(root);

                foreach (var key in values.Keys)
                {
                    XmlElement nEl = doc.CreateElement(key);
                    nEl.AppendChild(doc.CreateTextNode(values[key]));
                    root.AppendChild(nEl);
                }

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.NewLineChars = "\r\n";
                settings.Indent = true;
                settings.IndentChars = "    ";

                f = new FileStream("settings.xml", FileMode.Create);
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
