/*
 * Carries a plane count and nine fixed six-slot arrays: ids, two int visibility values, X, Y and Z
 * coordinates, and up-vector components.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	[Guid("226A6B2F-3C3A-4CCD-B59E-29DDA3F9C483")]
	public struct dotGetClipPlanes_t
	{
		public int nPlanes;

		/// <summary>
		/// Every array here must hold exactly six elements when marshaled, even when nPlanes is
		/// smaller.
		/// </summary>
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=6 )]
		public int[] aPlaneIDs;
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=6 )]
		public int[] aIsBorderVisible;
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=6 )]
		public int[] aIsScissorVisible;
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=6 )]
		public double[] aX;
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=6 )]
		public double[] aY;
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=6 )]
		public double[] aZ;
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=6 )]
		public double[] aUpX;
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=6 )]
		public double[] aUpY;
		[MarshalAs( UnmanagedType.ByValArray, SizeConst=6 )]
		public double[] aUpZ;
	}
}
