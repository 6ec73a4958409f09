using System;
using GarlaDor;
using static GarlaDor.GarlaDorInternal.DelegateProxy;

namespace GarlaDor.Internal
{
    /// <summary>
    /// This class contains static methods that return information about
    /// the current GarlaDor build.
    /// </summary>
    public static class GarlaDorInfo
    {
        /// <summary>
        /// This method returns the size of the build currently running this API component.
        /// If the program version cannot be read, INVALID is returned.
        /// </summary>
        /// <returns>GarlaDor build size.</returns>
        public static TsBuildTypes GetTsBuildType()
        {
            // initial build size is invalid.
            TsBuildTypes m_tsBuildType = TsBuildTypes.INVALID;

            // get current TS version
            dotProgramVersion_t p_version = new dotProgramVersion_t();
            // The version struct is filled in by the program; only a positive result means it was
            // read.
            Int32 p_result = GarlaDor.GarlaDorInternal.DelegateProxy.Delegate.ExportGetCurrentProgramVersion(ref p_version);

            if (p_result > 0)
            {
                // The raw build type is cast without range checking, so an unknown number gives an
                // undefined enum value.
                m_tsBuildType = (TsBuildTypes)p_version.BuildType;
            }

            return m_tsBuildType;
        }

        /// <summary>
        /// The version text of the program currently running this API component; empty when it
        /// cannot be read.
        /// </summary>
        public static string GetCurrentProgramVersion()
        {
            dotProgramVersion_t p_version = new dotProgramVersion_t();
            Int32 p_result = GarlaDor.GarlaDorInternal.DelegateProxy.Delegate.ExportGetCurrentProgramVersion(ref p_version);
            return p_result > 0 ? p_version.aProgramVersion : string.Empty;
        }
    }
}
