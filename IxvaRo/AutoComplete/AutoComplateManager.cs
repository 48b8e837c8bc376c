using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace IxvaRo.AutoComplete
{
    /// <summary>
    /// Autofill history: every saved entry of every template, kept in XmlPath.
    /// </summary>
    public static class AutoComplateManager
    {
        private static List<AutoCompleteEntry> list;
        private static DateTime loadedWriteTime;

        public static string XmlPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FENVOTIX", "OtomatikDoldurma.xml"); }
        }

        /// <summary>
        /// Read from XmlPath on first use, and again whenever the file was replaced or deleted
        /// since (its write time changed). A cleared list is read again once the file is back, as
        /// after clearing and importing the same exported file, whose copy keeps its write time.
        /// </summary>
        public static List<AutoCompleteEntry> List
        {
            get
            {
                DateTime writeTime = File.GetLastWriteTimeUtc(XmlPath);
                if (list == null || writeTime != loadedWriteTime || (list.Count == 0 && File.Exists(XmlPath)))
                {
                    list = new List<AutoCompleteEntry>();
                    if (File.Exists(XmlPath))
                    {
                        using (FileStream fs = File.OpenRead(XmlPath))
                            list = (List<AutoCompleteEntry>)new XmlSerializer(typeof(List<AutoCompleteEntry>)).Deserialize(fs);
                    }
                    loadedWriteTime = writeTime;
                }
                return list;
            }
        }

        public static AutoCompleteData GetData(string templateName)
        {
            return new AutoCompleteData
            {
                TemplateName = templateName,
                Entries = List.Where(p => p.TemplateName == templateName).ToList()
            };
        }

        public static void Add(AutoCompleteEntry entry)
        {
            List.Add(entry);
            Save();
        }

        public static void Save()
        {
            List<AutoCompleteEntry> entries = List;
            Directory.CreateDirectory(Path.GetDirectoryName(XmlPath));
            using (FileStream fs = File.Create(XmlPath))
                new XmlSerializer(typeof(List<AutoCompleteEntry>)).Serialize(fs, entries);
            loadedWriteTime = File.GetLastWriteTimeUtc(XmlPath);
        }
    }

    /// <summary>
    /// One saved filling of a template: the name the user sees and the content controls' values.
    /// </summary>
    public class AutoCompleteEntry
    {
        public string TemplateName { get; set; }
        public string Name { get; set; }
        public DateTime Date { get; set; }
        public List<AutoCompleteValue> Values { get; set; } = new List<AutoCompleteValue>();

        public override string ToString()
        {
            return Name + " (" + Date.ToString("g") + ")";
        }
    }

    /// <summary>
    /// A content control's value, keyed by its Tag, else its Title.
    /// </summary>
    public class AutoCompleteValue
    {
        [XmlAttribute] public string Key { get; set; }
        [XmlText] public string Value { get; set; }
    }

    /// <summary>
    /// A template's entries, and the template name a new entry is saved under.
    /// </summary>
    public class AutoCompleteData
    {
        public string TemplateName { get; set; }
        public List<AutoCompleteEntry> Entries { get; set; }
    }
}
