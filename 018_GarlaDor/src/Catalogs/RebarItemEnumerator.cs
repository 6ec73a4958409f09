using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Linq;
using GarlaDor.CatalogInternal;

namespace GarlaDor.Catalogs
{
	/// <summary>
	/// Enumerator for rebar catalog
	/// </summary>
	/// <remarks>
	/// This enumerator can be used to iterate trough all entries in rebar catalog.
	/// </remarks>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("171A8C37-88BE-4a3a-AB8A-9FAC92A4854E")]
	[Serializable]
	public sealed class RebarItemEnumerator : IEnumerator
	{
		#region ClassVariables

		/// <summary>
		/// Static, so every enumerator and every static lookup share one catalog list; loading
		/// again through the constructor clears it and discards in-memory inserts, deletes and
		/// modifies.
		/// </summary>
		readonly static private List<RebarItem> RebarItems = new List<RebarItem>();
		readonly static private List<RebarHeaderItem> HeaderItems = new List<RebarHeaderItem>();
		/// <summary>
		///  is current selected rebar
		/// </summary>
		private RebarItem CurrentSelected;

		/// <summary>
		/// is current index used when getting rebar from RebarItemList
		/// </summary>
		private int CurrentItemIndex = -1;

		/// <summary>
		/// Diameters must agree within 0.01; bend radii, being larger values, get a wider tolerance
		/// of 2.0.
		/// </summary>
		private const double DIAMETER_EPSILON = 0.01;
		private const double DISTANCE_EPSILON = 2.0;

		#endregion

		#region Constructors
		/// <summary>
		/// Each new enumerator reloads the file, so the shared list reflects the file rather than
		/// earlier in-memory changes.
		/// </summary>
		internal RebarItemEnumerator()
		{
			LoadRebarsFromFile();
		}
		#endregion

		#region Properties
		object IEnumerator.Current
		{
			get{ return Current;}
		}
		/// <summary>
		/// Returns current rebar in the enumerator
		/// </summary>
		/// <returns>Returns the current <c>RebarItem</c> or null if no <c>RebarItem</c> exists.</returns>
		public RebarItem Current
		{
			get
			{
				// Outside the valid range (before MoveNext or past the end) this returns null,
				// since CurrentSelected was cleared.
				if (CurrentItemIndex >= 0 && CurrentItemIndex < RebarItems.Count)
				{
					if (CurrentSelected == null)
					{
						CurrentSelected = SelectRebarItem(CurrentItemIndex);
					}
				}

				return CurrentSelected;
			}
		}
		#endregion

		#region PublicMethods
		/// <summary>
		/// Moves enumerator object to next rebar in the catalog
		/// </summary>
		/// <returns>True if the move succeeds. If there are no more rebars False is returned.</returns>
		public bool MoveNext()
		{
			bool MoreItems = true;
			CurrentItemIndex++;
			// Clearing the cache makes Current fetch the item at the new index on next access.
			CurrentSelected = null;
			if (CurrentItemIndex >= RebarItems.Count)
			{
				MoreItems = false;
			}
			return MoreItems;
		}

		/// <summary>
		/// Resets the enumeration object to the starting point
		/// </summary>
		public void Reset()
		{
			CurrentSelected = null;
			CurrentItemIndex = -1;
		}


		/// <summary>
		/// Get all rebars in the catalog file
		/// </summary>
		/// <returns>Return number of rebars in the catalog.</returns>
		public int GetSize()
		{
			return RebarItems.Count;
		}
		#endregion

		#region Privatemethods

		/// <summary>
		/// Get rebar that matches the CurrentItemIndex
		/// </summary>
		/// <returns>rebarItem</returns>
		RebarItem SelectRebarItem(int CurrentItemIndex)
		{
			return RebarItems[CurrentItemIndex];
		}
		#endregion

