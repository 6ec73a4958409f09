/*
 * Exposes a COM-visible callback that starts the remoting sandbox; Parameter is ignored and 0 is
 * returned whether or not startup succeeded.
 */
using System;
using System.Runtime.InteropServices;
using DotNetKit;

namespace GarlaDor.Analysis.Remoting
{
    [Guid("833B0A5B-A9FC-4C25-988F-5CD76068D59E")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class DotNetAnalysisProxy
    {
        [Callback("RunDotNetAnalysisProxy")]
        public static int Run(string Parameter)
        {
            Remoter.InitializeSandBox();
            return 0;
        }
    }
}
