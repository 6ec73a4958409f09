/*
 * Holds the steel, concrete and timber design settings of one named analysis model and moves them
 * to and from the remote analysis side. Select and Modify store the model name, reject an empty
 * one, then hand off to an instance method. That method packs this object into an interop struct,
 * calls the matching proxy export by reference, and unpacks the result back into the fields. Only
 * the select path then runs CollectData, which stamps each design code with its material type and
 * builds an enumerator over the model's design parameters.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Analysis.Remoting;

namespace GarlaDor.Analysis
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("1C770F50-D624-4FD6-88B5-7C2534BAA7D6")]
    public sealed class AnalysisModelDesignProperties
    {
        /// <summary>
        /// Set by Select or Modify before each remote call. CollectData reads it to scope the
        /// parameter enumerators, so it must hold the model name before CollectData runs.
        /// </summary>
        internal string _AnalysisModelName = "";
        private AnalysisDesignCode _SteelDesign = new AnalysisDesignCode();
        private AnalysisDesignCode _ConcreteDesign = new AnalysisDesignCode();
        private AnalysisDesignCode _TimberDesign = new AnalysisDesignCode();

        public AnalysisDesignCode SteelDesign { get => _SteelDesign; set => _SteelDesign = value; }
        public AnalysisDesignCode ConcreteDesign { get => _ConcreteDesign; set => _ConcreteDesign = value; }
        public AnalysisDesignCode TimberDesign { get => _TimberDesign; set => _TimberDesign = value; }

        private DesignMethodEnum _SteelDesignMethod = DesignMethodEnum.NONE;

        private DesignMethodEnum _ConcreteDesignMethod = DesignMethodEnum.NONE;

        private DesignMethodEnum _TimberDesignMethod = DesignMethodEnum.NONE;
        public DesignMethodEnum SteelDesignMethod { get => _SteelDesignMethod; set => _SteelDesignMethod = value; }

        public DesignMethodEnum ConcreteDesignMethod { get => _ConcreteDesignMethod; set => _ConcreteDesignMethod = value; }

        public DesignMethodEnum TimberDesignMethod { get => _TimberDesignMethod; set => _TimberDesignMethod = value; }

        /// <summary>
        /// Values start at 1, so an integer 0 cast to this enum matches no named member.
        /// </summary>
        public enum DesignMethodEnum
        {
            NONE = 1,
            CHECK_DESIGN = 2,
            OPTIMISE = 3,
        };




        internal void Select(string AnalysisModelName)
        {
            _AnalysisModelName = AnalysisModelName;
            // The name is stored before this check, so a rejected empty name still overwrites the
            // previous one. A null name throws NullReferenceException from Equals instead of
            // reaching the explicit exception.
            if (_AnalysisModelName.Equals(""))
            {
                throw new Exception("AnalysisModelName is not valid");
            }
            SelectInstance();
        }
        internal void Modify(string AnalysisModelName)
        {
            _AnalysisModelName = AnalysisModelName;
            if (_AnalysisModelName.Equals(""))
            {
                throw new Exception("AnalysisModelName is not valid");
            }

            ModifyInstance();
        }
        private void SelectInstance()
        {
            AnalysisInternal.DotAnalysisModelDesignProperties s = new AnalysisInternal.DotAnalysisModelDesignProperties();
            s.ToStruct(this);

            // A result of zero or below throws before FromStruct and CollectData, so neither the
            // fields nor the enumerators are touched.
            if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisModelDesignProperties(ref s) <= 0)
            { throw new Exception("ExportSelectAnalysisModelDesignProperties failed"); }

            s.FromStruct(this);

            // Runs only after a successful select. The enumerators are rebuilt with the model name
            // just used for the export, while the modify path leaves them as they were.
            CollectData();
        }
        private void ModifyInstance()
        {
            AnalysisInternal.DotAnalysisModelDesignProperties s = new AnalysisInternal.DotAnalysisModelDesignProperties();
            s.ToStruct(this);

            if (AnalysisDelegateProxy.Delegate.ExportModifyAnalysisModelDesignProperties(ref s) <= 0)
            { throw new Exception("ExportModifyAnalysisModelDesignProperties failed"); }

            s.FromStruct(this);
        }

        /// <summary>
        /// Each material has its own try block, but a failure still propagates. If concrete fails,
        /// steel and timber are never reached. The rethrow is a plain Exception whose message is
        /// the original exception's full ToString text.
        /// </summary>
        private void CollectData()
        {
            try
            {
                _ConcreteDesign.materialType = AnalysisMaterial.MaterialTypeEnum.CONCRETE;
                // Enumerates all design-parameter objects of the named model. The last argument is
                // 2 here, 1 for steel and 5 for timber. Besides the material type, it is the only
                // argument that differs between the three enumerators.
                _ConcreteDesign.DesignParameters = new AnalysisObjectEnumerator(
                    AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
                    AnalysisObject.AnalysisObjectEnum.ANALYSIS_DESIGN_PARAMETER,
                    _AnalysisModelName , 0, AnalysisObject.AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, 0,
                    AnalysisObject.AnalysisObjectEnum.ANALYSIS_MODEL, 0, 0, 2);

            }
            catch (Exception exc) { throw new Exception(exc.ToString()); }

            try
            {
                _SteelDesign.materialType = AnalysisMaterial.MaterialTypeEnum.STEEL;
                _SteelDesign.DesignParameters = new AnalysisObjectEnumerator(
                    AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
                    AnalysisObject.AnalysisObjectEnum.ANALYSIS_DESIGN_PARAMETER,
                    _AnalysisModelName, 0, AnalysisObject.AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, 0,
                    AnalysisObject.AnalysisObjectEnum.ANALYSIS_MODEL, 0, 0, 1);
            }
            catch (Exception exc) { throw new Exception(exc.ToString()); }

            try
            {
                _TimberDesign.materialType = AnalysisMaterial.MaterialTypeEnum.TIMBER;
                _TimberDesign.DesignParameters = new AnalysisObjectEnumerator(
                    AnalysisObjectEnumerator.AnalysisEnumeratorTypeEnum.ALL_OBJECTS_WITH_TYPE,
                    AnalysisObject.AnalysisObjectEnum.ANALYSIS_DESIGN_PARAMETER,
                    _AnalysisModelName, 0, AnalysisObject.AnalysisObjectEnum.ANALYSIS_NOT_DEFINED, 0,
                    AnalysisObject.AnalysisObjectEnum.ANALYSIS_MODEL, 0, 0, 5);
            }
            catch (Exception exc) { throw new Exception(exc.ToString()); }
        }
    }
}
