using DotNetKit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// A helper class for drawing attributes.
    /// Drawing item includes its name as type string and
    /// a list of FileInfo items that contains running number,
    /// settings, short drawing and long drawing extensions.
    /// </summary>
    [System.Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("95651BE5-FD02-4B48-B881-3CFF07B2FCEF")]
    public sealed class DrawingItem
    {
        internal const string EXTENSION_STRING = ".tsds";

        /// <summary>
        /// A constructor to create a DrawingItem
        /// </summary>
        public DrawingItem()
        {
            // UNKNOWN stays until the enumerator sets a type from a recognised file extension.
            this.type = AttributeConfiguration.DrawingTypes.UNKNOWN;
        }

        /// <summary>
        /// Gets or sets the name of the drawing item
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// Gets or sets a system files.
        /// </summary>
        public List<FileInfo> Files
        {
            get { return this.files; }
            set { this.files = value; }
        }

        /// <summary>
        /// Gets or sets the drawing Type of the attributes
        /// </summary>
        public AttributeConfiguration.DrawingTypes Type
        {
            get { return type; }
            set { type = value; }
        }

        private AttributeConfiguration.DrawingTypes type;
        private string name = string.Empty;
        private List<FileInfo> files = new List<FileInfo>();

        /// <summary>
        /// Selects a DrawingItem by name
        /// </summary>
        /// <param name="Name">the name of the drawingItem</param>
        /// <returns>False if selection failed</returns>
        public bool Select(string Name)
        {
            var ret = false;
            var tmpDrawingItem = DrawingItemEnumerator.SelectDrawingItem(Name);

            if (tmpDrawingItem != null)
            {
                this.name = tmpDrawingItem.Name;
                // This shares the list with the cached item in the enumerator rather than copying
                // it, so changes to one show in the other.
                this.files = tmpDrawingItem.Files;
                this.type = tmpDrawingItem.Type;

                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Exports the attribute drawing items to a zip file.
        /// </summary>
        /// <param name="filename">the target filename</param>
        public bool Export(ref string filename)
        {
            var ret = false;

            // A null filename fails the export, but an empty one is replaced by the item name, so
            // callers can pass "" to get a default.
            if (filename != null && !string.IsNullOrEmpty(this.Name) && this.Files.Count > 0)
            {
                if (string.IsNullOrEmpty(filename))
                {
                    filename = this.Name;
                }

                // The check is case-sensitive, so "x.TSDS" still gets the extension appended,
                // giving "x.TSDS.tsds".
                if (!filename.EndsWith(EXTENSION_STRING))
                {
                    filename += EXTENSION_STRING;
                }

                // The ref parameter hands the final file name, with the extension added, back to
                // the caller.
                return ZipExtensions.CreateZipFile(filename, this.files);
            }
            return ret;
        }
    }
}
