/*
 * Reads and sets the current selection of analysis objects. Reading returns an enumerator over all
 * selected objects in one analysis model. Setting converts each object into a native record of
 * object ID, object type and analysis model ID, then hands the list to the delegate with an append
 * flag.
 */
using GarlaDor.AnalysisInternal;
using GarlaDor.Analysis.Remoting;
using GarlaDor.Model;
using GarlaDor.Model.UI;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GarlaDor.Analysis.UI
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("27D118F5-DE0C-48BC-AA44-E74F8BF9782B")]
    public sealed class AnalysisObjectSelector
    {
        #region Constructors

        public AnalysisObjectSelector()
        {
        }

        #endregion Constructors

        #region Methods

        public AnalysisObjectEnumerator GetSelectedObjects(string analysisModelName)
        {
            // Only the enumerator kind and the model name matter here. Every object type argument
            // is ANALYSIS_NOT_DEFINED and every other numeric argument is zero.
            return new AnalysisObjectEnumerator(
                AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_SELECTED,
                AnalysisObject.AnalysisObjectEnum.ANALYSIS_NOT_DEFINED,
                analysisModelName,
                0,
                AnalysisObject.AnalysisObjectEnum.ANALYSIS_NOT_DEFINED,
                0,
                AnalysisObject.AnalysisObjectEnum.ANALYSIS_NOT_DEFINED,
                0,
                0,
                0);
        }

        public int SetSelectedObjects(List<AnalysisObject> analysisObjects, bool append)
        {
            // append is passed as 1 or 0, and the delegate's integer result is returned unchanged.
            return AnalysisDelegateProxy.Delegate.ExportUISetSelectedAnalysisObjects(GetObjectList(analysisObjects), append ? 1 : 0);
        }

        /// <summary>
        /// A null or empty input gives an empty list. Each object uses ID.ID when it is non-zero
        /// and otherwise resolves its GUID through the model. Objects whose ID is still zero after
        /// that are skipped.
        /// </summary>
        static private List<dotADSelectedObject_t> GetObjectList(List<AnalysisObject> analysisObjects)
        {
            var objectList = new List<dotADSelectedObject_t>();

            if (analysisObjects == null || analysisObjects.Count == 0)
            {
                return objectList;
            }

            // Caches model IDs by name, so three objects from the same model cause only one
            // GetAnalysisModelId lookup. A null model name makes the dictionary throw.
            var analysisModelIdCache = new Dictionary<string, Identifier>();

            foreach (var analysisObject in analysisObjects)
            {
                int objectId = analysisObject.ID.ID != 0 ? analysisObject.ID.ID : new Model.Model().GetIdentifierByGUID(analysisObject.ID.GUID.ToString()).ID;

                if (objectId == 0)
                {
                    continue;
                }

                objectList.Add(new dotADSelectedObject_t
                {
                    Id = objectId,
                    Type = (int)analysisObject.AnalysisObjectType,
                    AnalysisModelId = GetAnalysisModelId(analysisObject.AnalysisModelName, ref analysisModelIdCache).ID
                });
            }

            return objectList;
        }

        static private Identifier GetAnalysisModelId(string analysisModelName, ref Dictionary<string, Identifier> analysisModelIdCache)
        {
            if (analysisModelIdCache.ContainsKey(analysisModelName))
            {
                return analysisModelIdCache[analysisModelName];
            }

            var id = AnalysisModel.GetAnalysisModelId(analysisModelName);
            analysisModelIdCache.Add(analysisModelName, id);

            return id;
        }

        #endregion Methods
    }
}
