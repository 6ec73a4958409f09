/*
 * Holds the modal analysis settings of one named analysis model, including mass contributions
 * listed per load group, and exchanges them with the remote analysis side. Modify and Select
 * follow the same sequence: store the name and reject an empty one. They then pack this object
 * into a DotAnalysisModelModalAnalysisProperties, call the matching export by reference, and copy
 * the result back.
 */
using System;
using System.Collections.Generic;
using GarlaDor.Analysis.Remoting;

namespace GarlaDor.Analysis
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("D6457213-480E-4A7B-9BDB-4BC3047AD89D")]
    public sealed class AnalysisModelModalAnalysisProperties
    {
        internal string _AnalysisModelName = "";
        private bool _ModalAnalysisModel;
        /// <summary>
        /// Mode count starts at 6 and maximum frequency at 100.0, while both bool fields start
        /// false.
        /// </summary>
        private int _ModalAnalysisModeCount = 6;
        private double _ModalAnalysisMaxFrequency = 100.0;
        private bool _ModalAnalysisIncludeSelfWeightMass;
        /// <summary>
        /// Each list starts empty rather than null. Each setter replaces the list reference itself,
        /// so a list passed in is shared with the caller, not copied.
        /// </summary>
        private List<Identifier> _ModalAnalysisMassLoadGroupIds = new List<Identifier>();
        private List<double> _ModalAnalysisMassLoadGroupFactors = new List<double>();
        private List<int> _ModalAnalysisMassLoadGroupDirections = new List<int>();

        public bool ModalAnalysisModel { get => _ModalAnalysisModel; set => _ModalAnalysisModel=value; }

        public int ModalAnalysisModeCount { get => _ModalAnalysisModeCount; set => _ModalAnalysisModeCount=value; }

        public double ModalAnalysisMaxFrequency { get => _ModalAnalysisMaxFrequency; set => _ModalAnalysisMaxFrequency=value; }

        public bool ModalAnalysisIncludeSelfWeightMass { get => _ModalAnalysisIncludeSelfWeightMass; set => _ModalAnalysisIncludeSelfWeightMass=value; }

        public List<Identifier> ModalAnalysisMassLoadGroupIds { get => _ModalAnalysisMassLoadGroupIds; set => _ModalAnalysisMassLoadGroupIds=value; }

        public List<double> ModalAnalysisMassLoadGroupFactors { get => _ModalAnalysisMassLoadGroupFactors; set => _ModalAnalysisMassLoadGroupFactors=value; }

        public List<int> ModalAnalysisMassLoadGroupDirections { get => _ModalAnalysisMassLoadGroupDirections; set => _ModalAnalysisMassLoadGroupDirections=value; }

        internal void Modify(string AnalysisModelName)
        {
            _AnalysisModelName = AnalysisModelName;
            // Stored before the check, so an empty name is rejected but still overwrites the
            // previous name. A null name throws from Equals.
            if (_AnalysisModelName.Equals(""))
            {
                throw new Exception("AnalysisModelName is not valid");
            }

            ModifyInstance();
        }

        internal void Select(string AnalysisModelName)
        {
            _AnalysisModelName = AnalysisModelName;
            if (_AnalysisModelName.Equals(""))
            {
                throw new Exception("AnalysisModelName is not valid");
            }
            SelectInstance();
        }

        private void ModifyInstance()
        {
            AnalysisInternal.DotAnalysisModelModalAnalysisProperties s = new AnalysisInternal.DotAnalysisModelModalAnalysisProperties();
            s.ToStruct(this);

            // Zero or below throws before FromStruct, so a failed modify leaves the local values
            // as the caller set them.
            if (AnalysisDelegateProxy.Delegate.ExportModifyAnalysisModelModalAnalysisProperties(ref s) <= 0)
            { throw new Exception("ExportModifyAnalysisModelModalAnalysisProperties failed"); }

            s.FromStruct(this);
        }
        private void SelectInstance()
        {
            AnalysisInternal.DotAnalysisModelModalAnalysisProperties s = new AnalysisInternal.DotAnalysisModelModalAnalysisProperties();
            s.ToStruct(this);

            // The select also packs the current fields first, so the export receives the model
            // name along with them. On success, FromStruct then overwrites the fields with the
            // returned struct.
            if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisModelModalAnalysisProperties(ref s) <= 0)
            { throw new Exception("ExportSelectAnalysisModelModalAnalysisProperties failed"); }

            s.FromStruct(this);
        }
    }
}
