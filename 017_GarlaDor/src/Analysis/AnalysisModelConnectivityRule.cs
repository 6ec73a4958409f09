/*
 * Holds one connectivity rule of an analysis model as plain settable fields and refreshes them
 * from the remote analysis side. Select checks the inherited ID first. SelectInstance then packs
 * this object into an interop struct, passes it by reference to the proxy delegate's select
 * export, and copies the returned struct back over the fields.
 */
using System;
using GarlaDor.Analysis.Remoting;

namespace GarlaDor.Analysis
{

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("40F55193-476B-4f77-9FAD-EBDC345A02E2")]
    public sealed class AnalysisModelConnectivityRule : AnalysisObject
    {
        private string _Group1 = "";
        private string _Group2 = "";
        private int _Status = 0;
        private double _MagneticDistance = 0;
        private int _Linkage1 = 0;
        private int _Linkage2 = 0;

        public string Group1 { get => _Group1; set => _Group1=value; }
        public string Group2 { get => _Group2; set => _Group2=value; }
        public int Status { get => _Status; set => _Status=value; }
        public double MagneticDistance { get => _MagneticDistance; set => _MagneticDistance=value; }
        public int Linkage1 { get => _Linkage1; set => _Linkage1=value; }
        public int Linkage2 { get => _Linkage2; set => _Linkage2=value; }

        /// <summary>
        /// Select analysis model connectivity rule in the Analysis & design model.
        /// </summary>
        public override void Select()
        {
            // An invalid inherited ID stops the call here with a plain Exception, before any
            // struct is built or sent.
            if (!ID.IsValid())
            {
                throw new Exception("ID is not valid");
            }

            SelectInstance();
        }
        private void SelectInstance()
        {
            AnalysisInternal.DotAnalysisModelConnectivityRule m = new AnalysisInternal.DotAnalysisModelConnectivityRule();
            m.ToStruct(this);

            // Any return of zero or below counts as failure. The exception is thrown before
            // FromStruct runs, so the fields keep their previous values.
            if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisModelConnectivityRule(ref m) <= 0)
            { throw new Exception("ExportSelectAnalysisModelConnectivityRule failed"); }

            m.FromStruct(this);
        }
    }
}
