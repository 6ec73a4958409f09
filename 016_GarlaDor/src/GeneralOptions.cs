using System;
using System.Runtime.InteropServices;

namespace GarlaDor {
    /// <summary>
    /// Provides access to common settings.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("9D2503AF-DBCF-418C-9D3F-8AEFBCAC7572")]
    internal sealed class GeneralOptions {
        /// <summary>
        /// The type holds no state and exposes only this parameterless constructor, usable by
        /// serialization and COM.
        /// </summary>
        public GeneralOptions() {
        }
    }
}
