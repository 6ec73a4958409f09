/*
 * Abstract base for model parts. It holds the attributes every part shares, gives each one a
 * default, and copies them to and from the native dotPart_t struct, which subclasses fill further
 * through ToStruct and FromStruct overrides. The other methods send queries to the native side
 * through DelegateProxy.Delegate, keyed by the part's Identifier. They cover solids, assembly,
 * part mark, center and reference lines, the DSTV coordinate system, comparison and enumerators of
 * attached objects. Most of them need a valid Identifier, so the part must be inserted or selected
 * first. Without one they return null, but the two line methods throw.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using GarlaDor.Forming;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.Model.UI;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("2219E49A-718B-4B8D-9035-95A71710B0F1")]
	public abstract class Part : ModelObject, IAssemblable
	{
		public Part.CastUnitTypeEnum CastUnitType { get; set; }

		public string Class { get; set; }

		public Profile Profile { get; set; }

		public Material Material { get; set; }

		public NumberingSeries PartNumber { get; set; }

		public NumberingSeries AssemblyNumber { get; set; }

		public DeformingData DeformingData { get; set; }

		public string Name { get; set; }

		public string Finish { get; set; }

		public int PourPhase { get; set; }

		public Position Position { get; set; }

		/// <summary>
		/// Every reference-typed property gets a non-null value here, so ToStruct can write nested
		/// structs without null checks. Part and assembly numbering start with prefixes P and A at
		/// number 1, the cast unit is PRECAST and the pour phase is 0.
		/// </summary>
		public Part()
		{
			this.Position = new Position();
			this.Profile = new Profile();
			this.Material = new Material();
			this.DeformingData = new DeformingData();
			this.Name = string.Empty;
			this.Class = string.Empty;
			this.Finish = string.Empty;
			this.PartNumber = new NumberingSeries("P", 1);
			this.AssemblyNumber = new NumberingSeries("A", 1);
			this.CastUnitType = Part.CastUnitTypeEnum.PRECAST;
			this.PourPhase = 0;
		}

		/// <summary>
		/// Returns null while the part has no valid identifier. Otherwise it builds the solid from
		/// that identifier, and the overloads below also pass a creation type or forming states.
		/// </summary>
		public Solid GetSolid()
		{
			Solid result = null;
			if (this.Identifier.IsValid())
			{
				result = new Solid(this.Identifier);
			}
			return result;
		}

		public Solid GetSolid(Solid.SolidCreationTypeEnum solidCreationType)
		{
			Solid result = null;
			if (this.Identifier.IsValid())
			{
				result = new Solid(this.Identifier, solidCreationType);
			}
			return result;
		}

		public Solid GetSolid(FormingStates formingStates)
		{
			Solid result = null;
			if (this.Identifier.IsValid())
			{
				result = new Solid(this.Identifier, formingStates);
			}
			return result;
		}

		/// <summary>
		/// Builds an Assembly and asks it to select the one holding this part. It returns null when
		/// the identifier is invalid or that selection fails.
		/// </summary>
		public Assembly GetAssembly()
		{
			Assembly assembly = null;
			if (this.Identifier.IsValid())
			{
				assembly = new Assembly();
				if (!assembly.Select(this))
				{
					assembly = null;
				}
			}
			return assembly;
		}

		/// <summary>
		/// The native call fills aPartMark in the struct passed by ref. A positive return means
		/// success. Any other return, or an invalid identifier, yields null.
		/// </summary>
		public string GetPartMark()
		{
			string text = null;
			if (this.Identifier.IsValid())
			{
				dotPartMark_t dotPartMark_t = new dotPartMark_t();
				dotPartMark_t.PartID = new dotIdentifier_t(this.Identifier);
				if (DelegateProxy.Delegate.ExportGetPartMark(ref dotPartMark_t) > 0)
				{
					text = dotPartMark_t.aPartMark;
				}
			}
			return text;
		}

		/// <summary>
		/// PartLineType 0 asks for the center line, and PartLineCutted 1 includes cuts and
		/// fittings. Points are copied until nPoints or 1000 is reached, whichever comes first:
		/// nPoints 3 gives three points. If the native call fails the list is empty, and an invalid
		/// identifier throws.
		/// </summary>
		public ArrayList GetCenterLine(bool withCutsFittings)
		{
			if (!this.Identifier.IsValid())
			{
				throw new ArgumentException("Identifier not valid");
			}
			ArrayList arrayList = new ArrayList();
			dotPartLine_t partLine = default(dotPartLine_t);
			partLine.PartID = this.Identifier.ID;
			partLine.PartLineType = 0;
			partLine.PartLineCutted = (withCutsFittings ? 1 : 0);
			if (DelegateProxy.Delegate.ExportGetPartLine(ref partLine) > 0)
			{
				int pointIndex = 0;
				while (pointIndex < partLine.nPoints && pointIndex < 1000)
				{
					arrayList.Add(new Point(partLine.aPoints[pointIndex].X, partLine.aPoints[pointIndex].Y, partLine.aPoints[pointIndex].Z));
					pointIndex++;
				}
			}
			return arrayList;
		}

		/// <summary>
		/// Same flow as GetCenterLine, except that PartLineType 1 asks for the reference line.
		/// </summary>
		public ArrayList GetReferenceLine(bool withCutsFittings)
		{
			if (!this.Identifier.IsValid())
			{
				throw new ArgumentException("Identifier not valid");
			}
			ArrayList arrayList = new ArrayList();
			dotPartLine_t partLine = default(dotPartLine_t);
			partLine.PartID = this.Identifier.ID;
			partLine.PartLineType = 1;
			partLine.PartLineCutted = (withCutsFittings ? 1 : 0);
			if (DelegateProxy.Delegate.ExportGetPartLine(ref partLine) > 0)
			{
				int pointIndex = 0;
				while (pointIndex < partLine.nPoints && pointIndex < 1000)
				{
					arrayList.Add(new Point(partLine.aPoints[pointIndex].X, partLine.aPoints[pointIndex].Y, partLine.aPoints[pointIndex].Z));
					pointIndex++;
				}
			}
			return arrayList;
		}

		/// <summary>
		/// Each enumerator getter returns null without a valid identifier. Components use the
		/// CONNECTED_COMPONENTS type with ALL_CHILDREN, while the other getters use
		/// MODELOBJECT_CHILDREN and choose what to list by subtype.
		/// </summary>
		public ModelObjectEnumerator GetComponents()
		{
			if (!this.Identifier.IsValid())
			{
				return null;
			}
			return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.CONNECTED_COMPONENTS, ModelObjectEnumerator.EnumeratorSubTypeEnum.ALL_CHILDREN, this);
		}

		public ModelObjectEnumerator GetBooleans()
		{
			if (!this.Identifier.IsValid())
			{
				return null;
			}
			return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN, ModelObjectEnumerator.EnumeratorSubTypeEnum.CONNECTED_BOOLEANS, this);
		}

		public ModelObjectEnumerator GetBolts()
		{
			if (!this.Identifier.IsValid())
			{
				return null;
			}
			return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN, ModelObjectEnumerator.EnumeratorSubTypeEnum.CONNECTED_BOLTS, this);
		}

		public ModelObjectEnumerator GetWelds()
		{
			if (!this.Identifier.IsValid())
			{
				return null;
			}
			return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN, ModelObjectEnumerator.EnumeratorSubTypeEnum.CONNECTED_WELDS, this);
		}

		public ModelObjectEnumerator GetReinforcements()
		{
			if (!this.Identifier.IsValid())
			{
				return null;
			}
			return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN, ModelObjectEnumerator.EnumeratorSubTypeEnum.CONNECTED_REBARS, this);
		}

		public ModelObjectEnumerator GetSurfaceTreatments()
		{
			if (!this.Identifier.IsValid())
			{
				return null;
			}
			return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN, ModelObjectEnumerator.EnumeratorSubTypeEnum.CONNECTED_SURFACINGS, this);
		}

		public ModelObjectEnumerator GetSurfaceObjects()
		{
			if (!this.Identifier.IsValid())
			{
				return null;
			}
			return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN, ModelObjectEnumerator.EnumeratorSubTypeEnum.CONNECTED_SURFACEOBJECTS, this);
		}

		public ModelObjectEnumerator GetPours()
		{
			if (!this.Identifier.IsValid())
			{
				return null;
			}
			return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN, ModelObjectEnumerator.EnumeratorSubTypeEnum.POURS_PART_BELONGS_TO, this);
		}

		/// <summary>
		/// Only the argument's identifier is checked before the native comparison of the two IDs.
		/// It returns false when that identifier is invalid, and it is an equality test, not an
		/// ordering.
		/// </summary>
		public bool CompareTo(Part partToCompare)
		{
			bool flag = false;
			if (partToCompare.Identifier.IsValid())
			{
				flag = this.CompareToPart(partToCompare.Identifier.ID);
			}
			return flag;
		}

		/// <summary>
		/// A native status of 1 or less counts as success. The returned origin and axes are then
		/// written into the new system's Origin, AxisX and AxisY. A higher status, or an invalid
		/// identifier, returns null.
		/// </summary>
		public CoordinateSystem GetDSTVCoordinateSystem()
		{
			if (this.Identifier.IsValid())
			{
				CoordinateSystem result = null;
				dotIdentifier_t dotIdentifier_t = default(dotIdentifier_t);
				dotCoordinateSystem_t dotCoordinateSystem_t = default(dotCoordinateSystem_t);
				dotIdentifier_t.ToStruct(this.Identifier);
				int dSTVCoordinateSystem = DelegateProxy.Delegate.GetDSTVCoordinateSystem(dotIdentifier_t, ref dotCoordinateSystem_t);
				if (dSTVCoordinateSystem <= 1)
				{
					result = new CoordinateSystem();
					dotCoordinateSystem_t.Origin.FromStruct(result.Origin);
					dotCoordinateSystem_t.AxisX.FromStruct((Point)result.AxisX);
					dotCoordinateSystem_t.AxisY.FromStruct((Point)result.AxisY);
					return result;
				}
			}
			return null;
		}

		/// <summary>
		/// A positive native result means the two objects compare equal.
		/// </summary>
		private bool CompareToPart(int partToCompareId)
		{
			bool result = false;
			if (DelegateProxy.Delegate.ExportCompareObjects(this.Identifier.ID, partToCompareId) > 0)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Writes the ModelObject part first, then has each nested object fill its own sub-struct.
		/// Subclasses set the primary type before calling this. CastUnitType is sent as its number
		/// (PRECAST 0, CAST_IN_PLACE 1), and ClientId is stamped fresh on every call.
		/// </summary>
		internal virtual void ToStruct(ref dotPart_t p)
		{
			base.ToStruct(ref p.ModelObject);
			this.Position.ToStruct(ref p.Position);
			this.Profile.ToStruct(ref p.Profile);
			this.Material.ToStruct(ref p.Material);
			this.PartNumber.ToStruct(ref p.PartNumber);
			this.AssemblyNumber.ToStruct(ref p.AssemblyNumber);
			this.DeformingData.ToStruct(ref p.DeformingData);
			p.aName = this.Name;
			p.aClass = this.Class;
			p.aFinish = this.Finish;
			p.CastUnitType = (int)this.CastUnitType;
			p.PourPhase = this.PourPhase;
			p.ClientId = dotClientId_t.GetClientId();
		}

		/// <summary>
		/// Mirror of ToStruct that reads every field back except ClientId, which is only ever sent
		/// out.
		/// </summary>
		internal virtual void FromStruct(ref dotPart_t p)
		{
			base.FromStruct(ref p.ModelObject);
			this.Position.FromStruct(ref p.Position);
			this.Profile.FromStruct(ref p.Profile);
			this.Material.FromStruct(ref p.Material);
			this.PartNumber.FromStruct(ref p.PartNumber);
			this.AssemblyNumber.FromStruct(ref p.AssemblyNumber);
			this.DeformingData.FromStruct(ref p.DeformingData);
			this.Name = p.aName;
			this.Class = p.aClass;
			this.Finish = p.aFinish;
			this.CastUnitType = (Part.CastUnitTypeEnum)p.CastUnitType;
			this.PourPhase = p.PourPhase;
		}

		/// <summary>
		/// The numeric value of each member is what crosses to the native side, through the
		/// CastUnitType field.
		/// </summary>
		public enum CastUnitTypeEnum
		{
			PRECAST,
			CAST_IN_PLACE
		}
	}
}
