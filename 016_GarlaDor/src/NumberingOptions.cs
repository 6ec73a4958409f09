using System;
using System.Runtime.InteropServices;
using GarlaDor.Datatype;

namespace GarlaDor {
    /// <summary>
    /// Provides access to numbering series settings.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("6898090F-B774-484E-BA45-8AB1E4A70044")]
    internal sealed class NumberingOptions {
        /// <summary>
        /// The type holds no state, and this parameterless constructor lets serialization and COM
        /// activation create instances.
        /// </summary>
        public NumberingOptions() {
        }
    }
}
