using System;
using System.Runtime.InteropServices;

namespace GarlaDor {
    /// <summary>
    /// Provides access to orientation mark settings.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("FD09ADB4-81AE-4F23-83B7-21FE0883BB30")]
    internal sealed class OrientationMarksOptions {
        /// <summary>
        /// The type holds no state, and this parameterless constructor lets serialization and COM
        /// activation create instances.
        /// </summary>
        public OrientationMarksOptions() {
        }
    }
}
