/*
 * Forwards each ICDelegate call to a native export of the application DLL and returns the native
 * result unchanged. Struct and string arguments go by ref, so what the native side writes into
 * them reaches the caller. The two session ID methods instead give the native side a 256-character
 * buffer and turn a zero result into an empty string. The class keeps no state of its own, and
 * moving calls to the right thread is left to the SynchronizeInvoke base.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using GarlaDor.Internal;

namespace GarlaDor.GarlaDorInternal
{
    /// <summary>
    /// The host side of ICDelegate: each call goes to the application's native entry point of the
    /// same name with a "dot" prefix. Calls must run on the host's synchronization thread; as
    /// ISynchronizeInvoke this queues them there.
    /// </summary>
    public sealed class CDelegateSynchronized : DotNetKit.SynchronizeInvoke, ICDelegate
    {
        /// <summary>
        /// Library name for every import. P/Invoke loads it at the first call, so a missing DLL
        /// fails there with DllNotFoundException, not when the object is made.
        /// </summary>
        private const string Application = "garlador_application.dll";
        /// <summary>
        /// Capacity of the buffer for both session ID calls. The capacity is also passed as the
        /// length, telling the native side how much it may write.
        /// </summary>
        private const int SessionIdLength = 256;

        [DllImport(Application, EntryPoint = "dotExportGetCurrentProgramVersion")]
        private static extern int dotExportGetCurrentProgramVersion(ref dotProgramVersion_t pProgramVersion);

        /// <summary>
        /// ref string is marshaled in and out, so the native side may replace the caller's string.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportGetCurrentUser")]
        private static extern int dotExportGetCurrentUser(ref string user);

        [DllImport(Application, EntryPoint = "dotExportGetAdvancedOption")]
        private static extern int dotExportGetAdvancedOption(ref dotGetAdvancedOption_t pArgument);

        [DllImport(Application, EntryPoint = "dotExportGetToolOptionValue")]
        private static extern int dotExportGetToolOptionValue(ref string toolOptionName);

        /// <summary>
        /// One export serves both reading and writing the options, and which one happens is set
        /// inside the struct.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportGetSetClashCheckOptions")]
        private static extern int dotExportGetSetClashCheckOptions(ref dotClashCheckOptions_t pArgument);

        [DllImport(Application, EntryPoint = "dotExportGetSetComponentOptions")]
        private static extern int dotExportGetSetComponentOptions(ref dotComponentOptions_t pArgument);

        [DllImport(Application, EntryPoint = "dotExportFeatureSupportHandler")]
        private static extern int dotExportFeatureSupportHandler(ref dotFeatureSupportHandler_t pArgument);

        [DllImport(Application, EntryPoint = "dotExportTestingFeaturesHandler")]
        private static extern int dotExportTestingFeaturesHandler(ref dotTestingFeaturesHandler_t pArgument);

        [DllImport(Application, EntryPoint = "dotExportGetModuleQuery")]
        private static extern int dotExportGetModuleQuery(ref dotModuleManagerQuery_t pModuleQuery);

        [DllImport(Application, EntryPoint = "dotExportGetAnalysisModuleQuery")]
        private static extern int dotExportGetAnalysisModuleQuery(ref DotAnalysisModuleManagerQuery pModuleQuery);

        [DllImport(Application, EntryPoint = "dotExportGetIdentifierByGUID")]
        private static extern int dotExportGetIdentifierByGUID(ref dotIdentifierToGUID_t pIdentifierToGUID);

        /// <summary>
        /// UnmanagedType.Bool reads the native result as a 4-byte BOOL, where any nonzero value is
        /// true.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportGetSessionLogFile")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool dotExportGetSessionLogFile(ref dotGetAttributeFile_t data);

        [DllImport(Application, EntryPoint = "dotExportGetAttributeFile")]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool dotExportGetAttributeFile(ref dotGetAttributeFile_t data);

        /// <summary>
        /// With CharSet.Ansi, the StringBuilder goes in as a writable narrow-character buffer and
        /// is converted back when the call returns.
        /// </summary>
        [DllImport(Application, EntryPoint = "dotExportGetModelSessionID", CharSet = CharSet.Ansi)]
        private static extern int dotExportGetModelSessionID(StringBuilder buffer, int bufferLength);

        [DllImport(Application, EntryPoint = "dotExportGetSessionID", CharSet = CharSet.Ansi)]
        private static extern int dotExportGetSessionID(StringBuilder buffer, int bufferLength);

        /// <summary>
        /// Each wrapper below calls the matching import and returns its result untouched. The
        /// meaning of the int codes belongs to the native side.
        /// </summary>
        public int ExportGetCurrentProgramVersion(ref dotProgramVersion_t pProgramVersion)
        {
            return dotExportGetCurrentProgramVersion(ref pProgramVersion);
        }

        public int ExportGetCurrentUser(ref string user)
        {
            return dotExportGetCurrentUser(ref user);
        }

        public int ExportGetAdvancedOption(ref dotGetAdvancedOption_t pArgument)
        {
            return dotExportGetAdvancedOption(ref pArgument);
        }

        public int ExportGetToolOptionValue(ref string toolOptionName)
        {
            return dotExportGetToolOptionValue(ref toolOptionName);
        }

        public int ExportGetSetClashCheckOptions(ref dotClashCheckOptions_t pArgument)
        {
            return dotExportGetSetClashCheckOptions(ref pArgument);
        }

        public int ExportGetSetComponentOptions(ref dotComponentOptions_t pArgument)
        {
            return dotExportGetSetComponentOptions(ref pArgument);
        }

        public int ExportFeatureSupportHandler(ref dotFeatureSupportHandler_t pArgument)
        {
            return dotExportFeatureSupportHandler(ref pArgument);
        }

        public int ExportTestingFeaturesHandler(ref dotTestingFeaturesHandler_t pArgument)
        {
            return dotExportTestingFeaturesHandler(ref pArgument);
        }

        public int ExportGetModuleQuery(ref dotModuleManagerQuery_t pModuleQuery)
        {
            return dotExportGetModuleQuery(ref pModuleQuery);
        }

        /// <summary>
        /// Module is marshaled inline as a fixed 80-character field (ByValTStr), so a longer name
        /// is cut to fit.
        /// </summary>
        public int ExportGetAnalysisModuleQuery(ref DotAnalysisModuleManagerQuery pModuleQuery)
        {
            return dotExportGetAnalysisModuleQuery(ref pModuleQuery);
        }

        public int ExportGetIdentifierByGUID(ref dotIdentifierToGUID_t pIdentifierToGUID)
        {
            return dotExportGetIdentifierByGUID(ref pIdentifierToGUID);
        }

        public bool ExportGetSessionLogFile(ref dotGetAttributeFile_t data)
        {
            return dotExportGetSessionLogFile(ref data);
        }

        public bool ExportGetAttributeFile(ref dotGetAttributeFile_t data)
        {
            return dotExportGetAttributeFile(ref data);
        }

        public string ExportGetModelSessionID()
        {
            var buffer = new StringBuilder(SessionIdLength);
            // A nonzero result means success. On zero the buffer is ignored and an empty string is
            // returned, so failure and an empty ID look the same to callers.
            return dotExportGetModelSessionID(buffer, buffer.Capacity) != 0 ? buffer.ToString() : string.Empty;
        }

        public string ExportGetSessionID()
        {
            var buffer = new StringBuilder(SessionIdLength);
            // Same buffer protocol as the model session ID, against the session export.
            return dotExportGetSessionID(buffer, buffer.Capacity) != 0 ? buffer.ToString() : string.Empty;
        }
    }
}
