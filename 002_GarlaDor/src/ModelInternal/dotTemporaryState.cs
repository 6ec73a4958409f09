/*
 * Static wrappers that set, read and clear temporary states, colours and visibility of model
 * objects through DelegateProxy.Delegate. Each method fills a marshalling struct (a flag for all
 * objects, a count, and two fixed-size ID arrays) and reports success when the delegate returns a
 * value above zero. The ArrayList overloads send IDs in batches of OBJECT_MAX_SIZE. The _FAST
 * overloads pass a List<Identifier> with the struct instead. Colour reads are paged
 * GET_TEMPORARY_COLOR_MAX_SIZE entries at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Tekla.Technology.Serialization;

namespace GarlaDor.ModelInternal
{
	[Serializable]
	public static class dotTemporaryState
	{
		/// <summary>
		/// Sets both the length of the ID arrays in each set struct and the largest batch a single
		/// delegate call carries.
		/// </summary>
		public const int OBJECT_MAX_SIZE = 5000;
		/// <summary>
		/// Page size for GetAllTemporaryColored: the length of its ID, sub-ID and colour arrays.
		/// </summary>
		internal const int GET_TEMPORARY_COLOR_MAX_SIZE = 1000;
		/// <summary>
		/// AllObjects = 1 with nObjects = 0 applies the state and transparency to every object in a
		/// single delegate call.
		/// </summary>
		public static bool SetState(dotTemporaryStatesEnum State, dotTemporaryTransparenciesEnum Transparency)
		{
			bool success = false;
			dotSetTemporaryStates_t objectInfo = new dotSetTemporaryStates_t();
			objectInfo.State=State;
			objectInfo.Transparency=Transparency;
			objectInfo.nObjects = 0;
			objectInfo.AllObjects = 1;
			objectInfo.aObjectIDs = new uint[OBJECT_MAX_SIZE];
			objectInfo.aObjectSubIDs = new uint[OBJECT_MAX_SIZE];
			if ( DelegateProxy.Delegate.ExportSetTemporaryStates(ref objectInfo) > 0)
			{
				success = true;
			}
			return success;
		}

		public static bool SetState(dotTemporaryStatesEnum State)
		{
			// This default is VISIBLE, while the list overloads default to SEMIVISIBLE.
			return SetState(State, dotTemporaryTransparenciesEnum.DOT_TEMPORARY_TRANSPARENCY_VISIBLE);
		}

		/// <summary>
		/// MO must not be null, because its Identifier is read without a check. The state is copied
		/// into a local so it can be passed by ref.
		/// </summary>
		public static bool SetState(GarlaDor.Model.ModelObject MO, dotTemporaryStatesEnum State)
		{
			GarlaDor.Internal.dotIdentifier_t dotIdentifier=new GarlaDor.Internal.dotIdentifier_t();
			dotTemporaryStatesEnum state = State;
			dotIdentifier.ToStruct(MO.Identifier);
			return DelegateProxy.Delegate.ExportSetTemporaryState(ref dotIdentifier, ref state) > 0;
		}

		/// <summary>
		/// Returns false for a null list. Entries that are not ModelObject are skipped without
		/// counting as a failure, and the loop stops after the first batch the delegate rejects.
		/// </summary>
		public static bool SetState(ArrayList ModelObjects, dotTemporaryStatesEnum State, dotTemporaryTransparenciesEnum Transparency)
		{
			bool success = false;
			if (ModelObjects != null)
			{
				success = true;
				int batchCount = 0;
				dotSetTemporaryStates_t objectInfo= new dotSetTemporaryStates_t();
				objectInfo.State=State;
				objectInfo.Transparency=Transparency;
				objectInfo.nObjects = 0;
				objectInfo.AllObjects = 0;
				objectInfo.aObjectIDs = new uint[OBJECT_MAX_SIZE];
				objectInfo.aObjectSubIDs = new uint[OBJECT_MAX_SIZE];
				ICDelegate cDelegate = DelegateProxy.Delegate;
				for ( int i = 0; i < ModelObjects.Count && success; i++)
				{

					GarlaDor.Model.ModelObject mOb = ModelObjects[i] as GarlaDor.Model.ModelObject;

					if (mOb != null  )
					{
						
						objectInfo.aObjectIDs[batchCount] = (uint)mOb.Identifier.ID;
						objectInfo.aObjectSubIDs[batchCount] = (uint)mOb.Identifier.ID2;
						objectInfo.nObjects++;
						batchCount++;
						// A batch is sent inside the loop only when it is full and the list is
						// longer than OBJECT_MAX_SIZE. With 12000 objects, calls go out at 5000
						// and 10000, and the final call carries the remaining 2000. With exactly
						// 5000, nothing is sent inside the loop and the final call carries all
						// 5000.
						if (batchCount == OBJECT_MAX_SIZE && ModelObjects.Count > OBJECT_MAX_SIZE)
						{
							if (cDelegate.ExportSetTemporaryStates(ref objectInfo) <= 0)
							{
								success = false;
							}
							batchCount = 0;
							// The ID arrays are not cleared; only the first nObjects entries are
							// used, so the next batch simply overwrites them.
							objectInfo.nObjects = 0;
						}
					}
				}
				// This final call is made whenever the list is non-empty, even if batchCount is 0.
				// With exactly 10000 objects, for example, it goes out with nObjects 0.
				if (success && ModelObjects.Count > 0 && batchCount <= OBJECT_MAX_SIZE && cDelegate.ExportSetTemporaryStates(ref objectInfo) <= 0)
				{
					success = false;
				}
			}
			return success;
		}

		/// <summary>
		/// All ModelObject identifiers go to the delegate in one list in a single call. The struct
		/// carries only state, transparency and AllObjects = 0, with nObjects left at 0.
		/// </summary>
		public static bool SetState_FAST(ArrayList ModelObjects, dotTemporaryStatesEnum State, dotTemporaryTransparenciesEnum Transparency)
		{
			bool success = false;
			if (ModelObjects != null)
			{
				success = true;

				dotSetTemporaryStates_t objectInfo = new dotSetTemporaryStates_t();
				objectInfo.State = State;
				objectInfo.Transparency = Transparency;
				objectInfo.nObjects = 0;
				objectInfo.AllObjects = 0;
				objectInfo.aObjectIDs = new uint[OBJECT_MAX_SIZE];
				objectInfo.aObjectSubIDs = new uint[OBJECT_MAX_SIZE];

				List<Identifier> ids = new List<Identifier>();
				for (int i = 0; i < ModelObjects.Count; i++)
				{
					GarlaDor.Model.ModelObject mOb = ModelObjects[i] as GarlaDor.Model.ModelObject;

					if (mOb != null)
					{
						ids.Add(mOb.Identifier);
					}
				}

				if (DelegateProxy.Delegate.ExportSetTemporaryStates_FAST(ref ids, ref objectInfo) <= 0)
				{
					success = false;
				}
			}
			return success;
		}

		public static bool SetState_FAST(ArrayList ModelObjects, dotTemporaryStatesEnum State)
		{
			return SetState_FAST(ModelObjects, State, dotTemporaryTransparenciesEnum.DOT_TEMPORARY_TRANSPARENCY_SEMIVISIBLE);
		}

		/// <summary>
		/// Passes the caller's list by ref, so whatever the delegate does to the reference is seen
		/// by the caller.
		/// </summary>
		public static bool SetState_FAST(List<Identifier> Identifiers, dotTemporaryStatesEnum State, dotTemporaryTransparenciesEnum Transparency)
		{
			bool success = false;
			if (Identifiers != null)
			{
				success = true;

				dotSetTemporaryStates_t objectInfo = new dotSetTemporaryStates_t();
				objectInfo.State = State;
				objectInfo.Transparency = Transparency;
				objectInfo.nObjects = 0;
				objectInfo.AllObjects = 0;
				objectInfo.aObjectIDs = new uint[OBJECT_MAX_SIZE];
				objectInfo.aObjectSubIDs = new uint[OBJECT_MAX_SIZE];

				if (DelegateProxy.Delegate.ExportSetTemporaryStates_FAST(ref Identifiers, ref objectInfo) <= 0)
				{
					success = false;
				}
			}
			return success;
		}

		public static bool SetState_FAST(List<Identifier> Identifiers, dotTemporaryStatesEnum State)
		{
			return SetState_FAST(Identifiers, State, dotTemporaryTransparenciesEnum.DOT_TEMPORARY_TRANSPARENCY_SEMIVISIBLE);
		}


		public static bool SetState(ArrayList ModelObjects, dotTemporaryStatesEnum State)
		{
			return SetState(ModelObjects, State, dotTemporaryTransparenciesEnum.DOT_TEMPORARY_TRANSPARENCY_SEMIVISIBLE);
		}

		/// <summary>
		/// AllObjects = 1 applies the colour to every object in one call, so no IDs are filled in.
		/// </summary>
		public static bool SetState(GarlaDor.Model.UI.Color Color)
		{
			bool success = false;
			dotSetTemporaryColors_t setTemporaryColorsModelObjectIDs = new dotSetTemporaryColors_t();
			Color.ToStruct(ref setTemporaryColorsModelObjectIDs.Color);
			setTemporaryColorsModelObjectIDs.nObjects = 0;
			setTemporaryColorsModelObjectIDs.AllObjects = 1;
			setTemporaryColorsModelObjectIDs.aObjectIDs = new uint[OBJECT_MAX_SIZE];
			setTemporaryColorsModelObjectIDs.aObjectSubIDs = new uint[OBJECT_MAX_SIZE];
			if (DelegateProxy.Delegate.ExportSetTemporaryColors(ref setTemporaryColorsModelObjectIDs) > 0)
			{
				success = true;
			}
			return success;
		}

		/// <summary>
		/// MO must not be null; its Identifier is read without a check.
		/// </summary>
		public static bool SetColor(GarlaDor.Model.ModelObject MO, GarlaDor.Model.UI.Color Color)
		{
			GarlaDor.Internal.dotIdentifier_t dotIdentifier= new GarlaDor.Internal.dotIdentifier_t();
			dotColor_t dotColor=new dotColor_t();
			dotIdentifier.ToStruct(MO.Identifier);
			Color.ToStruct(ref dotColor);
			return DelegateProxy.Delegate.ExportSetTemporaryColor(ref dotIdentifier, ref dotColor) > 0;
		}

		/// <summary>
		/// Same batching as the ArrayList SetState: full batches are flushed only for lists over
		/// OBJECT_MAX_SIZE, the remainder goes in a final call, and the loop stops after the first
		/// rejected batch.
		/// </summary>
		public static bool SetColor(ArrayList ModelObjects, GarlaDor.Model.UI.Color Color)
		{
			bool success = false;
			if (ModelObjects != null)
			{
				success = true;
				int batchCount = 0;
				dotSetTemporaryColors_t objectInfo=new dotSetTemporaryColors_t();
				Color.ToStruct(ref objectInfo.Color);
				objectInfo.nObjects = 0;
				objectInfo.AllObjects = 0;
				objectInfo.aObjectIDs = new uint[OBJECT_MAX_SIZE];
				objectInfo.aObjectSubIDs = new uint[OBJECT_MAX_SIZE];	
				ICDelegate cDelegate = DelegateProxy.Delegate;
				for ( int i = 0; i < ModelObjects.Count && success; i++)
				{

					GarlaDor.Model.ModelObject mod = ModelObjects[i] as GarlaDor.Model.ModelObject;
					if (mod != null)
					{
						objectInfo.aObjectIDs[batchCount] = (uint)mod.Identifier.ID;
						objectInfo.aObjectSubIDs[batchCount] = (uint)mod.Identifier.ID2;
						objectInfo.nObjects++;
						batchCount++;
						if (batchCount == OBJECT_MAX_SIZE && ModelObjects.Count > OBJECT_MAX_SIZE)
						{
							if (cDelegate.ExportSetTemporaryColors(ref objectInfo) <= 0)
							{
								success = false;
							}
							batchCount = 0;
							objectInfo.nObjects = 0;
						}
					}
				}
				if (success && ModelObjects.Count > 0 && batchCount <= OBJECT_MAX_SIZE && cDelegate.ExportSetTemporaryColors(ref objectInfo) <= 0)
				{
					success = false;
				}
			}
			return success;
		}

		/// <summary>
		/// Colours every ModelObject in the list with one delegate call that takes an identifier
		/// list, with nObjects left at 0.
		/// </summary>
		public static bool SetColor_FAST(ArrayList ModelObjects, GarlaDor.Model.UI.Color Color)
		{
			bool success = false;
			if (ModelObjects != null)
			{
				success = true;

				dotSetTemporaryColors_t objectInfo = new dotSetTemporaryColors_t();
				Color.ToStruct(ref objectInfo.Color);
				objectInfo.nObjects = 0;
				objectInfo.AllObjects = 0;
				objectInfo.aObjectIDs = new uint[OBJECT_MAX_SIZE];
				objectInfo.aObjectSubIDs = new uint[OBJECT_MAX_SIZE];

				List<Identifier> ids = new List<Identifier>();
				for (int i = 0; i < ModelObjects.Count; i++)
				{
					GarlaDor.Model.ModelObject mOb = ModelObjects[i] as GarlaDor.Model.ModelObject;

					if (mOb != null)
					{
						ids.Add(mOb.Identifier);
					}
				}

				if (DelegateProxy.Delegate.ExportSetTemporaryColors_FAST(ref ids, ref objectInfo) <= 0)
				{
					success = false;
				}
			}
			return success;
		}

		public static bool SetColor_FAST(List<Identifier> Identifiers, GarlaDor.Model.UI.Color Color)
		{
			bool success = false;
			if (Identifiers != null)
			{
				success = true;

				dotSetTemporaryColors_t objectInfo = new dotSetTemporaryColors_t();
				Color.ToStruct(ref objectInfo.Color);
				objectInfo.nObjects = 0;
				objectInfo.AllObjects = 0;
				objectInfo.aObjectIDs = new uint[OBJECT_MAX_SIZE];
				objectInfo.aObjectSubIDs = new uint[OBJECT_MAX_SIZE];

				if (DelegateProxy.Delegate.ExportSetTemporaryColors_FAST(ref Identifiers, ref objectInfo) <= 0)
				{
					success = false;
				}
			}
			return success;
		}

		/// <summary>
		/// Returns false at once if either argument is null, without calling the delegate.
		/// </summary>
		public static bool GetTemporaryColor(GarlaDor.Model.ModelObject MO, ref GarlaDor.Model.UI.Color Color)
		{
			if (MO == null || Color == null)
			{
				return false;
			}
			GarlaDor.Internal.dotIdentifier_t dotIdentifier= new GarlaDor.Internal.dotIdentifier_t();
			dotColor_t dotColor=new dotColor_t();

			dotIdentifier.ToStruct(MO.Identifier);

			bool success = DelegateProxy.Delegate.ExportGetTemporaryColor(ref dotIdentifier, ref dotColor) > 0;

			// Color is overwritten from dotColor even when the delegate call failed, so callers
			// should check the return value before using it.
			Color.FromStruct(ref dotColor);

			return success;
		}

		/// <summary>
		/// This is an iterator, so no delegate call happens until enumeration starts, and each page
		/// is fetched as enumeration reaches it. TransactionId and totalNumber start at 0 and are
		/// passed by ref to each call.
		/// </summary>
		public static IEnumerable<KeyValuePair<Identifier,Model.UI.Color>> GetAllTemporaryColored()
		{
			dotGetTemporaryColors_t GetTemporaryColors = new dotGetTemporaryColors_t();
			GetTemporaryColors.TransactionId = 0;
			GetTemporaryColors.totalNumber = 0;
			GetTemporaryColors.nObjects = 0;
			GetTemporaryColors.aObjectIDs = new int[GET_TEMPORARY_COLOR_MAX_SIZE];
			GetTemporaryColors.aObjectSubIDs = new int[GET_TEMPORARY_COLOR_MAX_SIZE];
			GetTemporaryColors.Color = new dotColor_t[GET_TEMPORARY_COLOR_MAX_SIZE];

			int objectsFetched = 0;

			do
			{
				// Reset before each call so a page the delegate leaves empty yields no stale
				// entries.
				GetTemporaryColors.nObjects = 0;

				// A return of 0 ends enumeration at once, including on the first call.
				if (DelegateProxy.Delegate.ExportGetTemporaryColors(ref GetTemporaryColors) == 0)
					break;

				objectsFetched+=GetTemporaryColors.nObjects;

				for (int i = 0; i < GetTemporaryColors.nObjects; i++)
				{
					Identifier id = new Identifier(GetTemporaryColors.aObjectIDs[i]) { ID2 = (int)GetTemporaryColors.aObjectSubIDs[i] };

					Model.UI.Color color=new Model.UI.Color();
					color.FromStruct(ref GetTemporaryColors.Color[i]);

					// Each yielded entry gets a new Identifier and Color, so callers can keep them
					// after the next page overwrites the buffers.
					yield  return new KeyValuePair<Identifier, Model.UI.Color>(id, color);
				}

			} while (GetTemporaryColors.totalNumber > objectsFetched);
		}

		/// <summary>
		/// MO must not be null. Only this object's temporary state is cleared.
		/// </summary>
		public static bool ClearState(GarlaDor.Model.ModelObject MO)
		{
			GarlaDor.Internal.dotIdentifier_t dotIdentifier= new GarlaDor.Internal.dotIdentifier_t();
			dotIdentifier.ToStruct(MO.Identifier);
			return DelegateProxy.Delegate.ExportClearTemporaryState(ref dotIdentifier) > 0;
		}

		/// <summary>
		/// MO must not be null. Only this object's temporary colour is cleared.
		/// </summary>
		public static bool ClearColor(GarlaDor.Model.ModelObject MO)
		{
			GarlaDor.Internal.dotIdentifier_t dotIdentifier = new GarlaDor.Internal.dotIdentifier_t();
			dotIdentifier.ToStruct(MO.Identifier);
			return DelegateProxy.Delegate.ExportClearTemporaryColor(ref dotIdentifier) > 0;
		}

		public static bool ClearAllStates()
		{
			return DelegateProxy.Delegate.ExportClearAllTemporaryStates() > 0;
		}

		/// <summary>
		/// Set visibility of objects. If modelObjects is null change visibility of all objects.
		/// </summary>
		/// <param name="Visibility">true=>visible, false=>invisible, null=>default visibility</param>
		/// <param name="modelObjects">model objects to change visibility. If null change visibility of all objects</param>
		public static bool SetVisibiliy(List<GarlaDor.Model.ModelObject> modelObjects, bool? Visibility )
		{

			dotSetTemporaryStates_t setTemp = new dotSetTemporaryStates_t();

			setTemp.aObjectIDs = new uint[OBJECT_MAX_SIZE];
			setTemp.aObjectSubIDs = new uint[OBJECT_MAX_SIZE];


			if (modelObjects == null)
			{
				setTemp.nObjects = 0;
				setTemp.AllObjects = 1;
				// A null list sends one call with AllObjects = 1, so the change applies to all
				// objects.
				return ck(Visibility, ref setTemp);
			}
			
			bool result = false;
			
			setTemp.AllObjects = 0;
			// The batches are taken from a copy, so the caller's list keeps its objects.
			modelObjects = new List<GarlaDor.Model.ModelObject>(modelObjects);

			// This is a do-while, so an empty list still makes one call with nObjects 0. With
			// 12000 objects, the calls carry 5000, 5000 and 2000.
			do
			{
				setTemp.nObjects = Math.Min(modelObjects.Count, OBJECT_MAX_SIZE);

				for (int i = 0; i < setTemp.nObjects; i++)
				{
					setTemp.aObjectIDs[i] = (uint)modelObjects[i].Identifier.ID;
					setTemp.aObjectSubIDs[i] = (uint)modelObjects[i].Identifier.ID2;
				}

				// The bitwise OR makes the result true if any batch succeeds, and every batch is
				// sent even after a failure.
				result |= ck(Visibility, ref setTemp);

				// Dropping the processed prefix from the copy makes the next pass start at index 0
				// with the next batch.
				modelObjects.RemoveRange(0, setTemp.nObjects);

			} while (modelObjects.Count > 0);

			return result;
		}


		public static void UnhideParts()
		{
			DelegateProxy.Delegate.ExportUnhideParts();
		}

		/// <summary>
		/// A null Visibility resets visibility through a separate delegate call, and the
		/// Transparency field is left as it is. false maps to HIDDEN and true to VISIBLE, and that
		/// value is written into the caller's struct through ref.
		/// </summary>
		internal static bool ck(bool? Visibility, ref dotSetTemporaryStates_t SetTemporaryState)
		{
			if (!Visibility.HasValue)
			{
				return DelegateProxy.Delegate.ExportResetTemporaryVisibility(ref SetTemporaryState) > 0;
			}

			SetTemporaryState.Transparency = (Visibility == false) ?
				dotTemporaryTransparenciesEnum.DOT_TEMPORARY_TRANSPARENCY_HIDDEN :
				dotTemporaryTransparenciesEnum.DOT_TEMPORARY_TRANSPARENCY_VISIBLE;

			return DelegateProxy.Delegate.ExportSetTemporaryVisibility(ref SetTemporaryState) > 0;
		}
	}
}