		#region StaticHelperMethods
		/// <summary>
		/// Loads all the rebars from rebarcatalog file
		/// </summary>
		private static void LoadRebarsFromFile()
		{
			// Both lists are emptied first, so a missing file leaves an empty catalog rather than
			// stale entries.
			RebarItems.Clear();
			HeaderItems.Clear();
			string Filename = Parser.GetCatalogPath("rebar_database.inp");
			if (!File.Exists(Filename))
			{
				return;
			}
			RebarItemEnumerator_t rebarItemEnumeratorStructure = new RebarItemEnumerator_t();
			rebarItemEnumeratorStructure.IndexToStart = 0;
			Parser parser = new Parser();
			parser.Parse(Filename, ref rebarItemEnumeratorStructure);

			// A row that fails to convert is traced and skipped, so the loaded count can be lower
			// than the parsed count.
			for (int i = 0; i < rebarItemEnumeratorStructure.RebarItems; i++)
			{
				try
				{
					RebarItem rebarItem = new RebarItem();
					rebarItem.Size = rebarItemEnumeratorStructure.Size[i].ToString();
					rebarItem.Grade = rebarItemEnumeratorStructure.Grade[i].ToString();
					rebarItem.Usage = rebarItemEnumeratorStructure.Usage[i].ToString();
					// Invariant culture keeps a "." decimal separator regardless of the user's
					// locale.
					rebarItem.BendRadius = Convert.ToDouble(rebarItemEnumeratorStructure.BendRadius[i], System.Globalization.CultureInfo.InvariantCulture);
					rebarItem.Code = rebarItemEnumeratorStructure.Code[i].ToString();
					rebarItem.NominalDiameter = Convert.ToDouble(rebarItemEnumeratorStructure.NominalDiameter[i], System.Globalization.CultureInfo.InvariantCulture);
					rebarItem.ActualDiameter = Convert.ToDouble(rebarItemEnumeratorStructure.ActualDiameter[i], System.Globalization.CultureInfo.InvariantCulture);
					rebarItem.WeightPerLenght = Convert.ToDouble(rebarItemEnumeratorStructure.WeightPerLenght[i], System.Globalization.CultureInfo.InvariantCulture);
					rebarItem.CrossSectionArea = Convert.ToDouble(rebarItemEnumeratorStructure.CrossSectionArea[i], System.Globalization.CultureInfo.InvariantCulture);
					rebarItem.HookRadius90Degrees = Convert.ToDouble(rebarItemEnumeratorStructure.HookRadius90Degrees[i], System.Globalization.CultureInfo.InvariantCulture);
					rebarItem.HookLength90Degrees = Convert.ToDouble(rebarItemEnumeratorStructure.HookLength90Degrees[i], System.Globalization.CultureInfo.InvariantCulture);
					rebarItem.HookRadius135Degrees = Convert.ToDouble(rebarItemEnumeratorStructure.HookRadius135Degrees[i], System.Globalization.CultureInfo.InvariantCulture);
					rebarItem.HookLength135Degrees = Convert.ToDouble(rebarItemEnumeratorStructure.HookLength135Degrees[i], System.Globalization.CultureInfo.InvariantCulture);
					rebarItem.HookRadius180Degrees = Convert.ToDouble(rebarItemEnumeratorStructure.HookRadius180Degrees[i], System.Globalization.CultureInfo.InvariantCulture);
					rebarItem.HookLength180Degrees = Convert.ToDouble(rebarItemEnumeratorStructure.HookLength180Degrees[i], System.Globalization.CultureInfo.InvariantCulture);
					rebarItem.LapLength = Convert.ToDouble(rebarItemEnumeratorStructure.LapLength[i], System.Globalization.CultureInfo.InvariantCulture);
					rebarItem.CrankStraightLength = Convert.ToDouble(rebarItemEnumeratorStructure.CrankStraightLength[i], System.Globalization.CultureInfo.InvariantCulture);
					rebarItem.CrankedLengthType = rebarItemEnumeratorStructure.CrankedLengthType[i].ToString();
					rebarItem.CrankedLength = Convert.ToDouble(rebarItemEnumeratorStructure.CrankedLength[i], System.Globalization.CultureInfo.InvariantCulture);
					rebarItem.CrankExtraOffset = Convert.ToDouble(rebarItemEnumeratorStructure.CrankExtraOffset[i], System.Globalization.CultureInfo.InvariantCulture);
					rebarItem.ExtraPointShortening = Convert.ToDouble(rebarItemEnumeratorStructure.ExtraPointShortening[i], System.Globalization.CultureInfo.InvariantCulture);
					rebarItem.CurveTolerance = Convert.ToDouble(rebarItemEnumeratorStructure.CurveTolerance[i], System.Globalization.CultureInfo.InvariantCulture);
					rebarItem.MaxRadiusRequiringBending = Convert.ToDouble(rebarItemEnumeratorStructure.MaxRadiusRequiringBending[i], System.Globalization.CultureInfo.InvariantCulture);
					RebarItems.Add(rebarItem);
					// Counts only successfully converted rows.
					rebarItemEnumeratorStructure.IndexToStart++;
				}
				catch (Exception e)
				{
					Trace.WriteLine(e.ToString());
				}
			}
			HeaderItems.AddRange(rebarItemEnumeratorStructure.HeaderItems);
		}

