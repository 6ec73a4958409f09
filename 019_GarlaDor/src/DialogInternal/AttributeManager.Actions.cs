/*
 * Manages a registry of named attributes. Adding an attribute reuses an existing entry when its
 * type matches, and removing one raises AttributeRemoved. Unbinding controls is passed on to every
 * registered attribute. Loading and saving hand the content to Storage, inside a single config
 * root element of an XML document.
 */
using GarlaDor.Dialog.UIControls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace GarlaDor.DialogInternal
{
    internal sealed partial class AttributeManager
    {
        /// <summary>
        /// When Name is already registered, the existing AttributeInfo is returned, so repeated
        /// calls share one entry. A filter is added to it on request but never taken away. A
        /// different ReturnType throws instead of replacing the entry.
        /// </summary>
        public AttributeInfo AddAttribute(string Name, Type ReturnType, bool CreateFilter)
        {
            AttributeInfo attInfo;
            if (_Attributes.TryGetValue(Name, out attInfo))
            {
                if (attInfo.ValueType != ReturnType)
                    throw new InvalidOperationException("Attribute \"" + Name + "\" with different type exists.");

                if (CreateFilter && !attInfo.HasFilter)
                    attInfo.CreateFilterProperty();
            }
            else
            {
                attInfo = new AttributeInfo(this, Name, ReturnType, CreateFilter);
                _Attributes.Add(Name, attInfo);
            }
            return attInfo;
        }

        public AttributeInfo AddAttribute(string Name, Type ReturnType)
        {
            return AddAttribute(Name, ReturnType, false);
        }

        public bool ContainsAttribute(string Name)
        {
            return _Attributes.ContainsKey(Name);
        }

        /// <summary>
        /// The event fires whether or not Name was registered.
        /// </summary>
        public void RemoveAttribute(string Name)
        {
            _Attributes.Remove(Name);

            OnAttributeRemoved(new AttributeRemovedEventArgs(Name));
        }

        public bool TryGetAttribute(string Name, out AttributeInfo Attribute)
        {
            return _Attributes.TryGetValue(Name, out Attribute);
        }

        public void UnbindControl(Control Ctrl)
        {
            foreach (var attInfo in _Attributes.Values)
            {
                attInfo.UnbindControl(Ctrl);
            }
        }

        public void UnbindAllControls()
        {
            foreach (var attInfo in _Attributes.Values)
            {
                attInfo.UnbindAllControls();
            }
        }

        public void LoadXml(Stream FileStream)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            settings.IgnoreWhitespace = true;
            settings.IgnoreProcessingInstructions = true;
            using (XmlReader xml = XmlReader.Create(FileStream, settings))
            {
                // Read moves onto the first node. ReadStartElement then requires the root element
                // to be named config and throws XmlException for any other name.
                xml.Read();
                xml.ReadStartElement("config");
                _Storage.ReadXml(xml);
                xml.ReadEndElement();
            }
        }

        public void SaveXml(Stream FileStream)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            // Writes UTF-8 without a byte order mark.
            settings.Encoding = new System.Text.UTF8Encoding(false);
            settings.Indent = true;
            settings.NewLineHandling = NewLineHandling.Replace;
            // Disposing the writer flushes it, but the stream stays open because CloseOutput keeps
            // its default of false.
            using (XmlWriter xml = XmlWriter.Create(FileStream, settings))
            {
                xml.WriteStartDocument();
                xml.WriteStartElement("config");
                _Storage.WriteXml(xml);
                xml.WriteEndElement();
                xml.WriteEndDocument();
            }
        }
    }
}
