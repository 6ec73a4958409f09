/*
 * Defines two load records for interop. The first holds attributes common to every load and is led
 * by the model-object header. It carries father and load-group identifiers, axis and dispersion
 * settings, a part filter and bounding-box sizes. The second holds class-specific data: a position
 * polygon, four points, a moment, torsions, distances and temperature values.
 */
using System;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
    #region dotLoadCommonAttributesStructs
	[Serializable]
	[Guid("3096A597-B32D-4150-B0CA-32A6DA524812")]
	public struct dotLoadCommonAttributes_t {
		public dotModelObject_t						ModelObject; /* dotLoadCommonAttributes_t -> dotModelObject_t */
		public GarlaDor.Internal.dotIdentifier_t FatherId;
		public int Spanning;
		public GarlaDor.Internal.dotPoint_t PrimaryAxisDirection; /* dotPoint_t in GarlaDor.Internal.dotTypes.h */
		public int AutomaticPrimaryAxisWeight;
		public double Weight;
		public double LoadDispersionAngle;
		public int CreateFixedSupportConditionsAutomatically;
		public int LoadAttachment;
		public int PartNames;                       /* bool */
		/// <summary>
		/// The inline buffer is 80 bytes, so at most 79 characters of filter text survive
		/// marshaling.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string aPartFilter;              /* char[cStringLength80+1] */
		public double BoundingBoxDx; /* GarlaDor.Datatype units double */
		public double BoundingBoxDy;
		public double BoundingBoxDz;
		public GarlaDor.Internal.dotIdentifier_t LoadGroupId;
	};
	#endregion

	#region dotLoadClassStructs
	[Serializable]
	[Guid("45F444F0-FF87-453E-973D-FBAFBEDFE8F4")]
	public struct dotLoadClassAttributes_t {
		/// <summary>
		/// Position is the first field, so the layout of dotPolygon_t fixes the offsets of every
		/// field after it.
		/// </summary>
		public dotPolygon_t Position;
		public GarlaDor.Internal.dotPoint_t P1; /* dotPoint_t in GarlaDor.Internal.dotTypes.h */
		public GarlaDor.Internal.dotPoint_t P2;
		public GarlaDor.Internal.dotPoint_t P3;
		public GarlaDor.Internal.dotPoint_t P4;
		public GarlaDor.Internal.dotPoint_t Moment;
		public double Torsion1;                     /* double, GarlaDor.Datatype units */
		public double Torsion2;
		public double DistanceA;
		public double DistanceB;
		public int LoadForm;
		public double TemperatureChangeForAxialElongation; /* double, GarlaDor.Datatype units */
		public double TemperatureDifferentialTopToBottom;
		public double TemperatureDifferentialSideToSide;
		public double InitialAxialElongation;
	};
	#endregion
} // namespace GarlaDor.ModelInternal
