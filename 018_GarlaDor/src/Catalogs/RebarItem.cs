using System;
using System.Runtime.InteropServices;
using GarlaDor.CatalogInternal;

namespace GarlaDor.Catalogs
{
	/// <summary>
	/// COM clients see this class through an auto-dual interface, so renaming or reordering public
	/// members changes the interface they bind to.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("D22E334B-69F6-4f01-B4B4-0EE03956C860")]
	[Serializable]
	public sealed class RebarItem
	{
		#region Constants
		/// <summary>
		/// Usage values as stored in the catalog; usage lookups that go through the string-based
		/// selects match them case-insensitively.
		/// </summary>
		public const string MAIN_USAGE = "main";
		public const string TIE_STIRRUP_USAGE = "tie/stirrup";

		/// <summary>
		/// Only the names are defined here; nothing in this class reads or writes values under
		/// these keys.
		/// </summary>
		public const string DIAGONAL_RATIO_STRING = "DiagonalRatio";
		public const string DIAGONAL_DISTANCE_STRING = "DiagonalDistance";
		public const string HORIZONTAL_RATIO_STRING = "HorizontalRatio";
		public const string HORIZONTAL_DISTANCE_STRING = "HorizontalDistance";
		#endregion

		#region ClassVariables

		/// <summary>
		/// Numeric fields start at zero, so a failed Select leaves zeros rather than stale catalog
		/// values on a fresh item.
		/// </summary>
		private double _BendRadius = 0;
		private double _NominalDiameter = 0;
		private double _ActualDiameter = 0;
		private double _WeightPerLenght = 0;
		private double _CrossSectionArea = 0;
		private double _HookRadius90Degrees = 0;
		private double _HookLength90Degrees = 0;
		private double _HookRadius135Degrees = 0;
		private double _HookLength135Degrees = 0;
		private double _HookRadius180Degrees = 0;
		private double _HookLength180Degrees = 0;

		/// <summary>
		/// Strings start empty, not null, so Export's IsNullOrEmpty checks and string comparisons
		/// never meet null on a fresh item.
		/// </summary>
		private string _Grade = string.Empty;
		private string _Size = string.Empty;
		private string _Usage = string.Empty;
		private string _Code = string.Empty;

		#endregion

		#region Constructors
		/// <summary>
		/// These auto-properties have no initialisers, so the constructor sets them; without it
		/// CrankedLengthType would be null.
		/// </summary>
		public RebarItem()
		{
			LapLength = 0;
			CrankStraightLength = 0;
			CrankedLengthType = string.Empty;
			CrankedLength = 0;
			CrankExtraOffset = 0;
			ExtraPointShortening = 0;
			CurveTolerance = 0;
			MaxRadiusRequiringBending = 0;
		}
		#endregion

		#region Properties
		public string Grade
		{
			get
			{
				return _Grade;
			}
			set
			{
				_Grade = value;
			}
		}

		public string Size
		{
			get
			{
				return _Size;
			}
			set
			{
				_Size = value;
			}
		}

		public string Usage
		{
			get
			{
				return _Usage;
			}
			set
			{
				_Usage = value;
			}
		}

		public double BendRadius
		{
			get
			{
				return _BendRadius;
			}
			set
			{
				_BendRadius = value;
			}
		}

		public string Code
		{
			get
			{
				return _Code;
			}
			set
			{
				_Code = value;
			}
		}

		public double NominalDiameter
		{
			get
			{
				return _NominalDiameter;
			}
			set
			{
				_NominalDiameter = value;
			}
		}

		public double ActualDiameter
		{
			get
			{
				return _ActualDiameter;
			}
			set
			{
				_ActualDiameter = value;
			}
		}

		public double WeightPerLenght
		{
			get
			{
				return _WeightPerLenght;
			}
			set
			{
				_WeightPerLenght = value;
			}
		}

		public double CrossSectionArea
		{
			get
			{
				return _CrossSectionArea;
			}
			set
			{
				_CrossSectionArea = value;
			}
		}

		public double HookRadius90Degrees
		{
			get
			{
				return _HookRadius90Degrees;
			}
			set
			{
				_HookRadius90Degrees = value;
			}
		}

