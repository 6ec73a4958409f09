using System.Runtime.InteropServices;
using System;

namespace GarlaDor.Internal {
 	/// <summary>
 	/// Identifier and the points are inputs, and Result is written by the host.
 	/// </summary>
 	[Serializable, GuidAttribute("A74DAEE0-DFEF-4CC7-983A-2E032533DD8B")]
 
	public struct dotManipulateObject_t {	// Structure to pass data to and from XSManipulateObject function
		public dotIdentifier_t Identifier;		// Input: Id for the 1st object
		public dotIdentifier_t Identifier2;	// Input: Id for the 2nd object
 		public dotIdentifier_t Result;			// Output: Id for the created object


		public int ManipulationType;
//		{
//			MANIPULATE_CONNECTDOTSBYPOINTS, MANIPULATE_CONNECTDOTS, MANIPULATE_CONNECTLINE, MANIPULATE_CONNECTARC,
//			MANIPULATE_CONNECTBEZIER, MANIPULATE_CONNECTLOCAL, MANIPULATE_SYNTHESIZEBEZIER, MANIPULATE_CONNECTPARTS,
//			MANIPULATE_CONNECTREFERENCEMARKS, MANIPULATE_ADDENDPOINT, MANIPULATE_COPYLINE, MANIPULATE_COPYLINES,
//			MANIPULATE_COPYARC, MANIPULATE_COPYARCS, MANIPULATE_COPYPART, MANIPULATE_CONNECTSTRAIGHTLINE, MANIPULATE_ADDPOINTTOSMOOTHLINE
//		}


 		public dotPoint_t Point1;
 		public dotPoint_t Point2;
 		public dotPoint_t Point3;
 		public dotPoint_t EndPoint1;
 		public dotPoint_t EndPoint2;
 		public dotPoint_t EndPoint3;
 		public dotPolygon_t Polygon;
 		public dotClientId_t ClientID;
 	}

}
