using System;
using System.Runtime.InteropServices;

namespace GarlaDor {
    /// <summary>
    /// Provides access to GarlaDor mouse settings.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("2390CBBB-BD5A-4EA5-949E-C7A217079574")]
    internal sealed class MouseSettingsOptions {
        /// <summary>
        /// The type holds no state, and this parameterless constructor lets serialization and COM
        /// activation create instances.
        /// </summary>
        public MouseSettingsOptions() {
        }
    }
}
