// Stand-in for the application's message library (translated dialog strings by key and language), read from plain files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Brimeto.Technology
{
    /// <summary>
    /// Translations by key and language. The stand-in's files: .ail and .aid hold one translation a
    /// line, "key&lt;TAB&gt;language&lt;TAB&gt;text" ('#' starts a comment line); .xml holds
    /// &lt;message key="..." language="..."&gt;text&lt;/message&gt; elements. A later file's
    /// translation of the same key and language replaces the earlier one.
    /// </summary>
    public sealed class MsgLib
    {
        private readonly Dictionary<string, string> _strings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public Encoding Encoding { get; set; } = Encoding.UTF8;

        public void MsgReadAil(string fileName, string language)
        {
            foreach (string line in File.ReadAllLines(fileName, Encoding))
            {
                if (line.Length == 0 || line[0] == '#')
                    continue;
                string[] parts = line.Split(new[] { '\t' }, 3);
                if (parts.Length == 3 && (language == null || StringComparer.OrdinalIgnoreCase.Equals(parts[1], language)))
                    _strings[parts[0] + "\t" + parts[1]] = parts[2];
            }
        }

        public void MsgReadAid(string fileName)
        {
            MsgReadAil(fileName, null);
        }

        public void MsgReadXML(string fileName)
        {
            XmlDocument document = new XmlDocument();
            document.Load(fileName);
            foreach (XmlElement message in document.GetElementsByTagName("message"))
                _strings[message.GetAttribute("key") + "\t" + message.GetAttribute("language")] = message.InnerText;
        }

        /// <summary>The translation, or an empty string when there is none.</summary>
        public string GetString(string name, string language)
        {
            string text;
            return _strings.TryGetValue(name + "\t" + language, out text) ? text : string.Empty;
        }
    }
}
