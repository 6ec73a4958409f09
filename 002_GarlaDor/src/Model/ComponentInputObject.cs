using System;
using System.Collections;
using GarlaDor;
using GarlaDor.Model;
using Tekla;
using GarlaDor.Geometry3d;

namespace GarlaDor.Model
{
	/// <summary>
	/// Structure to contain the component input type information
	/// </summary>
	[Serializable()]
	internal class ComponentInputObject
	{
		internal const int MAX_INPUT_POINTS = 99;
		internal const int MAX_INPUT_OBJECTS = 99;
		public GarlaDor.Model.InputItem.InputTypeEnum InputType;	//	Component input type
		public System.Collections.ArrayList Objects;						//	Array with model objects   (GarlaDor.Model.ModelObject)
		public System.Collections.ArrayList Positions;						//	Array with input positions (GarlaDor.Geometry3d.Point)
		
		#region Public methods
		public ComponentInputObject( GarlaDor.Model.InputItem.InputTypeEnum Type)
		{
			this.Objects   = new System.Collections.ArrayList();
			this.Positions = new System.Collections.ArrayList();
			this.InputType = Type;
		}

		/// <summary>
		/// Get input component information from structure
		/// </summary>
		public GarlaDor.Model.InputItem GetInputItem() 
		{
			object Input;
			switch (this.InputType)
			{
				case GarlaDor.Model.InputItem.InputTypeEnum.INPUT_1_OBJECT:
					// Throws when nothing has been added, because index 0 does not exist yet. Any
					// objects past the first are ignored.
					Input = this.Objects[0];
					break;
				case GarlaDor.Model.InputItem.InputTypeEnum.INPUT_N_OBJECTS:
					// The list itself is passed on, not a copy, so later adds show up in the
					// returned item.
					Input = this.Objects;
					break;
				case GarlaDor.Model.InputItem.InputTypeEnum.INPUT_1_POINT:
					Input = this.Positions[0];
					break;
				case GarlaDor.Model.InputItem.InputTypeEnum.INPUT_2_POINTS:
				case GarlaDor.Model.InputItem.InputTypeEnum.INPUT_POLYGON:
					Input = this.Positions;
					break;
				default:
					throw new System.ApplicationException();
			}
			
			return new GarlaDor.Model.InputItem(Input, this.InputType);
		}

		#region add methods
		/// <summary>
		/// Add input point to structure
		/// </summary>
		public bool AddInputPoint(Point P) 
		{
			bool result = false;
			if (P != null)
			{
				result = true;
				this.Positions.Add(P);
			}
			return result;			
		}
		/// <summary>
		/// Add input points to structure
		/// </summary>
		public bool AddInputPoints(System.Collections.ArrayList Points)
		{
			bool result = true;
			// A list over the limit adds nothing and still returns true. Null entries and entries
			// that are not points are skipped; the rest are still added, and the result is false.
			if (Points.Count <= MAX_INPUT_POINTS)
			{
				for (int i = 0; i < Points.Count; i++)
				{
					Point P = Points[i] as Point;
					if (P != null)
						this.Positions.Add(P);
					else
						result = false;
				}
			}
			return result;
		}
		/// <summary>
		/// Add input object to structure
		/// </summary>
		public bool AddInputObject(GarlaDor.Model.ModelObject M) 
		{
			bool result = false;
			// When M == null, this method will simply return false!
			if (M != null && M.Identifier.IsValid())
			{
				result = true;
				this.Objects.Add(M);
			}
			return result;			
		}
		/// <summary>
		/// Add input objects to structure
		/// </summary>
		public bool AddInputObjects(System.Collections.ArrayList InputObjects)
		{
			bool result = true;
			// A list over the limit adds nothing, yet the method still returns true. The limit is
			// only enforced later, in ToStruct.
			if (InputObjects.Count <= MAX_INPUT_OBJECTS)
			{
				for (int i = 0; i < InputObjects.Count; i++)
				{
					GarlaDor.Model.ModelObject obj = InputObjects[i] as GarlaDor.Model.ModelObject;
					if (obj != null && obj.Identifier.IsValid())
						this.Objects.Add(obj);
					else
						result = false;
				}
			}
			return result;
		}
		#endregion

		/// <summary>
		/// Convert structure into Dll structure
		/// </summary>
		internal void ToStruct(ref GarlaDor.ModelInternal.dotComponentInputObject_t Obj)
		{
			// Checked before any field of Obj is written, so on overflow the record is left
			// untouched. The native arrays hold exactly 99 entries each, so a 100th point or
			// object could not be stored.
			if (this.Positions.Count > MAX_INPUT_POINTS || this.Objects.Count > MAX_INPUT_OBJECTS)
				 throw new System.OverflowException();
				
			Obj.InputType = (int)this.InputType;

			// Points (from ArrayList to a structure with a array with doubles)
			Obj.nPoints = this.Positions.Count;
			// The arrays are always allocated at full size, not at the count. Slots past nPoints
			// stay 0.0, and the host reads only the first nPoints entries.
			Obj.aX = new double[MAX_INPUT_POINTS];
			Obj.aY = new double[MAX_INPUT_POINTS];
			Obj.aZ = new double[MAX_INPUT_POINTS];
			for(int i = 0; i < this.Positions.Count; i++)
			{
				Obj.aX[i] = ((Point)this.Positions[i]).X;
				Obj.aY[i] = ((Point)this.Positions[i]).Y;
				Obj.aZ[i] = ((Point)this.Positions[i]).Z;
			}
			
			// Objects (from ArrayList to a structure with a array with ids)
			Obj.nObjects = this.Objects.Count;
			Obj.aObjects = new int[MAX_INPUT_OBJECTS];
			for(int i = 0; i < this.Objects.Count; i++)
			{
				Obj.aObjects[i] = ((ModelObject)this.Objects[i]).Identifier.ID;
			}
		}

		/// <summary>
		/// Convert Dll structure into structure
		/// </summary>
		internal void FromStruct(ref GarlaDor.ModelInternal.dotComponentInputObject_t Obj)
		{
			// Both lists are cleared first, so a record read in replaces earlier input instead of
			// adding to it.
			this.Positions.Clear();
			this.Objects.Clear();

			// The integer is cast without a range check. An unknown value only fails later, in
			// GetInputItem.
			this.InputType = (InputItem.InputTypeEnum)Obj.InputType;

			// Points (from a structure with a array with doubles to a ArrayList)
			for (int i = 0; i < Obj.nPoints; i++)
			{
				Point P = new Point();
				P.X = Obj.aX[i];
				P.Y = Obj.aY[i];
				P.Z = Obj.aZ[i];
				this.Positions.Add(P);
			}
			
			// Objects (from a structure with a array with ids to a ArrayList)
			GarlaDor.Model.Model model = new Model();

			// An id that is not valid is dropped without notice. Objects can then end up shorter
			// than nObjects, and later ids shift down one place.
			for (int i = 0; i < Obj.nObjects; i++)
			{
				Identifier ID = new Identifier(Obj.aObjects[i]);
				if (ID.IsValid())
					this.Objects.Add( model.SelectModelObject(ID));
			}
		}
		#endregion
	}
}
