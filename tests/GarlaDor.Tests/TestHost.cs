/*
 * Stands in for the host application behind ICDelegate: option reads are answered from the static
 * Options table, component and clash-check options with fixed or computed values, and the
 * remaining calls, apart from the session ID and GUID lookup, with 0, false or an empty string.
 * Deriving from MarshalByRefObject lets an instance be reached through a proxy from another
 * application domain.
 */
using System;
using System.Collections.Generic;
using GarlaDor.GarlaDorInternal;
using GarlaDor.Internal;

namespace GarlaDor.Tests
{
    /// <summary>
    /// Answers ICDelegate calls the way the host application does, from fixed option values: string
    /// options come in parts of PartLength characters, as the host sends long values.
    /// </summary>
    public sealed class TestHost : MarshalByRefObject, ICDelegate
    {
        /// <summary>
        /// With 8, a 30-character value goes out as four parts of 8, 8, 8 and 6 characters.
        /// </summary>
        public const int PartLength = 8;

        /// <summary>
        /// Keyed by option name; the boxed type of each value picks which field
        /// ExportGetAdvancedOption fills.
        /// </summary>
        public static readonly Dictionary<string, object> Options = new Dictionary<string, object>
        {
            { "XS_MACRO_DIRECTORY", "C:/model/macros;C:/firm/macros" },
            { "XS_DRAWING_STATUS", 3 },
            { "XS_MERGE_COORDINATE_TOLERANCE", 0.25 },
            { "XS_ENABLE_POUR_MANAGEMENT", true },
            { "XS_UNIT_INPUT_DEFORMATION", 1204 },
        };

        public int ExportGetAdvancedOption(ref dotGetAdvancedOption_t pArgument)
        {
            // Returning 0 without touching the argument is what makes GetAdvancedOption report
            // false and keep the caller's value in SettingsTests.
            if (!Options.TryGetValue(pArgument.aName, out object value))
            {
                return 0;
            }
            switch (value)
            {
                case bool flag:
                    pArgument.ValueBool = flag ? 1 : 0;
                    break;
                case int number:
                    pArgument.ValueInt = number;
                    break;
                case double real:
                    pArgument.ValueDouble = real;
                    break;
                case string text:
                    // ValueStringIteration counts the parts already sent, so part n starts at n ×
                    // PartLength: iteration 3 starts at 24 and, for 30 characters, takes the last
                    // 6.
                    int start = pArgument.ValueStringIteration * PartLength;
                    pArgument.aValueString = text.Substring(start, Math.Min(PartLength, text.Length - start));
                    // Advanced while characters remain past this part and set to 0 after the last
                    // one: for 30 characters it goes 0, 1, 2, 3, then back to 0.
                    pArgument.ValueStringIteration = start + PartLength < text.Length ? pArgument.ValueStringIteration + 1 : 0;
                    break;
            }
            return 1;
        }

        /// <summary>
        /// Ignores what was passed in and fills fixed values; start numbers take the form
        /// prefix\number, with or without a prefix.
        /// </summary>
        public int ExportGetSetComponentOptions(ref dotComponentOptions_t pArgument)
        {
            pArgument.PlateProfileName = "PL10";
            pArgument.BoltStandard = "8.8XOX";
            pArgument.PartWeldedToPrimaryStartNumber = "P\\1001";
            pArgument.PartWeldedToSecondaryStartNumber = "2001";
            pArgument.LoosePartStartNumber = "\\3001";
            pArgument.AssemblyLoosePartStartNumber = "A\\4001";
            return 1;
        }

        public int ExportGetSetClashCheckOptions(ref dotClashCheckOptions_t pArgument)
        {
            // Computed from the incoming value so the result shows what the caller passed: 0 in
            // gives 1, 5 in would give 11.
            pArgument.BoltHeadDiameter = 2 * pArgument.BoltHeadDiameter + 1;
            pArgument.NutThickness = 12;
            return 1;
        }

        public int ExportGetIdentifierByGUID(ref dotIdentifierToGUID_t pIdentifierToGUID)
        {
            // ID is the length of the GUID string, e.g. 36 for a hyphenated GUID, and ID2 is a
            // fixed 7.
            pIdentifierToGUID.Identifier.ID = pIdentifierToGUID.GUID.Length;
            pIdentifierToGUID.Identifier.ID2 = 7;
            return 1;
        }

        /// <summary>
        /// Differs between test processes because it includes the current process ID.
        /// </summary>
        public string ExportGetSessionID() => "session-" + System.Diagnostics.Process.GetCurrentProcess().Id;

        public int ExportGetCurrentProgramVersion(ref dotProgramVersion_t pProgramVersion) => 0;

        public int ExportGetCurrentUser(ref string user) => 0;

        public int ExportGetToolOptionValue(ref string toolOptionName) => 0;

        public int ExportFeatureSupportHandler(ref dotFeatureSupportHandler_t pArgument) => 0;

        public int ExportTestingFeaturesHandler(ref dotTestingFeaturesHandler_t pArgument) => 0;

        public int ExportGetModuleQuery(ref dotModuleManagerQuery_t pModuleQuery) => 0;

        public int ExportGetAnalysisModuleQuery(ref DotAnalysisModuleManagerQuery pModuleQuery) => 0;

        public bool ExportGetSessionLogFile(ref dotGetAttributeFile_t data) => false;

        public bool ExportGetAttributeFile(ref dotGetAttributeFile_t data) => false;

        public string ExportGetModelSessionID() => string.Empty;
    }
}
