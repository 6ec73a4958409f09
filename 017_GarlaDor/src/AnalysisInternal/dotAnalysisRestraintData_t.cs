/*
 * Mirrors restraint data as a sequential struct with public fields: a release type, a restraint
 * type code and a spring value for each of three translations and three rotations, a supported
 * code, and local X and Y axes. ToStruct fills it from an AnalysisRestraintData and FromStruct
 * writes the values back, converting every enum to and from Int32.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using GarlaDor.Analysis;

namespace GarlaDor.AnalysisInternal
{
	[GuidAttribute("604E05D6-0CC3-401A-80F0-D52C3B802B72")]
   [StructLayout(LayoutKind.Sequential)]
	[Serializable]
	public struct dotAnalysisRestraintData_t
	{
		public Int32       ReleaseType;
		public Int32       UxType;
		public Int32       UyType;
		public Int32       UzType;
		public Int32       RxType;
		public Int32       RyType;
		public Int32       RzType;
		/// <summary>
		/// One spring value per degree of freedom, in the same Ux, Uy, Uz, Rx, Ry, Rz order as the
		/// type codes above.
		/// </summary>
		public double      UxSpring;
		public double      UySpring;
		public double      UzSpring;
		public double      RxSpring;
		public double      RySpring;
		public double      RzSpring;
		public Int32       Supported;
		public dotVector_t LocalX;
		public dotVector_t LocalY;

		internal void ToStruct(AnalysisRestraintData P)
		{
			ReleaseType = (Int32) P.ReleaseType;
			UxType      = (Int32) P.UxType;
			UyType      = (Int32) P.UyType;
			UzType      = (Int32) P.UzType;
			RxType      = (Int32) P.RxType;
			RyType      = (Int32) P.RyType;
			RzType      = (Int32) P.RzType;
			UxSpring    = P.UxSpring;
			UySpring    = P.UySpring;
			UzSpring    = P.UzSpring;
			RxSpring    = P.RxSpring;
			RySpring    = P.RySpring;
			RzSpring    = P.RzSpring;
			Supported   = (Int32) P.Supported;
			// Of the local coordinate system, only the LocalX and LocalY vectors are copied.
			LocalX.ToStruct(P.LocalCoordinateSystem.LocalX);
			LocalY.ToStruct(P.LocalCoordinateSystem.LocalY);
		}

		internal void FromStruct(AnalysisRestraintData P)
		{
			P.ReleaseType = (AnalysisRestraintData.ReleaseTypeEnum) ReleaseType;
			P.UxType      = (AnalysisRestraintData.RestraintTypeEnum) UxType;
			P.UyType      = (AnalysisRestraintData.RestraintTypeEnum) UyType;
			P.UzType      = (AnalysisRestraintData.RestraintTypeEnum) UzType;
			P.RxType      = (AnalysisRestraintData.RestraintTypeEnum) RxType;
			P.RyType      = (AnalysisRestraintData.RestraintTypeEnum) RyType;
			P.RzType      = (AnalysisRestraintData.RestraintTypeEnum) RzType;
			P.UxSpring    = UxSpring;
			P.UySpring    = UySpring;
			P.UzSpring    = UzSpring;
			P.RxSpring    = RxSpring;
			P.RySpring    = RySpring;
			P.RzSpring    = RzSpring;
			P.Supported   = (AnalysisRestraintData.SupportedEnum) Supported;
			// Fills the LocalX and LocalY vectors that P's local coordinate system already holds,
			// in place.
			LocalX.FromStruct(P.LocalCoordinateSystem.LocalX);
			LocalY.FromStruct(P.LocalCoordinateSystem.LocalY);
		}
	}
}