		public double HookLength90Degrees
		{
			get
			{
				return _HookLength90Degrees;
			}
			set
			{
				_HookLength90Degrees = value;
			}
		}

		public double HookRadius135Degrees
		{
			get
			{
				return _HookRadius135Degrees;
			}
			set
			{
				_HookRadius135Degrees = value;
			}
		}

		public double HookLength135Degrees
		{
			get
			{
				return _HookLength135Degrees;
			}
			set
			{
				_HookLength135Degrees = value;
			}
		}

		public double HookRadius180Degrees
		{
			get
			{
				return _HookRadius180Degrees;
			}
			set
			{
				_HookRadius180Degrees = value;
			}
		}

		public double HookLength180Degrees
		{
			get
			{
				return _HookLength180Degrees;
			}
			set
			{
				_HookLength180Degrees = value;
			}
		}

		#region Upcoming rebarcatalog fields support

		/// <summary>
		/// Filled by the loader and copied by FromStruct like the other fields, so a new field here
		/// needs both places updated.
		/// </summary>
		public double LapLength
		{
			get; set;
		}
		public double CrankStraightLength
		{
			get; set;
		}
		public string CrankedLengthType
		{
			get; set;
		}
		public double CrankedLength
		{
			get; set;
		}
		public double CrankExtraOffset
		{
			get; set;
		}
		public double ExtraPointShortening
		{
			get; set;
		}
		public double CurveTolerance
		{
			get; set;
		}
		public double MaxRadiusRequiringBending
		{
			get; set;
		}

		#endregion
		#endregion

		#region PublicMethods

		/// <summary>
		/// Selects rebar data according to given values
		/// </summary>
		/// <param name="Grade">Rebar's grade</param>
		/// <param name="Size">Rebar's size</param>
		/// <param name="BendRadius">Bend radius used</param>
		/// <returns>Returns <c>true</c> if succeeds in finding and attaching data,
		/// else it returns <c>false</c>.</returns>
		public bool Select(String Grade, String Size, double BendRadius)
		{
			// The item is only overwritten when a match is found; on false every field keeps its
			// previous value.
			bool Status = false;
			// Exact, case-sensitive match on grade and size; bend radius matches within 2.0 either
			// way, so 38.5 finds a stored 40 but 37.5 does not.
			RebarItem Item = RebarItemEnumerator.SelectRebarItem(Grade, Size, BendRadius);
			if (Item != null)
			{
				FromStruct(Item);
				Status = true;
			}
			return Status;
		}

		/// <summary>
		/// Selects rebar data according to given values
		/// </summary>
		/// <param name="Grade">Rebar's grade</param>
		/// <param name="Diameter">Reinforcing bar diameter can be the nominal diameter or the actual diameter</param>
		/// <param name="BendRadius">Bend radius used</param>
		/// <param name="UseNominalDiameter">If false, actual diameter will be used</param>
		/// <returns>Returns <c>true</c> if succeeds in finding and attaching data,
		/// else it returns <c>false</c>.</returns>
		public bool Select(String Grade, double Diameter, double BendRadius, bool UseNominalDiameter)
		{
			bool Status = false;
			// Diameter matches within 0.01 and bend radius within 2.0; the first catalog entry
			// that fits wins.
			RebarItem Item = RebarItemEnumerator.SelectRebarItem(Grade, Diameter, BendRadius, UseNominalDiameter);
			if (Item != null)
			{
				FromStruct(Item);
				Status = true;
			}
			return Status;
		}

		/// <summary>
		/// Selects rebar data according to given values
		/// </summary>
		/// <param name="Grade">Rebar's grade</param>
		/// <param name="Size">Rebar's size</param>
		/// <param name="Usage">Rebar's usage</param>
		/// <returns>Returns <c>true</c> if succeeds in finding and attaching data,
		/// else it returns <c>false</c>.</returns>
		public bool Select(String Grade, String Size, String Usage)
		{
			bool Status = false;
			// Grade and usage compare ignoring case, size compares exactly, so "MAIN" finds an
			// entry stored as "main".
			RebarItem Item = RebarItemEnumerator.SelectRebarItem(Grade, Size, Usage);
			if (Item != null)
			{
				FromStruct(Item);
				Status = true;
			}
			return Status;
		}

