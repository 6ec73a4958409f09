using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using GarlaDor.CatalogInternal;

namespace GarlaDor.Catalogs
{
	/// <summary>
	/// Implements an IEnumerator interface for enumerating bolt items
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("C5D175FC-12FF-4D39-8078-C864208DC9C2")]
	[Serializable]
	public sealed class BoltItemEnumerator : IEnumerator
	{
		/// <summary>
		/// The whole bolt list is loaded eagerly in the constructor, so creating the enumerator
		/// costs a full remote enumeration.
		/// </summary>
		internal BoltItemEnumerator()
		{
			dotcatBoltItemEnumerator_t BoltItemInput = new dotcatBoltItemEnumerator_t();
			GetBoltsFromDB(ref BoltItemInput);
		}

		internal static readonly int BOLT_ENUM_SIZE = 500;

		private BoltItem CurrentSelected = null;
		private ArrayList Names = new ArrayList(BOLT_ENUM_SIZE);
		private ArrayList Types = new ArrayList(BOLT_ENUM_SIZE);
		private ArrayList Sizes = new ArrayList(BOLT_ENUM_SIZE);
		private int CurrentItemIndex = -1;

		object IEnumerator.Current
		{
			get
			{
				return Current;
			}
		}

		/// <summary>
		/// Currently selected item
		/// </summary>
		public BoltItem Current
		{
			get
			{
				// Current builds the item lazily once per position and caches it; MoveNext and
				// Reset clear the cache.
				if (CurrentItemIndex >= 0 && CurrentItemIndex < Names.Count && CurrentSelected == null)
				{
					CurrentSelected = SelectBoltItem(CurrentItemIndex);
				}

				return CurrentSelected;
			}
		}

		/// <summary>
		/// Call moveNext() before using this method, in order to advance the Current pointer to 1st item in the Enumerator
		/// </summary>
		/// <returns></returns>
		public bool MoveNext()
		{
			bool retVal = true;

			// The index starts at -1, so the first MoveNext lands on item 0; Current before that
			// returns null.
			CurrentItemIndex += 1;

			CurrentSelected = null;

			//--Is this the last item
			if (CurrentItemIndex >= Names.Count)
			{
				retVal = false;
			}

			return retVal;
		}

		/// <summary>
		/// Resets the enumerator
		/// </summary>
		public void Reset()
		{
			CurrentSelected = null;
			CurrentItemIndex = -1;
		}

		/// <summary>
		/// Return a count of number of bolt items in the enumerator
		/// </summary>
		/// <returns>Number of bolt items in the enumerator </returns>
		public int GetSize()
		{
			return Names.Count;
		}

		private BoltItem SelectBoltItem(int CurrentItemIndex)
		{
			return new BoltItem
			{
				Standard = Names[CurrentItemIndex] as string,
				Type = (BoltItem.BoltItemTypeEnum)Types[CurrentItemIndex],
				Size = (double)Sizes[CurrentItemIndex]
			};
		}

		private bool GetBoltsFromDB(ref dotcatBoltItemEnumerator_t BoltEnumerator)
		{
			bool retVal = false;
			// Paging starts at zero and IndexToStart advances once per received item, so each call
			// asks for the next batch.
			BoltEnumerator.IndexToStart = 0;
			BoltEnumerator.ClientId = CatalogHandler.GetClientId();

			ICDelegate iCdelegate = DelegateProxy.Delegate;

			// Loops until the application reports no items left; a non-positive call result ends
			// it early, and the lists keep what was read so far.
			while (iCdelegate.ExportEnumerateBolts(ref BoltEnumerator) > 0)
			{
				for (int iLoop = 0; iLoop < BoltEnumerator.nBoltItems; iLoop++)
				{
					BoltEnumerator.IndexToStart += 1;

                    Names.Add(BoltEnumerator.aBoltItemNames[iLoop].aName);
                    Types.Add((BoltItem.BoltItemTypeEnum)BoltEnumerator.aBoltItemTypes[iLoop]);
					Sizes.Add(BoltEnumerator.aBoltItemSizes[iLoop]);
				}

				if (BoltEnumerator.MoreBoltItemsLeft <= 0)
				{
					retVal = true;
					break;
				}
			}

			return retVal;
		}

		internal static List<double> GetBoltLengths(string grade, double size)
		{
			List<double> BoltLengths = new List<double>();

			ICDelegate iCdelegate = DelegateProxy.Delegate;
			// Repeats the call while it succeeds and the list is still empty; if it keeps
			// succeeding with no lengths, this never ends.
			while (iCdelegate.ExportEnumerateBoltLengths(grade, size, ref BoltLengths) > 0)
			{
				if (BoltLengths.Count > 0)
				{
					break;
				}
			}

			return BoltLengths;
		}
	}
}
