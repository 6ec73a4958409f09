using System;
using System.Runtime.InteropServices;
using GarlaDor.Datatype;

namespace GarlaDor {
    /// <summary>
    /// Provides access to dimension line settings.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("D373D107-754A-49A0-AFD6-2289F6FE4B8F")]
    internal sealed class DrawingObjectsOptions {
        /// <summary>
        /// The type holds no state, and this parameterless constructor lets serialization and COM
        /// activation create instances.
        /// </summary>
        public DrawingObjectsOptions() {
        }
    }
}
