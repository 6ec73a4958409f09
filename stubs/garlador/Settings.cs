// Stand-in for the CAD application's answers to the base assembly's (016's) settings entries: the clash check and component options, and identifiers by GUID.
using System;
using GarlaDor;
using GarlaDor.Internal;

namespace GarlaDorHost
{
    public sealed partial class Application
    {
        /// <summary>The options as last set; the application's defaults until then.</summary>
        private dotClashCheckOptions_t clashCheckOptions;
        private dotComponentOptions_t componentOptions;

        /// <summary>
        /// Both option entries read (GET_OPTION) or keep (SET_OPTION) their options. The GUID entry
        /// answers both ways: the identifier of the object with the GUID given, or else the GUID of
        /// the object with the identifier given.
        /// </summary>
        private void RegisterSettings()
        {
            Register("dotExportGetSetClashCheckOptions", Struct((ref dotClashCheckOptions_t options) =>
            {
                int getSet = options.GetSet;
                options = GetSetOptions(getSet, options, ref clashCheckOptions);
                options.GetSet = getSet;
                return 1;
            }));
            Register("dotExportGetSetComponentOptions", Struct((ref dotComponentOptions_t options) =>
            {
                int getSet = options.GetSet;
                options = GetSetOptions(getSet, options, ref componentOptions);
                options.GetSet = getSet;
                return 1;
            }));
            Register("dotExportGetIdentifierByGUID", Struct((ref dotIdentifierToGUID_t identifier) =>
            {
                bool byGuid = !string.IsNullOrEmpty(identifier.GUID);
                StoredObject stored = Find(byGuid ? new dotIdentifier_t { aGUID = identifier.GUID } : identifier.Identifier);
                if (stored == null)
                {
                    return 0;
                }
                identifier.Identifier = new dotIdentifier_t { ID = stored.Id, aGUID = stored.Guid };
                identifier.GUID = stored.Guid;
                return 1;
            }));
        }

        /// <summary>Keeps the options given on SET_OPTION; answers the kept ones.</summary>
        private static T GetSetOptions<T>(int getSet, T given, ref T kept)
        {
            if (getSet == (int)GetSetOptionEnum.SET_OPTION)
            {
                kept = given;
            }
            return kept;
        }
    }
}
