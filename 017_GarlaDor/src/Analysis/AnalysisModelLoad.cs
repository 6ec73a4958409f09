/*
 * Analysis object type whose Select override has an empty body, so calling it makes no remote call
 * and changes nothing.
 */
using GarlaDor.Analysis.Remoting;

namespace GarlaDor.Analysis
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.Guid("D3729A9A-31D0-4A70-B3ED-37B35024317E")]
    public sealed class AnalysisModelLoad : AnalysisObject
    {
        public override void Select()
        {
        }
    }
}
