using System.Collections.Generic;
using System.Xml;

namespace GarlaDor.DialogInternal
{
    /// <summary>
    /// The attribute values of a dialog by name, as an attribute file holds them: inside the
    /// file's config element one element per value, &lt;attribute name="..."&gt;text&lt;/attribute&gt;,
    /// the text in invariant culture. Values read from a file stay text until their attribute
    /// converts them to its type.
    /// </summary>
    internal sealed class Storage
    {
        private readonly Dictionary<string, object> _Values = new Dictionary<string, object>();

        public object GetValue(string Name)
        {
            object value;
            _Values.TryGetValue(Name, out value);
            return value;
        }

        public void SetValue(string Name, object Value)
        {
            _Values[Name] = Value;
        }

        public IEnumerable<string> Names => _Values.Keys;

        /// <summary>Reads the attribute elements up to the end of the enclosing element; values not in the file are kept.</summary>
        public void ReadXml(XmlReader xml)
        {
            while (xml.IsStartElement("attribute"))
            {
                string name = xml.GetAttribute("name");
                _Values[name] = xml.ReadElementContentAsString();
            }
        }

        public void WriteXml(XmlWriter xml)
        {
            foreach (var entry in _Values)
            {
                xml.WriteStartElement("attribute");
                xml.WriteAttributeString("name", entry.Key);
                xml.WriteString(AttributeInfo.ToText(entry.Value));
                xml.WriteEndElement();
            }
        }
    }
}
