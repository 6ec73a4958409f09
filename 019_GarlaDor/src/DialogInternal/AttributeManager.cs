/*
 * Holds the attribute dictionary, the Storage used for XML persistence, and the lock and event
 * shared with the other parts of AttributeManager.
 */
using GarlaDor.Dialog.UIControls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GarlaDor.DialogInternal
{
    internal sealed partial class AttributeManager
    {
        /// <summary>
        /// Keys use the default string comparison, which is ordinal and case-sensitive.
        /// </summary>
        private readonly Dictionary<string, AttributeInfo> _Attributes = new Dictionary<string, AttributeInfo>();
        private readonly Storage _Storage = new Storage();
        private object _ThisLock = new object();

        public AttributeInfo this[string Name]
        {
            // Throws KeyNotFoundException for an unregistered name, while TryGetAttribute returns
            // false instead.
            get { return _Attributes[Name]; }
        }

        internal Storage Storage
        {
            get { return _Storage; }
        }

        public IEnumerable<AttributeInfo> Attributes
        {
            get { return _Attributes.Values; }
        }

        internal event EventHandler<AttributeRemovedEventArgs> AttributeRemoved;
    }
}
