/*
 * Sequential interop struct of red, green, blue and transparency as four doubles, 32 bytes.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("A799531B-DF9E-46AC-A036-ADDFB0C0804A")]
	public struct dotColor_t
	{
		public double Red;
		public double Green;
		public double Blue;
		public double Transparency;
	}
}
