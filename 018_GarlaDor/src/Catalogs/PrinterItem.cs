using System;
using System.Runtime.InteropServices;
using GarlaDor.CatalogInternal;

namespace GarlaDor.Catalogs
{
    /// <summary>
    /// Defines a printer item.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("2E304724-AFEA-4f33-9401-55A3BEC73AA9")]
    public class PrinterItem
    {
        private string _name = string.Empty;
        private string _device = string.Empty;
        private string _extension = string.Empty;
        private double _width;
        private double _height;

        /// <summary>
        /// Sets and changes printer name
        /// </summary>
        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        /// <summary>
        /// Sets and changes printer device
        /// </summary>
        public string Device
        {
            get { return this._device; }
            set { this._device = value; }
        }

        /// <summary>
        /// Sets and changes printer extension
        /// </summary>
        public string Extension
        {
            get { return this._extension; }
            set { this._extension = value; }
        }

        /// <summary>
        /// Sets and changes printer width
        /// </summary>
        public double PrintAreaWidth
        {
            get { return this._width; }
            set { this._width = value; }
        }

        /// <summary>
        /// Sets and changes printer height
        /// </summary>
        public double PrintAreaHeigth
        {
            get { return this._height; }
            set { this._height = value; }
        }
    }
}
