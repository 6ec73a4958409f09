/*
 * Exposes a COM-visible callback entry point that starts the remoting sandbox and returns zero.
 */
using System.Runtime.InteropServices;
using System;

namespace GarlaDor.DrawingInternal
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("765334FA-C3E5-4EFE-99AB-FA672D154D05")]
	public class DotNetDrawingProxy
	{
		[DotNetKit.Callback("RunDotNetDrawingProxy")]
		public static int Run(string Param)
		{
			Remoter.InitializeSandBox();
			return 0;
		}
	}
}