		#region SelectOperations-[Grade, Size, BendRadius]
		/// <summary>
		/// Selects Rebar matching the Grade, Size and BendRadius
		/// </summary>
		/// <param name="Grade">Rebar's grade</param>
		/// <param name="Size">Rebar's size</param>
		/// <param name="BendRadius">Bend radius used</param>
		/// <returns>Returns <c>RebarItem</c> if succeeds, else <c>null</c>.</returns>
		public static RebarItem SelectRebarItem(string Grade, string Size, double BendRadius)
		{
			// An empty list triggers a load, so an empty or missing catalog is reloaded on every
			// call.
			if (RebarItems.Count < 1)
			{
				LoadRebarsFromFile();
			}

			return RebarItems.Find(
				delegate(RebarItem Item)
				{
					return (Item.Grade == Grade && Item.Size == Size && System.Math.Abs(Item.BendRadius - BendRadius) < DISTANCE_EPSILON);
				});
		}

		/// <summary>
		/// Selects rebar data according to given values
		/// </summary>
		/// <param name="Grade">Rebar's grade</param>
		/// <param name="Size">Rebar's size</param>
		/// <param name="Usage">Rebar's usage</param>
		/// <param name="Code">Rebar's code</param>
		/// <returns>Returns <c>RebarItem</c> if succeeds, else <c>null</c>.</returns>
		public static RebarItem SelectRebarItem(string Grade, string Size, string Usage, string Code)
		{
			if (RebarItems.Count < 1)
			{
				LoadRebarsFromFile();
			}

			// Grade, usage and code ignore case while size must match exactly.
			return RebarItems.Find(Item => (string.Equals(Item.Grade, Grade, StringComparison.OrdinalIgnoreCase)
					&& Item.Size == Size && string.Equals(Item.Usage, Usage, StringComparison.OrdinalIgnoreCase)
					&& string.Equals(Item.Code, Code, StringComparison.OrdinalIgnoreCase)));
		}

		/// <summary>
		/// Selects rebar data according to given values
		/// </summary>
		/// <param name="Grade">Rebar's grade</param>
		/// <param name="Size">Rebar's size</param>
		/// <param name="Usage">Rebar's usage</param>
		/// <returns>Returns <c>RebarItem</c> if succeeds, else <c>null</c>.</returns>
		public static RebarItem SelectRebarItem(string Grade, string Size, string Usage)
		{
			if (RebarItems.Count < 1)
			{
				LoadRebarsFromFile();
			}

			return RebarItems.Find(Item => (string.Equals(Item.Grade, Grade, StringComparison.OrdinalIgnoreCase)
					&& Item.Size == Size && string.Equals(Item.Usage, Usage, StringComparison.OrdinalIgnoreCase)));
		}

		/// <summary>
		/// Selects rebar data according to given values
		/// </summary>
		/// <param name="Grade">Rebar's grade</param>
		/// <param name="Size">Rebar's size</param>
		/// <returns>Returns <c>RebarItem</c> if succeeds, else <c>null</c>.</returns>
		public static RebarItem SelectRebarItem(string Grade, string Size)
		{
			if (RebarItems.Count < 1)
			{
				LoadRebarsFromFile();
			}

			return RebarItems.Find(
				delegate(RebarItem Item)
				{
					return (Item.Grade == Grade && Item.Size == Size);
				});
		}

