/*
 * Carries a type code, sixteen double dimensions and two names, laid out sequentially for copying
 * to unmanaged memory.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	[Serializable]
	internal struct dotProfileData_t
	{
		public int Type;

		public double R1;

		public double H;

		public double B;

		public double S;

		public double T;

		public double R;

		public double H2;

		public double B2;

		public double S2;

		public double T2;

		public double R2;

		public double Wx;

		public double Wy;

		public double Fs;

		public double Ex;

		public double Ey;

		/// <summary>
		/// Marshalled as a fixed 128-character inline buffer, so longer names are cut to 127
		/// characters plus the terminator.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string ProfileName;

		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
		public string MaterialName;
	}
}
