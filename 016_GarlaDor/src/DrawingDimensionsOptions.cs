using System;
using System.Runtime.InteropServices;

namespace GarlaDor {
    /// <summary>
    /// Provides access to model size dimension settings.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("C6FCFD94-D291-49E5-912B-AF63D914F2A6")]
    internal sealed class DrawingDimensionsOptions {
        /// <summary>
        /// The type holds no state and has only this parameterless constructor, which serialization
        /// and COM activation can both use.
        /// </summary>
        public DrawingDimensionsOptions() {
        }
    }
}
