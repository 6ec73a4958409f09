/*
 * Extends a surface object with a rebar set identifier, a layer number and an additional offset.
 * SurfaceObject comes first, so its layout leads this struct's layout.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using GarlaDor.Internal;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
	#region dotLegSurfaceObjectStructs
	[Serializable][Guid("C76EE8E8-1447-4320-8F6B-4F41F9298B2E")]
	public struct dotLegSurfaceObject_t {
		public dotSurfaceObject_t SurfaceObject;
		public dotIdentifier_t RebarSetId;
		public int LayerNumber;
		public double AdditionalOffset;
	};
	#endregion
} // namespace GarlaDor.ModelInternal
