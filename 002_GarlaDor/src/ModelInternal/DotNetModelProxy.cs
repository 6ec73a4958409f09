/*
 * Exposes a COM-visible class whose exported callback starts the remoting sandbox through
 * Remoter.InitializeSandBox and then reports 0. The callback ignores its string parameter.
 */
using System;
using System.Runtime.InteropServices;
using DotNetKit;
using GarlaDor.RemotingHelper;

namespace GarlaDor.ModelInternal
{
    [Serializable]
    [Guid("7160EF5B-8CD2-4429-9157-81DE4F87B490")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class DotNetModelProxy
    {
        /// <summary>
        /// Exported remoting function for DotNetModelProxy
        /// </summary>
        [Callback("RunDotNetModelProxy")]
        public static int Run(String Param)
        {
            Remoter.InitializeSandBox();
            return 0;
        }
    }
}
