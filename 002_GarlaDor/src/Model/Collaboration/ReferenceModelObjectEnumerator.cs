using System;
using System.Collections;
using System.Runtime.InteropServices;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model.Collaboration
{
	/// <summary>
	/// Enumerator for ReferenceModelObject objects.
	/// </summary>
	[Serializable(), Guid("D87E5C4C-9F8C-45fc-A636-0415EDF042EC")]
	[System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.AutoDual)]
	public sealed class ReferenceModelObjectEnumerator : IEnumerator
	{
  
		private int ReferenceModelId;
		IEnumerator Enumerator;
		/// <summary>
		/// Null before the first MoveNext and after the end.
		/// </summary>
		ReferenceModelObject CurrentObject;
    
		/// <summary>
		/// Constructor, creates ReferenceModelObjectEnumerator.
		/// This model shall be a reference model.
		/// </summary>
		/// <param name="ReferenceModel">Reference Model to search the objects from.</param>
		public ReferenceModelObjectEnumerator(ReferenceModel ReferenceModel)
			:
			this(ReferenceModel, false)
		{
		}
    
		internal enum EnumeratorTypeEnum
		{
			ALL_SELECTED,
			ALL_OBJECTS
		}
    
		ArrayList IDs = new ArrayList();
    
		/// <summary>
		/// Constructor, creates ReferenceModelObjectEnumerator.
		/// This model shall be a reference model.
		/// </summary>
		/// <param name="ReferenceModel">Reference Model to search the objects from.</param>
		/// <param name="OnlySelected">Use True to search only selected objects, false otherwise.</param>
		public ReferenceModelObjectEnumerator(ReferenceModel ReferenceModel, bool OnlySelected)
		{
			if (OnlySelected)
			{
				GetEnumeratorFromDB(ReferenceModel.Identifier.ID, EnumeratorTypeEnum.ALL_SELECTED);
			}
			else
			{
				GetEnumeratorFromDB(ReferenceModel.Identifier.ID, EnumeratorTypeEnum.ALL_OBJECTS);
			}
		}
    
		private void GetEnumeratorFromDB(
			int ReferenceModelId,
			EnumeratorTypeEnum EnumType)
		{
			// hold id
			this.ReferenceModelId = ReferenceModelId;
      
			dotEnumerator_t tEnumerateObjects = new dotEnumerator_t();
			tEnumerateObjects.AdditionalId.ToStruct(new Identifier(ReferenceModelId));
      
			// filter set to get model objects
			tEnumerateObjects.Filter = ModelObjectEnumerator.EnumeratorTypeEnum.REFERENCE_MODEL_OBJECTS;
      
			// sub types
			switch (EnumType)
			{
				case EnumeratorTypeEnum.ALL_SELECTED:
					tEnumerateObjects.SubFilter = 6;
					break;
        
				case EnumeratorTypeEnum.ALL_OBJECTS:
					tEnumerateObjects.SubFilter = 0;
					break;
			}
			GetAllFromDB(ref tEnumerateObjects);
			// All IDs are fetched here, so later changes to the model or the selection are not
			// seen.
			Enumerator = IDs.GetEnumerator();
		}
    
		/// <summary>Gets the current element in the collection. </summary>
		public object Current
		{
			get
			{
				return (object)CurrentObject;
			}
		}
    
		/// <summary>Advances the enumerator to the next element of the collection. </summary>
		/// <returns>true if the enumerator was successfully advanced to the next element; false if the enumerator has passed the end of the collection.</returns>
		public bool MoveNext()
		{
			bool ok = Enumerator.MoveNext();
			if (ok)
			{
				// A new wrapper is built on every step, even for the same ID after Reset.
				CurrentObject = new ReferenceModelObject((int)ReferenceModelId, new Identifier((int)Enumerator.Current));
			}
			else
			{
				CurrentObject = null;
			}
			return (CurrentObject != null);
		}
    
		/// <summary>Sets the enumerator to its initial position, which is before the first element in the collection</summary>
		public void Reset()
		{
			// Rewinds over the stored IDs without asking the host again; Current keeps its last
			// value until MoveNext.
			Enumerator.Reset();
		}
    
		/// <summary>
		/// Get the objects from the DB using dotEnumerateObject-function.
		/// </summary>
		private bool GetAllFromDB(ref dotEnumerator_t Enumerator)
		{
			bool info = false;
			ICDelegate CommonDelegate = DelegateProxy.Delegate;

			// Set ClientId
			Enumerator.ClientId = GarlaDor.Model.Model.GetClientId();
      
			// Each call returns one batch; a result of zero or less stops fetching and keeps the
			// IDs gathered so far.
			while (CommonDelegate.ExportEnumerateObjects(ref Enumerator) > 0)
			{
				// Advancing nObjectToStart per copied ID makes the next call resume after this
				// batch instead of fetching it again.
				for (int i = 0; i < Enumerator.nObjects; i++)
				{
					IDs.Add(Enumerator.aObjects[i].ID);
					// There is no other easy way to get the next object id.
					Enumerator.nObjectToStart += 1;
				}
				// Zero or less means the last batch is in; only then is true returned.
				if (Enumerator.MoreObjectsLeft <= 0)
				{
					info = true;
					break;
				}
			}
			return info;
		}
	}
}
