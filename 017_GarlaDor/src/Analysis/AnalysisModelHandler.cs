/*
 * Gives access to the active analysis model and to part and load membership, each call going
 * through one interop struct and one proxy export. Add and remove requests for parts and loads all
 * funnel into DoModelObjectOperation. It packs the analysis model, the model object's identifier
 * and an operation code into DotAnalysisModelObjectOperation. An export result of zero or below
 * becomes a plain Exception.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.AnalysisInternal;
using GarlaDor.Analysis.Remoting;

namespace GarlaDor.Analysis
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("84FF0973-5840-4A69-9EDA-5610C8D0FF46")]
    public sealed class AnalysisModelHandler
    {
        /// <summary>
        /// Cast to int and stored in the struct's operation field. It is the only value that tells
        /// an add from a remove.
        /// </summary>
        private enum ModelObjectOperationEnum
        {
            ADD_OBJECT = 1,
            REMOVE_OBJECT = 2,
        }

        public AnalysisModel GetActiveModel()
        { return GetActiveAnalysisModel(); }
        public void SetActiveModel(AnalysisModel AnalysisModel)
        { SetActiveAnalysisModel(AnalysisModel); }

        public void AddPart(AnalysisModel AnalysisModel, GarlaDor.Model.Part ModelPart)
        { DoModelObjectOperation(AnalysisModel, ModelPart, ModelObjectOperationEnum.ADD_OBJECT); }

        public void RemovePart(AnalysisModel AnalysisModel, GarlaDor.Model.Part ModelPart)
        { DoModelObjectOperation(AnalysisModel, ModelPart, ModelObjectOperationEnum.REMOVE_OBJECT); }

        public void AddLoad(AnalysisModel AnalysisModel, GarlaDor.Model.Load ModelLoad)
        { DoModelObjectOperation(AnalysisModel, ModelLoad, ModelObjectOperationEnum.ADD_OBJECT); }

        public void RemoveLoad(AnalysisModel AnalysisModel, GarlaDor.Model.Load ModelLoad)
        { DoModelObjectOperation(AnalysisModel, ModelLoad, ModelObjectOperationEnum.REMOVE_OBJECT); }

        /// <summary>
        /// Set active analysis model.
        /// </summary>
        /// <param name="AnalysisModel">Analysis model</param>
        void SetActiveAnalysisModel(AnalysisModel AnalysisModel)
        {
            DotAnalysisModel m = new DotAnalysisModel();
            // A null model leaves the struct at its default value, and that default struct is
            // still sent to the export.
            if (AnalysisModel != null) { m.ToStruct(AnalysisModel, true); }

            if (AnalysisDelegateProxy.Delegate.ExportSetActiveAnalysisModel(ref m) <= 0)
            { throw new Exception("ExportSetActiveAnalysisModel failed"); }
            return;
        }

        AnalysisModel GetActiveAnalysisModel()
        {
            DotAnalysisModel m = new DotAnalysisModel();

            if (AnalysisDelegateProxy.Delegate.ExportGetActiveAnalysisModel(ref m) <= 0)
            { throw new Exception("ExportGetActiveAnalysisModel failed"); }

            AnalysisModel a = new AnalysisModel();
            m.FromStruct(a);

            // An invalid ID after the export means no active model and yields null instead of an
            // exception. A valid ID is completed with Select(false) before the model is returned.
            if(a.ID.IsValid())
            {
                a.Select(false);
                return a;
            }
            return null;
        }

        private void DoModelObjectOperation(AnalysisModel AnalysisModel, GarlaDor.Model.ModelObject ModelObject, ModelObjectOperationEnum Operation)
        {
            DotAnalysisModelObjectOperation op = new DotAnalysisModelObjectOperation();
            op.ToStruct(AnalysisModel, ModelObject, (int)Operation);

            if (AnalysisDelegateProxy.Delegate.ExportAnalysisModelObjectOperation(ref op) <= 0)
            { throw new Exception("ExportAnalysisModelObjectOperation failed"); }
            return;
        }
    }

    /// <summary>
    /// Only ToStruct is defined here. The struct is filled in managed code and passed by reference
    /// to the export.
    /// </summary>
    [Serializable]
    [Guid("B5BFE852-E251-479F-B5D3-A40C3F0B4F4B")]
    public struct DotAnalysisModelObjectOperation
    {
        private DotAnalysisObject _AnalysisObject;
        private GarlaDor.Internal.dotIdentifier_t _ObjectID;
        private int _Operation;

        /// <summary>
        /// A null ModelObject throws NullReferenceException when Identifier is read, before any
        /// remote call is made.
        /// </summary>
        internal void ToStruct(AnalysisModel P, GarlaDor.Model.Object ModelObject, int Operation)
        {
            _AnalysisObject.ToStruct(P);
            _ObjectID.ToStruct(ModelObject.Identifier);
            _Operation = Operation;
        }
    }
}
