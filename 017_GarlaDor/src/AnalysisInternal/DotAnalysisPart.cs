/*
 * Mirrors an analysis part as a sequentially laid out struct so it can be marshaled across the
 * interop boundary. ToStruct copies the values of an AnalysisPart into the fields and hands each
 * nested block (material, the two profiles, coordinate system, up direction, curvature, the
 * property and attribute groups and the design code) to that struct's own ToStruct. FromStruct
 * runs the same chain in reverse and writes the values back into an existing AnalysisPart. Enums
 * travel as Int32 codes, and both methods visit the fields in the same order.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using GarlaDor.Analysis;

namespace GarlaDor.AnalysisInternal
{
	[GuidAttribute("4D320038-0866-4BDE-8286-0B657B6AB155")]
   [StructLayout(LayoutKind.Sequential)]
	[Serializable]
	public struct DotAnalysisPart
	{
		/// <summary>
		/// Under LayoutKind.Sequential the declaration order of these fields is the marshaled
		/// memory layout, so adding, removing or reordering a field changes that layout.
		/// </summary>
		private DotAnalysisObject analysisObject;

		private dotIdentifier_t partID;

		/// <summary>
		/// Marshaled inline as a fixed 80-character buffer, so a name that does not fit is cut
		/// short and comes back shortened after a round trip.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		private string partName;

		/// <summary>
		/// Holds the PartTypeEnum value as its integer code; FromStruct casts it back without any
		/// range check.
		/// </summary>
		private Int32 partType;

		private Int32 analysisType;

		private DotAnalysisMaterial material;

		private DotAnalysisCrossSection profile;

		private DotAnalysisCrossSection overrideProfile;

		private dotCoordinateSystem_t coordinateSystem;

		private dotVector_t upDirection;

		private DotAnalysisCurvature curvature;

		private DotAnalysisPartAnalysisProperties analysisPartAnalysisProperties;

		private DotAnalysisPartCompositeProperties analysisPartCompositeProperties;

		private DotAnalysisPartSpanningProperties analysisPartSpanningProperties;

		private DotAnalysisPartLoadingProperties analysisPartLoadingProperties;

		private DotAnalysisPartPositionProperties analysisPartPositionProperties;

		private DotAnalysisPartBarAttributes analysisPartBarAttributes;

		private DotAnalysisPartAreaAttributes analysisPartAreaAttributes;

		private DotAnalysisDesignCode analysisDesignCode;

		private Int32 loadBearingOrder;

		private Double    snapDistance;

		internal void ToStruct(AnalysisPart P)
		{
			// The shared object data is read from P itself; because analysisObject is a field of
			// this struct, the call updates the field in place and not a copy.
			this.analysisObject.ToStruct(P);
			this.partID.ToStruct(P.PartID);
			this.partName = P.PartName;
			this.partType = (int)P.PartType;
			this.analysisType = (int)P.AnalysisType;
			this.material.ToStruct(P.Material);
			this.profile.ToStruct(P.Profile);
			this.overrideProfile.ToStruct(P.OverrideProfile);
			this.coordinateSystem.ToStruct(P.CoordinateSystem);
			this.upDirection.ToStruct(P.UpDirection);
			this.curvature.ToStruct(P.Curvature);
         this.analysisPartAnalysisProperties.ToStruct(P.AnalysisPartAnalysisProperties);
         this.analysisPartCompositeProperties.ToStruct(P.AnalysisPartCompositeProperties);
         this.analysisPartSpanningProperties.ToStruct(P.AnalysisPartSpanningProperties);
         this.analysisPartLoadingProperties.ToStruct(P.AnalysisPartLoadingProperties);
         this.analysisPartPositionProperties.ToStruct(P.AnalysisPartPositionProperties);
         this.analysisPartBarAttributes.ToStruct(P.AnalysisPartBarAttributes);
         this.analysisPartAreaAttributes.ToStruct(P.AnalysisPartAreaAttributes);
         this.analysisDesignCode.ToStruct(P.AnalysisDesignCode);
         this.loadBearingOrder       = P.LoadBearingOrder;
         this.snapDistance           = P.SnapDistance;
		}

		internal void FromStruct(AnalysisPart P)
		{
			// The shared object data goes back into P first; the nested calls below write into the
			// sub-objects P already holds rather than assigning new ones.
			this.analysisObject.FromStruct(P);
			this.partID.FromStruct(P.PartID);
			P.PartName = this.partName;
			// An integer that matches no PartTypeEnum member passes through unchanged, because C#
			// enum casts do not validate.
			P.PartType = (AnalysisPart.PartTypeEnum)this.partType;
			P.AnalysisType = (AnalysisPart.AnalysisTypeEnum)this.analysisType;
			this.material.FromStruct(P.Material);
			this.profile.FromStruct(P.Profile);
			this.overrideProfile.FromStruct(P.OverrideProfile);
			this.coordinateSystem.FromStruct(P.CoordinateSystem);
			this.upDirection.FromStruct(P.UpDirection);
			this.curvature.FromStruct(P.Curvature);
			this.analysisPartAnalysisProperties.FromStruct(P.AnalysisPartAnalysisProperties);
			this.analysisPartCompositeProperties.FromStruct(P.AnalysisPartCompositeProperties);
			this.analysisPartSpanningProperties.FromStruct(P.AnalysisPartSpanningProperties);
			this.analysisPartLoadingProperties.FromStruct(P.AnalysisPartLoadingProperties);
			this.analysisPartPositionProperties.FromStruct(P.AnalysisPartPositionProperties);
			this.analysisPartBarAttributes.FromStruct(P.AnalysisPartBarAttributes);
         this.analysisPartAreaAttributes.FromStruct(P.AnalysisPartAreaAttributes);
			this.analysisDesignCode.FromStruct(P.AnalysisDesignCode);
			P.LoadBearingOrder = this.loadBearingOrder;
			P.SnapDistance = this.snapDistance;
		}
	}
}
