/*
 * Sequential interop struct for one named attribute: an int type beside int, double and string
 * value slots; each string holds 79 characters at most.
 */
using System;
using System.Runtime.InteropServices;
namespace GarlaDor.ModelInternal
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential)]
	[Guid("EF024DCF-31DA-4AD3-A165-FD54366F3497")]
	public struct dotComponentAttribute_t
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string aName;
		public int AttributeType;
		public int IValue;
		public double DValue;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string aStrValue;
	}
}
