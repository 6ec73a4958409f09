/*
 * Holds one guideline record for interop: integer id, point-range and option fields, followed by a
 * rebar spacing value.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
	#region dotLegSymbolStructs

	[Serializable][Guid("3653CA2F-A63E-4189-8A7D-0C89BEBE7128")]
	public struct dotGuideline_t {
		public int Id;
		public int FirstPoint;
		public int NumberOfPoints;
		public int FollowEdges;
		public int ChamferType;
		public dotRebarSpacing_t Spacing;
	};
    #endregion
} // namespace GarlaDor.ModelInternal
