/*
 * Places a referenced model file with its path, a base-point id, an origin, X and Y axis vectors
 * and a scale, followed by client and model id data and a visibility flag.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
	#pragma warning disable 169
	#pragma warning disable 1591

	[Serializable]
	public struct dotExternalReferenceModel_t
	{
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=512 )]
		public string aFileAndPath;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=256 )]
		public string aBasePointGuid;
		public double OriginX;
		public double OriginY;
		public double OriginZ;
		public double AxisXX;
		public double AxisXY;
		public double AxisXZ;
		public double AxisYX;
		public double AxisYY;
		public double AxisYZ;
		/// <summary>
		/// Only X and Y axis vectors are stored here; the layout has no Z axis fields.
		/// </summary>
		public double Scale;

		public dotClientId_t ClientID;

		/// <summary>
		/// Each 37-slot buffer leaves 36 usable characters for its id.
		/// </summary>
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=37)]
		public string aTcModelId;

		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=37)]
		public string aTcModelVersionId;

		public int IsVisible;

		[MarshalAs( UnmanagedType.ByValTStr, SizeConst=256 )]
		public string aTcModelName;

    };
}
