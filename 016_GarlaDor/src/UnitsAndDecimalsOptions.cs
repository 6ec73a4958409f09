using System;
using System.Runtime.InteropServices;

namespace GarlaDor {
    /// <summary>
    /// Provides access to units and decimals settings.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("A9DACAB0-7472-4811-9BFB-6E8390A5B111")]
    internal sealed class UnitsAndDecimalsOptions {
        /// <summary>
        /// The type holds no state, and this parameterless constructor lets serialization and COM
        /// activation create instances.
        /// </summary>
        public UnitsAndDecimalsOptions() {
        }
    }
}
