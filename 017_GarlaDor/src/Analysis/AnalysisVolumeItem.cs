/*
 * Refreshes one analysis volume item, together with its face enumerator, from the native analysis
 * side by ID.
 */
using GarlaDor.AnalysisInternal;
using GarlaDor.Analysis.Remoting;
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Analysis
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("63C4EAF2-A9A7-4444-9915-02EE6651FE7A")]
    public sealed class AnalysisVolumeItem : AnalysisObject
    {
        private AnalysisObjectEnumerator _Faces;  // Analysis part's faces
        public AnalysisObjectEnumerator Faces
        {
            get { return _Faces; }
            set { _Faces = value; }
        }

        /// <summary>
        /// Throws when ID is not valid. Otherwise the item is flattened with ToStruct, passed by
        /// reference to the delegate and copied back with FromStruct. A delegate result of zero or
        /// less throws instead.
        /// </summary>
        public override void Select()
        {
            if (!ID.IsValid())
            {
                throw new Exception("ID is not valid");
            }

            SelectInstance();
        }

        private void SelectInstance()
        {
            DotAnalysisVolumeItem adVolumeItem = new DotAnalysisVolumeItem();
            adVolumeItem.ToStruct(this);

            if (AnalysisDelegateProxy.Delegate.ExportSelectAnalysisVolumeItem(ref adVolumeItem) <= 0)
            {
                throw new Exception("ExportSelectAnalysisVolumeItem failed");
            }
            adVolumeItem.FromStruct(this);
        }
    }
}
