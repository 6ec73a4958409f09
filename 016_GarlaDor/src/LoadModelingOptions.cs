using System;
using System.Runtime.InteropServices;

namespace GarlaDor {
    /// <summary>
    /// Provides access to load modeling settings.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("0DE352A8-1538-4054-AA01-E637EA486CBA")]
    internal sealed class LoadModelingOptions {
        /// <summary>
        /// The type holds no state, and this parameterless constructor lets serialization and COM
        /// activation create instances.
        /// </summary>
        public LoadModelingOptions() {
        }
    }
}