		#endregion

		#region SelectOperations-[Grade, Diameter, BendRadius, UseNominalDiameter]
		/// <summary>
		/// Selects rebar data according to given values
		/// </summary>
		/// <param name="Grade">Rebar's grade</param>
		/// <param name="Diameter">Reinforcing bar diameter can be the nominal diameter or the actual diameter</param>
		/// <param name="BendRadius">Bend radius used</param>
		/// <param name="UseNominalDiameter">If false, actual diameter will be used</param>
		/// <returns>Returns <c>RebarItem</c> if succeeds, else <c>null</c>.</returns>
		public static RebarItem SelectRebarItem(string Grade, double Diameter, double BendRadius, bool UseNominalDiameter)
		{
			if (RebarItems.Count < 1)
			{
				LoadRebarsFromFile();
			}
			RebarItem rebarItem = null;
			if (UseNominalDiameter)
			{
				rebarItem = RebarItems.Find(
					delegate(RebarItem Item)
					{
						return (Item.Grade == Grade && Math.Abs(Item.NominalDiameter - Diameter) < DIAMETER_EPSILON
							&& Math.Abs(Item.BendRadius - BendRadius) < DISTANCE_EPSILON);
					});
			}
			else
			{
				rebarItem = RebarItems.Find(
					delegate(RebarItem Item)
					{
						return (Item.Grade == Grade && Math.Abs(Item.ActualDiameter - Diameter) < DIAMETER_EPSILON
							&& Math.Abs(Item.BendRadius - BendRadius) < DISTANCE_EPSILON);
					});
			}
			return rebarItem;
		}

		/// <summary>
		/// Selects rebar data according to given values
		/// </summary>
		/// <param name="Grade">Rebar's grade</param>
		/// <param name="Diameter">Reinforcing bar diameter can be the nominal diameter or the actual diameter</param>
		/// <param name="Usage">Rebar's usage</param>
		/// <param name="UseNominalDiameter">If false, actual diameter will be used</param>
		/// <returns>Returns <c>RebarItem</c> if succeeds, else <c>null</c>.</returns>
		public static RebarItem SelectRebarItem(string Grade, double Diameter, string Usage, bool UseNominalDiameter)
		{
			if (RebarItems.Count < 1)
			{
				LoadRebarsFromFile();
			}
			RebarItem rebarItem = null;
			if (UseNominalDiameter)
			{
				rebarItem = RebarItems.Find(
					delegate(RebarItem Item)
					{
						return (Item.Grade == Grade && Math.Abs(Item.NominalDiameter - Diameter) < DIAMETER_EPSILON
							&& Item.Usage.Equals(Usage));
					});
			}
			else
			{
				rebarItem = RebarItems.Find(
					delegate(RebarItem Item)
					{
						return (Item.Grade == Grade && Math.Abs(Item.ActualDiameter - Diameter) < DIAMETER_EPSILON
							&& Item.Usage.Equals(Usage));
					});
			}
			return rebarItem;
		}

		/// <summary>
		/// Selects rebar data according to given values
		/// </summary>
		/// <param name="Grade">Rebar's grade</param>
		/// <param name="Diameter">Reinforcing bar diameter can be the nominal diameter or the actual diameter</param>
		/// <param name="UseNominalDiameter">If false, actual diameter will be used</param>
		/// <returns>Returns <c>RebarItem</c> if succeeds, else <c>null</c>.</returns>
		public static RebarItem SelectRebarItem(string Grade, double Diameter, bool UseNominalDiameter)
		{
			if (RebarItems.Count < 1)
			{
				LoadRebarsFromFile();
			}
			RebarItem rebarItem = null;
			if (UseNominalDiameter)
			{
				rebarItem = RebarItems.Find(
					delegate(RebarItem Item)
					{
						return (Item.Grade == Grade && Math.Abs(Item.NominalDiameter - Diameter) < DIAMETER_EPSILON);
					});
			}
			else
			{
				rebarItem = RebarItems.Find(
					delegate(RebarItem Item)
					{
						return (Item.Grade == Grade && Math.Abs(Item.ActualDiameter - Diameter) < DIAMETER_EPSILON);
					});
			}
			return rebarItem;
		}
		#endregion

