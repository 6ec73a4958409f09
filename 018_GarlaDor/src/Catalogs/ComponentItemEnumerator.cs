/*
 * Loads the catalog's component list from the delegate into seven static, parallel ArrayLists,
 * where index i in every list describes the same component. The list is served both as an
 * IEnumerator of ComponentItem and through static lookups by name or number. Because the lists are
 * static, all enumerators and lookups share one copy: each new enumerator clears and reloads it,
 * while the static helpers load it only when Numbers is empty.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

using GarlaDor.CatalogInternal;

namespace GarlaDor.Catalogs
{
	/// <summary>
	/// Implements an IEnumerator interface for enumerating component items
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("7F3652A9-CAA2-4248-8C2C-19CA4101C63C")]
	[Serializable]
	public sealed class ComponentItemEnumerator : IEnumerator
	{
		internal const int COMPONENT_ENUM_SIZE = 100;

		/// <summary>
		/// These lists are shared by every instance, so an enumerator created later reloads them
		/// under one that is already iterating, and Names.Count and the indexes can change.
		/// </summary>
		private static ArrayList UINames = new ArrayList(COMPONENT_ENUM_SIZE);
		private static ArrayList Names = new ArrayList(COMPONENT_ENUM_SIZE);
		private static ArrayList Types = new ArrayList(COMPONENT_ENUM_SIZE);
		private static ArrayList Numbers = new ArrayList(COMPONENT_ENUM_SIZE);
		private static ArrayList VersionNumbers = new ArrayList(COMPONENT_ENUM_SIZE);
		private static ArrayList Descriptions = new ArrayList(COMPONENT_ENUM_SIZE);
		private static ArrayList AttributeFileExtensions = new ArrayList(COMPONENT_ENUM_SIZE);

		private ComponentItem CurrentSelected = null;
		private int CurrentItemIndex = -1;

		internal ComponentItemEnumerator()
		{
			LoadComponentsFromDB();
		}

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
		public ComponentItem Current
		{
			get
			{
				// Returns null before the first MoveNext and after the end; the built item is
				// cached until MoveNext or Reset clears CurrentSelected.
				if (CurrentItemIndex >= 0 && CurrentItemIndex < Names.Count && CurrentSelected == null)
				{
					CurrentSelected = SelectComponentItem(CurrentItemIndex);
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
		/// Return a count of number of component items in the enumerator
		/// </summary>
		/// <returns>Number of component items in the enumerator </returns>
		public int GetSize()
		{
			return Names.Count;
		}

		internal static ComponentItem SelectComponentItem(string Name, int Number, int Type)
		{
			//--Has this list not been populated before?
			if (Numbers.Count < 1)
			{
				// Loads only when the list is empty, so an empty catalog is reloaded on every
				// lookup.
				LoadComponentsFromDB();
			}

			int foundIndex;

			// Zero or a negative number, such as -1, makes the search go by name instead of by
			// number.
			if (Number > 0)
			{
				foundIndex = GetComponentIndex(Number, Type, Numbers, Types);
			}
			else
			{
				foundIndex = GetComponentIndex(Name, Type, Names, Types);
			}

			if (foundIndex < 0)
			{
				return null;
			}

			return SelectComponentItem(foundIndex);
		}

		/// <summary>
		/// Returns the first index whose key equals Key and, when Type is positive, whose type also
		/// equals Type; a Type of zero or less takes the first key match. Each pass resumes IndexOf
		/// just after a rejected match: with Numbers [5, 5], Types [24, 25], Key 5 and Type 25,
		/// index 0 is skipped and 1 is returned. Returns -1 when no match remains.
		/// </summary>
		internal static int GetComponentIndex<T>(T Key, int Type, ArrayList KeyList, IList TypesList)
		{
			int foundIndex;
			for (foundIndex = 0; foundIndex < KeyList.Count; foundIndex++)
			{
				foundIndex = KeyList.IndexOf(Key, foundIndex);
				if (foundIndex < 0 || Type <= 0 || (foundIndex < TypesList.Count && (int)TypesList[foundIndex] == Type))
				{
					return foundIndex;
				}
			}
			return -1;
		}

		private static ComponentItem SelectComponentItem(int CurrentItemIndex)
		{
			return new ComponentItem
			{
				UIName = UINames[CurrentItemIndex] as string,
				Name = Names[CurrentItemIndex] as string,
				Type = (ComponentItem.ComponentTypeEnum)Types[CurrentItemIndex],
				Number = (int)Numbers[CurrentItemIndex]
			};
		}

		/// <summary>
		/// Pages through the delegate: each ExportEnumerateComponents call fills nComponentItems
		/// entries starting at IndexToStart, which is advanced once per copied item. The loop ends
		/// when a call returns zero or less, or when MoreComponentItemsLeft is zero or less.
		/// </summary>
		private static void LoadComponentsFromDB()
		{
			//--Empty the list
			UINames.Clear();
			Names.Clear();
			Types.Clear();
			Numbers.Clear();
			VersionNumbers.Clear();
			Descriptions.Clear();
			AttributeFileExtensions.Clear();

			//--Get the proxy to the connection server
			ICDelegate iCdelegate = DelegateProxy.Delegate;

			//--Enumerate
			dotcatComponentItemEnumerator_t ComponentEnum = default(dotcatComponentItemEnumerator_t);
			ComponentEnum.IndexToStart = 0;
			ComponentEnum.ClientId = CatalogHandler.GetClientId();

			while (iCdelegate.ExportEnumerateComponents(ref ComponentEnum) > 0)
			{
				for (int i = 0; i < ComponentEnum.nComponentItems; i++)
				{
					UINames.Add(ComponentEnum.aComponentItemUINames[i].aName);

					Names.Add(ComponentEnum.aComponentItemNames[i].aName);

					Types.Add(ComponentEnum.aComponentItemTypes[i]);
					Numbers.Add(ComponentEnum.aComponentItemNumbers[i]);
					VersionNumbers.Add(ComponentEnum.aComponentItemVersionNumbers[i]);

					Descriptions.Add(ComponentEnum.aComponentItemDescriptions[i].aDescription);
					AttributeFileExtensions.Add(ComponentEnum.aAttributeFileExtensions[i].aName);

					ComponentEnum.IndexToStart += 1;

					// Blanks the copied string slots in the struct that goes back by ref on the
					// next call, so this batch's names are not sent with that request.
					ComponentEnum.aComponentItemUINames[i].aName = string.Empty;
					ComponentEnum.aComponentItemNames[i].aName = string.Empty;
					ComponentEnum.aComponentItemDescriptions[i].aDescription = string.Empty;
					ComponentEnum.aAttributeFileExtensions[i].aName = string.Empty;
				}

				if (ComponentEnum.MoreComponentItemsLeft <= 0)
				{
					break;
				}
			}
		}

		internal static int GetVersion(string name)
		{
			//--Has this list not been populated before?
			if (Numbers.Count < 1)
			{
				LoadComponentsFromDB();
			}

			// Looks up by name only, ignoring type; int.MinValue for an absent name is what
			// ComponentItem.GetVersion treats as failure.
			int Idx = Names.IndexOf(name);

			if (Idx < 0)
			{
				return int.MinValue;
			}

			return (int)VersionNumbers[Idx];
		}

		internal static string GetDescription(string name)
		{
			//--Has this list not been populated before?
			if (Numbers.Count < 1)
			{
				LoadComponentsFromDB();
			}

			int Idx = Names.IndexOf(name);

			if (Idx < 0)
			{
				return string.Empty;
			}

			return (string)Descriptions[Idx];
		}

		internal static string GetAttributeFileExtension(string name, int number, int type)
		{
			//--Has this list not been populated before?
			if (Numbers.Count < 1)
			{
				LoadComponentsFromDB();
			}

			int Idx;
			// Uses the same matching as GetComponentIndex, written inline: each IndexOf restarts
			// after a match of the wrong type, and a type of zero or less keeps the first match.
			if (number > 0)
			{
				Idx = Numbers.IndexOf(number);
				if (type > 0)
				{
					while (Idx >= 0 && (int)Types[Idx] != type)
					{
						Idx = Numbers.IndexOf(number, Idx + 1);
					}
				}
			}
			else
			{
				Idx = Names.IndexOf(name);
				if (type > 0)
				{
					while (Idx >= 0 && (int)Types[Idx] != type)
					{
						Idx = Names.IndexOf(name, Idx + 1);
					}
				}
			}

			if (Idx < 0)
			{
				return string.Empty;
			}

			return (string)AttributeFileExtensions[Idx];
		}
	}
}
