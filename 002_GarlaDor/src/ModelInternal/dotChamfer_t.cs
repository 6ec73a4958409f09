/*
 * Sequential interop struct of a chamfer: X and Y sizes, an int type, and DZ1 and DZ2.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("13439BB1-8CF6-4C73-87C2-2B130C7707E5")]
	public struct dotChamfer_t
	{
		public double X;
		public double Y;
		public int Type;
		public double DZ1;
		public double DZ2;
	}
}
