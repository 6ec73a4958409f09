/*
 * Shared load settings: header, father id, spanning and primary-axis options, weight, dispersion
 * angle, support and attachment options, an 80-character part filter, bounding-box sizes and the
 * load group id.
 */
using System.Runtime.InteropServices;
using System;

namespace GarlaDor.Internal {

	[Serializable, GuidAttribute("E94ED08B-0F9F-416C-8A3B-BD753DE83035")]
	public struct dotLoadCommonAttributes_t {

		public dotModelObject_t ModelObject;
		public dotIdentifier_t FatherId;
		public int Spanning;
		public dotPoint_t PrimaryAxisDirection;
		public int AutomaticPrimaryAxisWeight;
		public double Weight;
		public double LoadDispersionAngle;
		public int CreateFixedSupportConditionsAutomatically;
		public int LoadAttachment;
		public int PartNames;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string aPartFilter;
		public double BoundingBoxDx;
		public double BoundingBoxDy;
		public double BoundingBoxDz;
		public dotIdentifier_t LoadGroupId;
	}

}
