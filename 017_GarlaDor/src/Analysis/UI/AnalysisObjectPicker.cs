/*
 * Lets the user pick analysis objects interactively and turns each pick into a loaded analysis
 * object. The public pick type is first mapped to the picker's own type, and then PickerInternal
 * prompts the user. Each returned pick is converted, by its reported object type, into an
 * AnalysisPart, AnalysisNode or AnalysisNodeLink that is selected from the given analysis model.
 */
using System.Collections.Generic;
using PickerInternal = GarlaDor.ModelInternal.PickerInternal;

namespace GarlaDor.Analysis.UI
{
    public class AnalysisObjectPicker
    {
        public enum PickObjectType
        {
            AnalysisObject = 0,
            AnalysisPart = 1,
            AnalysisNode = 2,
            AnalysisNodeLink = 3,
        }

        /// <summary>
        /// Returns null without prompting when the type does not map. It also returns null for an
        /// empty pick or a pick that cannot be converted, so callers cannot tell these cases apart.
        /// </summary>
        public AnalysisObject PickObject(string analysisModelName, PickObjectType type, string prompt)
        {
            PickerInternal.PickObjectType? pickObjectType = GetPickObjectType(type);
            if (!pickObjectType.HasValue)
            {
                return null;
            }
            PickerInternal.PickedObject pickedObject = PickerInternal.PickObject(PickerInternal.PickType.PICK_OBJECT, pickObjectType.Value, prompt);
            return pickedObject == null ? null : PickedObjectToObject(pickedObject, analysisModelName);
        }

        /// <summary>
        /// Returns null only for an unmapped type. Otherwise it returns a list, empty when nothing
        /// was picked, with picks that fail conversion left out. For example, three picks where one
        /// is a kind not handled below give a list of two.
        /// </summary>
        public List<AnalysisObject> PickObjects(string analysisModelName, PickObjectType type, string prompt)
        {
            PickerInternal.PickObjectType? pickObjectType = GetPickObjectType(type);
            if (!pickObjectType.HasValue)
            {
                return null;
            }
            List<PickerInternal.PickedObject> pickedObjects = PickerInternal.PickObjects(PickerInternal.PickType.PICK_OBJECTS, pickObjectType.Value, prompt);
            var analysisObjects = new List<AnalysisObject>();
            if (pickedObjects != null)
                foreach (PickerInternal.PickedObject pickedObject in pickedObjects)
                {
                    AnalysisObject analysisObject = PickedObjectToObject(pickedObject, analysisModelName);
                    if (analysisObject != null)
                    {
                        analysisObjects.Add(analysisObject);
                    }
                }
            return analysisObjects;
        }

        /// <summary>
        /// Maps each public value to the picker type with the same role. AnalysisObject becomes
        /// AnyObject, and any value outside the enum gives null.
        /// </summary>
        private PickerInternal.PickObjectType? GetPickObjectType(PickObjectType type)
        {
            switch (type)
            {
                case PickObjectType.AnalysisObject:
                    return PickerInternal.PickObjectType.AnyObject;
                case PickObjectType.AnalysisPart:
                    return PickerInternal.PickObjectType.AnalysisPart;
                case PickObjectType.AnalysisNode:
                    return PickerInternal.PickObjectType.AnalysisNode;
                case PickObjectType.AnalysisNodeLink:
                    return PickerInternal.PickObjectType.AnalysisNodeLink;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Builds the object from the pick's ID and the given model name, then calls Select to load
        /// it. A pick of any other object type, which AnyObject can return, gives null. Any
        /// exception from Select is also turned into null.
        /// </summary>
        private AnalysisObject PickedObjectToObject(PickerInternal.PickedObject pickedObject, string analysisModelName)
        {
            try
            {
                switch ((AnalysisObject.AnalysisObjectEnum)pickedObject.ObjectType)
                {
                    case AnalysisObject.AnalysisObjectEnum.ANALYSIS_PART:
                        AnalysisPart analysisPart = new AnalysisPart { AnalysisModelName = analysisModelName, ID = pickedObject.ObjectId };
                        analysisPart.Select();
                        return analysisPart;
                    case AnalysisObject.AnalysisObjectEnum.ANALYSIS_NODE:
                        AnalysisNode analysisNode = new AnalysisNode { AnalysisModelName = analysisModelName, ID = pickedObject.ObjectId };
                        analysisNode.Select();
                        return analysisNode;
                    case AnalysisObject.AnalysisObjectEnum.ANALYSIS_NODE_LINK:
                        AnalysisNodeLink analysisNodeLink = new AnalysisNodeLink { AnalysisModelName = analysisModelName, ID = pickedObject.ObjectId };
                        analysisNodeLink.Select();
                        return analysisNodeLink;
                    default:
                        return null;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