		#region Delete/Modify/Insert Operations
		/// <summary>
		/// Deletes Rebar with current rebar details (Size, Grade, Usage etc) from catalog.
		/// </summary>
		/// <remarks>Use <c>SelectRebarItem(String Grade, String Size, String Usage)</c> to select the rebar first, then call this method to delete Rebar from catalog.</remarks>
		/// <returns>Returns <c>true</c> if succeeds in deleting rebar
		/// else it returns <c>false</c>.</returns>
		public static bool DeleteRebarItem(RebarItem rebarItem)
		{
			if (RebarItems.Count < 1)
			{
				LoadRebarsFromFile();
			}
            // A new comparer is made per element; every entry equal to the given item is removed,
            // not just the first.
            return RebarItems.RemoveAll((RebarItem x) => new RebarItemComparer().Equals(x, rebarItem)) > 0;

		}

		/// <summary>
		/// Replaces the original rebar in the catalog with a copy of the given rebar
		/// </summary>
		/// <param name="rebarItem">Rebar with the modified details</param>
		/// <param name="originalRebarItem">Rebar to be replaced</param>
		/// <returns>Returns <c>true</c> if succeeds in updating the rebar,
		/// else it returns <c>false</c>.</returns>
		public static bool ModifyRebarItem(RebarItem rebarItem, RebarItem originalRebarItem)
		{
			if (RebarItems.Count < 1)
			{
				LoadRebarsFromFile();
			}
            
            // The copy is appended even when no original was removed, so the return value only
            // reports whether a replacement happened; a failed match still adds an entry.
            bool success = RebarItems.RemoveAll((RebarItem x)=> new RebarItemComparer().Equals(x, originalRebarItem)) > 0;
            var RebarItem = new RebarItem();
            RebarItem.FromStruct(rebarItem);
            RebarItems.Add(RebarItem);
            return success;
		}

		/// <summary>
		/// Inserts a new rebar with specified data in the catalog
		/// </summary>
		/// <returns>Returns <c>true</c> if it succeeds in inserting the rebar,
		/// else it returns <c>false</c>.</returns>
		public static bool InsertRebarItem(RebarItem rebarItem)
		{
			if (RebarItems.Count < 1)
			{
				LoadRebarsFromFile();
			}
           
			int oldItemCount = RebarItems.Count;
            var item = new RebarItem();
            item.FromStruct(rebarItem);
            // Inserted at the front, so it wins over any existing equal entry in the first-match
            // lookups; duplicates are not checked.
            RebarItems.Insert(0, item);
			// The count always grows after Insert, so this is true unless an exception is thrown.
			return (RebarItems.Count > oldItemCount);
		}
		#endregion

		/// <summary>
		/// Check if given rebarItem exists in catalog
		/// </summary>
		/// <param name="rebarItem">RebarItem to be compared against catalog rebarItems</param>
		/// <returns>Returns <c>true</c> if rebarItem exists, otherwise <c>false</c></returns>
		public static bool RebarItemExists(RebarItem rebarItem)
		{
			if (RebarItems.Count < 1)
			{
				LoadRebarsFromFile();
			}

			// Equality is decided by the comparer, not by reference.
			return RebarItems.Contains(rebarItem, new RebarItemComparer());
		}

		/// <summary>
		/// Gets all rebar header items
		/// </summary>
		/// <returns>list of <c>RebarHeaderItem</c> items</returns>
		public static List<RebarHeaderItem> GetRebarHeaderItems()
		{
			if (RebarItems.Count < 1)
			{
				LoadRebarsFromFile();
			}
			// The shared list itself is returned, so callers changing it change what later callers
			// see.
			return HeaderItems;
		}
		#endregion
	}
}