		/// <summary>
		/// Selects rebar data according to given values
		/// </summary>
		/// <param name="Grade">Rebar's grade</param>
		/// <param name="Diameter">Reinforcing bar diameter can be the nominal diameter or the actual diameter</param>
		/// <param name="Usage">Rebar's usage</param>
		/// <param name="UseNominalDiameter">If false, actual diameter will be used</param>
		/// <returns>Returns <c>true</c> if succeeds in finding and attaching data,
		/// else it returns <c>false</c>.</returns>
		public bool Select(String Grade, double Diameter, string Usage, bool UseNominalDiameter)
		{
			bool Status = false;
			// Unlike the other usage lookup, grade and usage here compare case-sensitively.
			RebarItem Item = RebarItemEnumerator.SelectRebarItem(Grade, Diameter, Usage, UseNominalDiameter);
			if (Item != null)
			{
				FromStruct(Item);
				Status = true;
			}
			return Status;
		}

		/// <summary>
		/// Selects rebar data according to given values
		/// </summary>
		/// <param name="Grade">Rebar's grade</param>
		/// <param name="Size">Rebar's size</param>
		/// <returns>Returns <c>true</c> if succeeds in finding and attaching data,
		/// else it returns <c>false</c>.</returns>
		public bool Select(String Grade, String Size)
		{
			bool Status = false;
			// Grade and size only, so with several usages or bend radii the first entry in catalog
			// order is returned.
			RebarItem Item = RebarItemEnumerator.SelectRebarItem(Grade, Size);
			if (Item != null)
			{
				FromStruct(Item);
				Status = true;
			}
			return Status;
		}

		/// <summary>
		/// Selects rebar data according to given values
		/// </summary>
		/// <param name="Grade">Rebar's grade</param>
		/// <param name="NominalDiameter">Reinforcing bar nominal diameter</param>
		/// <param name="UseNominalDiameter">If false, actual diameter will be used</param>
		/// <returns>Returns <c>true</c> if succeeds in finding and attaching data,
		/// else it returns <c>false</c>.</returns>
		public bool Select(String Grade, double NominalDiameter, bool UseNominalDiameter)
		{
			bool Status = false;
			// Only grade and diameter are checked; the first entry within 0.01 of the diameter is
			// taken.
			RebarItem Item = RebarItemEnumerator.SelectRebarItem(Grade, NominalDiameter, UseNominalDiameter);
			if (Item != null)
			{
				FromStruct(Item);
				Status = true;
			}
			return Status;
		}

		/// <summary>
		/// Deletes Rebar with current rebar details (Size, Grade, Usage etc) from catalog.
		/// </summary>
		/// <remarks>Use <c>Select()</c> to select the rebar first, then call this method to delete Rebar from catalog.</remarks>
		/// <returns>Returns <c>true</c> if succeeds in deleting rebar
		/// else it returns <c>false</c>.</returns>
		public bool Delete()
		{
			// Removal is by the comparer's notion of equality, so this object need not be the
			// instance held in the catalog.
			RebarOperations rebarOperations = new RebarOperations();
			return rebarOperations.DeleteRebarItem(this);
		}

		/// <summary>
		/// Inserts a new rebar with specified data in the catalog
		/// </summary>
		/// <remarks>Fill in the rebar attributes first then call this method to insert the rebar in catalog</remarks>
		/// <returns>Returns <c>true</c> if it succeeds in inserting the rebar,
		/// else it returns <c>false</c>.</returns>
		public bool Insert()
		{
			// The new entry is a copy, so later edits to this object do not change the catalog
			// until Insert or Modify is called again.
			RebarOperations rebarOperations = new RebarOperations();
			return rebarOperations.InsertRebarItem(this);
		}


		/// <summary>
		/// Replaces the original rebar in the catalog with this rebar's details (the original rebar is selected with <c>Select(String Grade, String Size, String Usage)</c> using the given values)
		/// </summary>
		/// <param name="OriginalGrade">Original Rebar Grade</param>
		/// <param name="OriginalSize">Original Rebar Size</param>
		/// <param name="OriginalUsage">Original Rebar Usage</param>
		/// <returns>Returns <c>true</c> if succeeds in updating the rebar,
		/// else it returns <c>false</c>.</returns>
		public bool Modify(string OriginalGrade, string OriginalSize, string OriginalUsage)
		{
			// The trimmed strings must match stored values; a Select that finds nothing leaves
			// originalRebarItem empty, and ModifyRebarItem then removes nothing.
			RebarOperations rebarOperations = new RebarOperations();
			RebarItem originalRebarItem = new RebarItem();
			originalRebarItem.Select(OriginalGrade.Trim(), OriginalSize.Trim(), OriginalUsage.Trim());
			return rebarOperations.ModifyRebarItem(this, originalRebarItem);
		}

