using GarlaDor.ModelInternal;
using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace GarlaDor.Model
{
	/// <summary>
	/// A Pour object represents a concrete, generally the outer surfaces and inner mass.
	/// </summary>
	[Serializable()]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("42FADD9F-D96B-4E29-B034-2D69AEA13080")]
	public class PourObject : ModelObject, IAssemblable
	{
		/// <summary>
		/// Constructs a new Pour Object
		/// </summary>
		public PourObject()
		{
			// Only Class gets a starting value. The string fields stay null until they are set or
			// filled by Select.
			this.Class = 0;
		}

		/// <summary>
		/// Gets or sets the Pour Object Class.
		/// </summary>
		public int Class { get; set; }

		/// <summary>
		/// Gets or sets the Pour number.
		/// </summary>
		public string PourNumber { get; set; }

		/// <summary>
		/// Gets or sets the Pour type.
		/// </summary>
		public string PourType { get; set; }

		public string ConcreteMixture { get; set; }

		#region ModelObject methods

		/// <summary>
		/// Inserts the Object in the Model.
		/// </summary>
		/// <returns>True if the object has been inserted, otherwise false.</returns>
		public override bool Insert()
		{
			// Pour objects cannot be created through this class, so Insert always returns false.
			return false;
		}
		/// <summary>
		/// Selects the current Pour Object.
		/// </summary>
		/// <returns>true if selected, otherwise false.</returns>
		public override bool Select()
		{
			Boolean selected = false;
			if (this.Identifier.IsValid())
			{
				// With an invalid identifier the model is never called. On success every field is
				// overwritten with the stored values.
				selected = this.SelectInstance();
			}
			return selected;
		}
		/// <summary>
		/// Modifies the current Pour Object instance.
		/// </summary>
		/// <returns>True if the object has been modifyed, otherwise false.</returns>
		public override bool Modify()
		{
			Boolean modified = false;
			if (this.Identifier.IsValid())
			{
				// On success the stored values are read back, so this object reflects what the
				// model kept.
				modified = this.ModifyInstance();
			}

			return modified;
		}
		/// <summary>
		/// Deletes the Pour Object.
		/// </summary>
		/// <returns>True if the object has been deleted, otherwise false.</returns>
		public override bool Delete()
		{
			// Delete always returns false, so pour objects cannot be removed through this class.
			return false;
		}
		#endregion

		/// <summary>
		/// Gets the solid (and therefore the volume and center of gravity), excluding the pour breaks.
		/// </summary>
		/// <returns>A Solid object or null if the PourObject does not have a solid.</returns>
		public Solid GetSolid()
		{
			Solid solid = null;

			if (this.Identifier.IsValid())
			{
				solid = new Solid(this.Identifier);
			}

			return solid;
		}

		/// <summary>
		/// Gets all info on the polymesh (faces) of the solid, excluding the pour breaks.
		/// </summary>
		/// <returns>A presorted enumerator of polymeshes.</returns>
		public PolymeshEnumerator GetPourPolymeshes()
		{
			dotSolid_t solid = new GarlaDor.ModelInternal.dotSolid_t(99);
			solid.QueryType = (int)GarlaDor.ModelInternal.dotSolidQuery_t.QUERY_POLYMESHES;
			solid.SolidId = this.Identifier.ID;
			solid.CreationType = (int)GarlaDor.ModelInternal.dotSolidCreationType_t.POLYMESH_WITHOUT_HISTORY;
			// Default forming states are sent with the query.
			solid.FormingStates.ToStruct(new GarlaDor.Forming.FormingStates());

			dotPolymesh_t polymesh = new dotPolymesh_t();
			// All mesh counts start at zero. The call fills the struct in place, and the result is
			// converted and wrapped.
			polymesh.nPolymeshFaces = 0;
			polymesh.nPolymeshes = 0;
			polymesh.nPolymeshLoops = 0;
			polymesh.ClientId = GarlaDor.ModelInternal.dotClientId_t.GetClientId();
			GarlaDor.ModelInternal.DelegateProxy.Delegate.ExportGetSolidMerged(ref solid, ref polymesh);
			return new PolymeshEnumerator(Polymesh.Convert(ref polymesh));
		}

		/// <summary>
		/// Gets all parts of the Pour Object, excluding BangingHardPart or ContourPlate screws.
		/// </summary>
		/// <returns>A ModelObjectEnumerator if success, otherwise null.</returns>
		public ModelObjectEnumerator GetParts()
		{
			ModelObjectEnumerator objectEnumerator = null;
			if (this.Identifier.IsValid())
			{
				// An invalid identifier gives null rather than an empty enumerator, so callers
				// must check for null before iterating.
				objectEnumerator = new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN, ModelObjectEnumerator.EnumeratorSubTypeEnum.PARTS_RELATED_TO_POUR, this);
			}
			return objectEnumerator;
		}

		/// <summary>
		/// Gets all objects (parts and surface treatments) belonging to the Pour Object.
		/// </summary>
		/// <returns>A ModelObjectEnumerator if success, otherwise null.</returns>
		public ModelObjectEnumerator GetObjects()
		{
			ModelObjectEnumerator objectEnumerator = null;
			if(this.Identifier.IsValid())
			{
				objectEnumerator = new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN, ModelObjectEnumerator.EnumeratorSubTypeEnum.OBJECTS_RELATED_TO_POUR, this);
			}
			return objectEnumerator;
		}

		/// <summary>
		/// Gets the father Pour Unit.
		/// </summary>
		/// <returns>A Pour Unit if there is a father Unit, otherwise null.</returns>
		public PourUnit GetFatherPourUnit()
		{
			PourUnit pourUnit = null;

			if(this.Identifier.IsValid())
			{
				ModelObjectEnumerator moe = new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_FATHERS,ModelObjectEnumerator.EnumeratorSubTypeEnum.POUR_UNIT_ASSOCIATED_TO, this );

				// Only the first father is taken. The result is null when there is none or when it
				// is not a PourUnit.
				if (moe.MoveNext())
				{
					pourUnit = moe.Current as PourUnit;
				}

			}
			return pourUnit;
		}

		/// <summary>
		/// Gets connected surface objects to Pour object
		/// </summary>
		/// <returns>A ModelObjectEnumerator if success, otherwise null.</returns>
		public ModelObjectEnumerator GetSurfaceObjects()
		{
			if (this.Identifier.IsValid())
			{
				return new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN, ModelObjectEnumerator.EnumeratorSubTypeEnum.CONNECTED_SURFACEOBJECTS, this);
			}
			return null;
		}

		/// <summary>
		/// Gets the Assembly this Pour Object belongs to.
		/// </summary>
		/// <returns>An Assembly object if success, otherwise null.</returns>
		[Obsolete()]
		public Assembly GetAssembly()
		{
			Assembly assembly = null;
			if (this.Identifier.IsValid())
			{
				assembly = new Assembly();
				// A failed select gives null rather than an unselected Assembly.
				if (!assembly.Select(this))
				{
					assembly = null;
				}
			}

			return assembly;
		}

		internal void ToStruct(ref dotPourObject_t pourObject)
		{
			base.ToStruct(ref pourObject.ModelObject);
			// This is set after the base conversion, so the pour object type is the one sent.
			pourObject.ModelObject.Type.PrimaryType = GarlaDor.Model.ModelObject.ModelObjectEnum.POUR_OBJECT;

			pourObject.Class = this.Class;
			pourObject.PourNumber = this.PourNumber;
			pourObject.PourType = this.PourType;
			pourObject.ConcreteMixture = this.ConcreteMixture;
		}

		internal void FromStruct(ref dotPourObject_t pourObject)
		{
			base.FromStruct(ref pourObject.ModelObject);
			this.Class = pourObject.Class;
			this.PourNumber = pourObject.PourNumber;
			this.PourType = pourObject.PourType;
			this.ConcreteMixture = pourObject.ConcreteMixture;
		}

		#region private methods
		private Boolean SelectInstance()
		{
			Boolean selected = false;
			dotPourObject_t pourobject = new dotPourObject_t();
			this.ToStruct(ref pourobject);
			// A result of zero or less counts as not found, and this object is then left
			// unchanged.
			if (DelegateProxy.Delegate.ExportSelectPourObject(ref pourobject) > 0)
			{
				selected = true;
				this.FromStruct(ref pourobject);
			}
			return selected;
		}

		private Boolean ModifyInstance()
		{
			Boolean modified = false;
			dotPourObject_t pourobject = new dotPourObject_t();
			this.ToStruct(ref pourobject);
			if (DelegateProxy.Delegate.ExportModifyPourObject(ref pourobject) > 0)
			{
				modified = true;
				this.FromStruct(ref pourobject);
			}
			return modified;
		}
		#endregion
	}
}
