/*
 * Sequential interop struct recording a clash between two identified objects, its int type and the
 * penetration depth.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("F4565398-68C4-45DF-A57A-2C35A1BD0AF8")]
	public struct dotClash_t
	{
		public dotIdentifier_t Id1;
		public dotIdentifier_t Id2;
		public int Type;
		public double PenetrationDepth;
	}
}
