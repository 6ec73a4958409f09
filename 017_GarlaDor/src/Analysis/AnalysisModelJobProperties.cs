/*
 * Holds the job metadata of one named analysis model and exchanges it with the remote analysis
 * side. Modify and Select store the model name and refuse an empty one. They then build a
 * DotAnalysisModelJobProperties from this object, call the matching proxy export by reference, and
 * unpack the result back into the fields. Select overwrites local values with what the export
 * returns, while Modify sends the local values and then takes back the returned struct.
 */
using System;
using GarlaDor.Analysis.Remoting;

namespace GarlaDor.Analysis
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("5A3B06B6-5E3C-4E49-8039-6E672F1E3927")]
    public sealed class AnalysisModelJobProperties
    {
        internal string _AnalysisModelName = "";
        /// <summary>
        /// JobName and JobNumber start non-empty, unlike the other strings, so an object that is
        /// never selected still carries these values.
        /// </summary>
        private string _JobName = "Tekla Corporation";
        private string _ClientName = "";
        private string _JobNumber = "1";
        private string _JobComment = "";
        private string _PartNumber = "";
        private string _ReferenceNumber = "";
        private string _EngineerName = "";
        /// <summary>
        /// EngineerDate and ApprovedDate start as DateTime.MinValue, while CheckerDate starts as
        /// the date on which the object is created.
        /// </summary>
        private DateTime _EngineerDate;
        private string _CheckerName = "";
        private DateTime _CheckerDate = DateTime.Today;
        private string _ApprovedName = "";
        private DateTime _ApprovedDate;

        internal string _DateDelimiter = "";

        public string JobName { get => _JobName; set => _JobName=value; }
        public string ClientName { get => _ClientName; set => _ClientName=value; }
        public string JobNumber { get => _JobNumber; set => _JobNumber=value; }
        public string JobComment { get => _JobComment; set => _JobComment=value; }
        public string PartNumber { get => _PartNumber; set => _PartNumber=value; }
        public string ReferenceNumber { get => _ReferenceNumber; set => _ReferenceNumber=value; }
        public string EngineerName { get => _EngineerName; set => _EngineerName=value; }
        public DateTime EngineerDate { get => _EngineerDate; set => _EngineerDate=value; }
        public string CheckerName { get => _CheckerName; set => _CheckerName=value; }
        public DateTime CheckerDate { get => _CheckerDate; set => _CheckerDate=value; }
        public string ApprovedName { get => _ApprovedName; set => _ApprovedName=value; }
        public DateTime ApprovedDate { get => _ApprovedDate; set => _ApprovedDate=value; }

        internal void Modify(string AnalysisModelName)
        {
            _AnalysisModelName = AnalysisModelName;
            // The name is stored before the check, so a rejected empty name still replaces the
            // previous one. A null name throws NullReferenceException from Equals.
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
            AnalysisInternal.DotAnalysisModelJobProperties s = new AnalysisInternal.DotAnalysisModelJobProperties();
            s.ToStruct(this);

            // Zero or below throws before FromStruct, so the fields keep the values the caller
            // set.
            if (AnalysisDelegateProxy.Delegate.ExportModifyAnalysisModelJobProperties(ref s) <= 0)
            { throw new Exception("ExportModifyAnalysisModelJobProperties failed"); }

            s.FromStruct(this);
        }
        private void SelectInstance()
        {
            AnalysisInternal.DotAnalysisModelJobProperties s = new AnalysisInternal.DotAnalysisModelJobProperties();
            // The struct is packed from this object even for a select. The export therefore
            // receives the model name together with the current field values.
            s.ToStruct(this);

            if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisModelJobProperties(ref s) <= 0)
            { throw new Exception("ExportSelectAnalysisModelJobProperties failed"); }

            s.FromStruct(this);
        }
    }
}
