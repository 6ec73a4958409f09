/*
 * Stands in for the application side of two delegate interfaces so the plug-in API can be tested
 * in-process. OptionsHost answers advanced-option queries from a dictionary and returns 0, false
 * or an empty string for every other call. PluginHost records the plug-ins and input the API
 * sends, serves picked input by its one-based sequence number, and returns plug-in integer and
 * string attributes in pages of at most ten. The pages are filled through reflection because the
 * structures hold numbered fields. Both derive from MarshalByRefObject, so they can also be
 * reached by reference across application domains.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GarlaDor.GarlaDorInternal;
using GarlaDor.Internal;
using GarlaDor.PluginsInternal;

namespace GarlaDor.Plugins.Tests
{
    /// <summary>Answers the base assembly's option queries as the application does, from fixed values.</summary>
    public sealed class OptionsHost : MarshalByRefObject, GarlaDor.GarlaDorInternal.ICDelegate
    {
        /// <summary>
        /// Option name mapped to its text value, filled by the test before the API asks for it.
        /// </summary>
        public readonly Dictionary<string, string> Options = new Dictionary<string, string>();

        public int ExportGetAdvancedOption(ref dotGetAdvancedOption_t pArgument)
        {
            // An unknown name returns 0 and leaves the argument unchanged.
            if (!Options.TryGetValue(pArgument.aName, out string value))
            {
                return 0;
            }
            pArgument.aValueString = value;
            pArgument.ValueStringIteration = 0;
            return 1;
        }

        public int ExportGetCurrentProgramVersion(ref dotProgramVersion_t pProgramVersion) => 0;
        public int ExportGetCurrentUser(ref string user) => 0;
        public int ExportGetToolOptionValue(ref string toolOptionName) => 0;
        public int ExportGetSetClashCheckOptions(ref dotClashCheckOptions_t pArgument) => 0;
        public int ExportGetSetComponentOptions(ref dotComponentOptions_t pArgument) => 0;
        public int ExportFeatureSupportHandler(ref dotFeatureSupportHandler_t pArgument) => 0;
        public int ExportTestingFeaturesHandler(ref dotTestingFeaturesHandler_t pArgument) => 0;
        public int ExportGetModuleQuery(ref dotModuleManagerQuery_t pModuleQuery) => 0;
        public int ExportGetAnalysisModuleQuery(ref DotAnalysisModuleManagerQuery pModuleQuery) => 0;
        public int ExportGetIdentifierByGUID(ref dotIdentifierToGUID_t pIdentifierToGUID) => 0;
        public bool ExportGetSessionLogFile(ref dotGetAttributeFile_t data) => false;
        public bool ExportGetAttributeFile(ref dotGetAttributeFile_t data) => false;
        public string ExportGetModelSessionID() => "";
        public string ExportGetSessionID() => "";
    }

    /// <summary>
    /// Answers the plug-in interface as the application does: keeps the registered plug-ins and
    /// the input sent, hands out the picked input and the plug-in's attributes ten at a time.
    /// </summary>
    public sealed class PluginHost : MarshalByRefObject, GarlaDor.PluginsInternal.ICDelegate
    {
        /// <summary>
        /// Kept in call order, so tests can pick entries out by name.
        /// </summary>
        public readonly List<dotPluginDefinition_t> Added = new List<dotPluginDefinition_t>();
        public readonly List<dotConnectionType_t> AddedTypes = new List<dotConnectionType_t>();
        public readonly List<dotPluginDefinition_t> DrawingAdded = new List<dotPluginDefinition_t>();
        /// <summary>
        /// Grows with every ExportSetInput call; tests note its count before acting and read only
        /// the entries added after it.
        /// </summary>
        public readonly List<dotPluginInput_t> SentInput = new List<dotPluginInput_t>();
        public readonly List<dotPluginInput_t> Picked = new List<dotPluginInput_t>();
        public readonly Dictionary<string, int> Ints = new Dictionary<string, int>();
        public readonly Dictionary<string, string> Strings = new Dictionary<string, string>();
        public int InputEnded;

        public int ExportAddPlugin(ref dotPluginDefinition_t pPluginDefinition, ref dotConnectionType_t pConnectionType)
        {
            Added.Add(pPluginDefinition);
            AddedTypes.Add(pConnectionType);
            // Returns the running count, so the first registration answers 1.
            return Added.Count;
        }

        public int DrawingExportAddPlugin(ref dotPluginDefinition_t pPluginDefinition)
        {
            DrawingAdded.Add(pPluginDefinition);
            return DrawingAdded.Count;
        }

        public int ExportSetInput(ref dotPluginInput_t pInput)
        {
            SentInput.Add(pInput);
            return 1;
        }

        /// <summary>
        /// Counts end-of-input signals; tests poll it because the signal can arrive on another
        /// thread.
        /// </summary>
        public int ExportSignalInputEnded() => ++InputEnded;

        /// <summary>
        /// InputSequence is one-based, so 1 returns Picked[0]; outside 1..Picked.Count the call
        /// returns 0 with the argument unchanged.
        /// </summary>
        public int ExportGetInput(ref dotPluginInput_t pInput)
        {
            if (pInput.InputSequence < 1 || pInput.InputSequence > Picked.Count)
            {
                return 0;
            }
            int sequence = pInput.InputSequence;
            pInput = Picked[sequence - 1];
            // The stored entry's own sequence is replaced with the one requested, so the caller
            // gets back the number it asked for.
            pInput.InputSequence = sequence;
            return 1;
        }

        public int ExportGetPluginId() => 77;

        public int ExportGetPluginIntAttributes(ref dotPluginAttributesInt_t pInput)
        {
            // The struct is boxed so that Fill's FieldInfo.SetValue writes all land in one heap
            // copy, which is then unboxed into the ref argument; SetValue on an unboxed struct
            // would change only a temporary copy.
            object boxed = pInput;
            int count = Fill(boxed, Ints.Keys.ToList(), pInput.nObjectToStart);
            pInput = (dotPluginAttributesInt_t)boxed;
            for (int i = 0; i < count; i++)
            {
                // Values are paired with names by their position in the dictionary's enumeration,
                // starting at nObjectToStart, the same positions Fill used for the keys.
                pInput.Values[i] = Ints.Values.ElementAt(pInput.nObjectToStart + i);
            }
            return 1;
        }

        public int ExportGetPluginDoubleAttributes(ref dotPluginAttributesDouble_t pInput) => 0;

        public int ExportGetPluginStringAttributes(ref dotPluginAttributesString_t pInput)
        {
            object boxed = pInput;
            int count = Fill(boxed, Strings.Keys.ToList(), pInput.nObjectToStart);
            for (int i = 0; i < count; i++)
            {
                // String values sit in numbered fields aValue0 to aValue9, so they are set on the
                // boxed copy the same way as the names, before it is unboxed.
                boxed.GetType().GetField("aValue" + i).SetValue(boxed, Strings.Values.ElementAt(pInput.nObjectToStart + i));
            }
            pInput = (dotPluginAttributesString_t)boxed;
            return 1;
        }

        /// <summary>Names from start, ten at most, into aName0..9; sets NumItems and MoreObjectsLeft.</summary>
        private static int Fill(object attributes, List<string> names, int start)
        {
            // With 23 names, a start of 20 gives a count of 3 and MoreObjectsLeft 0, while a start
            // of 10 gives 10 names and, because 13 remain, MoreObjectsLeft 1.
            int count = Math.Min(10, names.Count - start);
            for (int i = 0; i < count; i++)
            {
                attributes.GetType().GetField("aName" + i).SetValue(attributes, names[start + i]);
            }
            attributes.GetType().GetField("NumItems").SetValue(attributes, count);
            attributes.GetType().GetField("MoreObjectsLeft").SetValue(attributes, names.Count - start > 10 ? 1 : 0);
            return count;
        }

        public int ExportGetPluginBaseDirectory(ref dotPluginBaseDirectory_t pPluginBaseDirectory) => 0;
        public int ExportGetPluginName(ref dotPluginName_t pPluginName) => 0;
        /// <summary>
        /// Both calls hand back their argument unchanged.
        /// </summary>
        public int ExportSetPluginResult(int Result) => Result;
        public int ExportExecutePluginResult(int ExecuteResult) => ExecuteResult;
        public int ExportGetConnectionCode(ref dotConnectionCode_t ConnectionCode) => 0;
        public int ExportSetConnectionCode(ref dotConnectionCode_t ConnectionCode) => 0;
        public int DrawingExportGetPluginInput(ref dotPluginInput_t pInput) => 0;
        public int DrawingExportSetPluginInput(ref dotPluginInput_t pInput) => 0;
        public int DrawingExportCurrentDefineInputClientId(ref dotPluginClient_t pInput) => 0;
        public int DrawingExportDefineInputCompleted(ref dotPluginClient_t pInput) => 0;
        public int DrawingExportPluginRunCompleted(ref dotPluginClient_t pInput) => 0;
    }
}
