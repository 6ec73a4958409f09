using GarlaDor.Model;
using System;
using GarlaDor.ModelInternal;
using System.Runtime.InteropServices;

namespace GarlaDor.Model
{
	/// <summary>
	/// The Pour Unit is the father of Pour objects, and represents a Monolith.
	/// </summary>
	[Serializable()]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("588F97B8-8495-4B64-BF66-7845F46A5DE0")]
	public class PourUnit : ModelObject
	{
		/// <summary>
		/// Gets or sets the Pour Unit Name.
		/// </summary>
		public string Name { get; set; }

		#region ModelObject methods
		/// <summary>
		/// Inserts the Object in the Model.
		/// </summary>
		/// <returns>True if the object has been inserted, otherwise false.</returns>
		public override bool Insert()
		{
			// Pour units cannot be created through this class, so Insert always returns false.
			return false;
		}
		/// <summary>
		/// Selects the current Pour Unit.
		/// </summary>
		/// <returns>true if selected, otherwise false.</returns>
		public override bool Select()
		{
			Boolean selected = false;
			if (this.Identifier.IsValid())
			{
				// With an invalid identifier the model is never called, and false is returned.
				selected = this.SelectInstance();
			}
			return selected;
		}
		/// <summary>
		/// Modifies the current Pour Unit instance.
		/// </summary>
		/// <returns>True if the object has been modifyed, otherwise false.</returns>
		public override bool Modify()
		{
			Boolean modified = false;
			if (this.Identifier.IsValid())
			{
				modified = this.ModifyInstance();
			}

			return modified;
		}
		/// <summary>
		/// Deletes the Pour Unit.
		/// </summary>
		/// <returns>True if the object has been deleted, otherwise false.</returns>
		public override bool Delete()
		{
			// Delete always returns false, so pour units cannot be removed through this class.
			return false;
		}
		#endregion

		/// <summary>
		/// Gets all object (parts and surface treatments) belonging to the Pour Unit.
		/// </summary>
		/// <returns>A ModelObjectEnumerator if success, otherwise null.</returns>
		public ModelObjectEnumerator GetObjects()
		{
			ModelObjectEnumerator objectEnumerator = null;
			if(this.Identifier.IsValid())
			{	
			// Uses the same enumerator subtype as PourObject.GetObjects.
			objectEnumerator = new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN, ModelObjectEnumerator.EnumeratorSubTypeEnum.OBJECTS_RELATED_TO_POUR, this);
			}
			return objectEnumerator;
		}

		/// <summary>
		/// Gets a Pour Object belonging to the Pour Unit.
		/// </summary>
		/// <returns>A PourObject if success, otherwise null.</returns>
		public PourObject GetPourObject()
		{
			PourObject pourObject = null;
			if (this.Identifier.IsValid())
			{
				ModelObjectEnumerator moe = new ModelObjectEnumerator(ModelObjectEnumerator.EnumeratorTypeEnum.MODELOBJECT_CHILDREN,ModelObjectEnumerator.EnumeratorSubTypeEnum.POUR_OBJECT_RELATED_TO_POUR_UNIT, this );

				// Only the first child is returned, even if the unit holds more. The result is
				// null when there is none or when it is not a PourObject.
				if (moe.MoveNext())
				{
					pourObject = moe.Current as PourObject;
				}
				
			}
			return pourObject;
		}

		#region private methods
		internal void ToStruct(ref dotPourUnit_t PourUnit)
		{
			base.ToStruct(ref PourUnit.ModelObject);
			// This is set after the base conversion, so the pour unit type is the one sent.
			PourUnit.ModelObject.Type.PrimaryType = GarlaDor.Model.ModelObject.ModelObjectEnum.POUR_UNIT;
			PourUnit.Name = this.Name;
		}

		internal void FromStruct(ref dotPourUnit_t PourUnit)
		{
			base.FromStruct(ref PourUnit.ModelObject);
			this.Name = PourUnit.Name;
		}

		private Boolean SelectInstance()
		{
			Boolean selected = false;
			dotPourUnit_t pourunit = new dotPourUnit_t();
			this.ToStruct(ref pourunit);
			if (DelegateProxy.Delegate.ExportSelectPourUnit(ref pourunit) > 0)
			{
				selected = true;
				this.FromStruct(ref pourunit);
			}
			return selected;
		}

		private Boolean ModifyInstance()
		{
			Boolean modified = false;
			dotPourUnit_t pourunit = new dotPourUnit_t();
			this.ToStruct(ref pourunit);
			// A result of zero or less means failure, and the fields are then left as they were.
			// On success they are reloaded from the model.
			if (DelegateProxy.Delegate.ExportModifyPourUnit(ref pourunit) > 0)
			{
				modified = true;
				this.FromStruct(ref pourunit);
			}
			return modified;
		}
		#endregion

	}
}