		/// <summary>
		/// Saves rebar data to a file.
		/// (Usually the file extension is ".rexp")
		/// </summary>
		/// <param name="filename">Target file name ("tmp.rexp").</param>
		/// <returns>Returns <c>true</c> if succeeds,
		/// <c>false</c> otherwise</returns>
		public bool Export(ref string filename)
		{
			bool ret = false;

			// With neither grade nor size set no file is written and filename is left untouched.
			if (!string.IsNullOrEmpty(Grade) || !string.IsNullOrEmpty(Size))
			{
				dotcatRebarItemExport_t exportStruct = new dotcatRebarItemExport_t();

				// An empty name is built from the item, e.g. grade "B500", size "12", usage "main"
				// gives "B500_12_main.rexp"; a null filename skips this and fails at EndsWith.
				if ((filename == string.Empty))
				{
					if (!String.IsNullOrEmpty(Grade))
					{
						filename = filename + Grade;
					}

					if (!String.IsNullOrEmpty(Size))
					{
						// The underscore is added only after an earlier part, so a missing grade
						// gives "12_main" without a leading separator.
						if (filename != string.Empty)
						{
							filename = filename + '_';
						}
						filename = filename + Size;
					}

					if (!String.IsNullOrEmpty(Usage))
					{
						if (filename != string.Empty)
						{
							filename = filename + '_';
						}

						filename = filename + Usage;
					}
				}

				// Case-sensitive check, so "out.REXP" becomes "out.REXP.rexp".
				if (!(filename.EndsWith(".rexp")))
				{
					filename = filename + ".rexp";
				}

				exportStruct.aGrade = Grade;
				exportStruct.aSize = Size;
				exportStruct.aUsage = Usage;
				exportStruct.aFileName = filename;

				// Any positive return counts as success; zero or negative returns false, but
				// filename stays changed through the ref.
				if (DelegateProxy.Delegate.ExportRebarToFile(ref exportStruct) > 0)
				{
					ret = true;
				}
			}
			return ret;
		}
		#endregion

		#region NonPublicMethods
		/// <summary>
		/// Copies every field, including the upcoming ones; a new field left out here is lost on
		/// Select, Insert and Modify.
		/// </summary>
		internal void FromStruct(RebarItem rebarItem)
		{
			Grade = rebarItem.Grade;
			Size = rebarItem.Size;
			Usage = rebarItem.Usage;
			BendRadius = rebarItem.BendRadius;
			Code = rebarItem.Code;
			NominalDiameter = rebarItem.NominalDiameter;
			ActualDiameter = rebarItem.ActualDiameter;
			WeightPerLenght = rebarItem.WeightPerLenght;
			CrossSectionArea = rebarItem.CrossSectionArea;
			HookRadius90Degrees = rebarItem.HookRadius90Degrees;
			HookLength90Degrees = rebarItem.HookLength90Degrees;
			HookRadius135Degrees = rebarItem.HookRadius135Degrees;
			HookLength135Degrees = rebarItem.HookLength135Degrees;
			HookRadius180Degrees = rebarItem.HookRadius180Degrees;
			HookLength180Degrees = rebarItem.HookLength180Degrees;
			LapLength = rebarItem.LapLength;
			CrankedLength = rebarItem.CrankedLength;
			CrankedLengthType = rebarItem.CrankedLengthType;
			CrankExtraOffset = rebarItem.CrankExtraOffset;
			CrankStraightLength = rebarItem.CrankStraightLength;
			ExtraPointShortening = rebarItem.ExtraPointShortening;
			CurveTolerance = rebarItem.CurveTolerance;
			MaxRadiusRequiringBending = rebarItem.MaxRadiusRequiringBending;
		}
		#endregion
	}
}
