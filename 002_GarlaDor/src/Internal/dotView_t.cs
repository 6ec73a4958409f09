using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
	[Serializable]
	[GuidAttribute("2155A5C9-BE30-4A7A-A2EC-AA1B801AAB73")]
	public struct dotView_t
	{		
		public dotIdentifier_t Identifier;               // Unique identifier for the object

		public Int32 ModifyType;

		/// <summary>
		/// Name keeps at most 83 characters, and the representation below at most 256.
		/// </summary>
		[MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 84)]
		public string aName;                      // View name

		public dotCoordinateSystem_t ViewCoordinateSystem; // View coordinate system

		public dotCoordinateSystem_t DisplayCoordinateSystem; // Display coordinate system

		public dotPoint_t MinPoint;                   // Display minimun point

		public dotPoint_t MaxPoint;                   // Display maximun point

		[MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 257)]
		public string aRepresentation;			  // View representation: line types etc...

		/// <summary>
		/// A depth of zero or less means no limit in that direction.
		/// </summary>
		public double ViewDepthUp;                    // View size up (value <= 0 --> no constarint)

		public double ViewDepthDown;                  // View size down (value <= 0 --> no constraint)

		public Int32 ViewProjectionType;              // View projection type: pespective ect. (not in use)

		public Int32 ViewRenderingType;               // View rendering type: LINERENDERING, WIREFRAMERENDERING ect...

		public dotPoint_t ZoomMinPoint;                   // Zoomed minimum point

		public dotPoint_t ZoomMaxPoint;                   // Zoomed maximum point
	} // dotView_t
} // namespace GarlaDor.Internal
