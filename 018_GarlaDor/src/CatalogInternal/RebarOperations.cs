/*
 * Keeps a model-local copy of the rebar database text file in step with the in-memory rebar
 * catalog. The constructor copies the catalog file into the model folder if no copy exists, then
 * loads every line of it into a list, comments included. Insert, modify and delete edit that list,
 * rewrite the whole file from it, and then update RebarItemEnumerator. A new line copies the
 * column spacing of a nearby line: that line is split into columns that keep their trailing
 * whitespace, and each new value is padded to the old width. ReadRebarItemsFromFile stands apart
 * from this and parses any given file through Parser into RebarItem objects.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using GarlaDor.Catalogs;
using GarlaDor.Datatype;
using Double = GarlaDor.Datatype.Double;

namespace GarlaDor.CatalogInternal
{
	internal class RebarOperations
	{
		private const string RebarDataBaseFileName = "rebar_database.inp";

		/// <summary>
		/// Holds every line of the model's database file in file order, including comments, headers
		/// and blank lines. The indexes returned by the search helpers refer to this list, and each
		/// change rewrites the whole file from it.
		/// </summary>
		private readonly List<string> rebarItemLines = new List<string>();

		/// <summary>
		/// Set by CopyRebarDataBaseToModelFolder. It stays empty if getting the model path throws
		/// before the path is assigned.
		/// </summary>
		private string rebarDbFilePath = string.Empty;

		internal RebarOperations()
		{
			// This must run first, because it sets rebarDbFilePath, which the load below and every
			// later write use. If the file is still missing afterwards, for example because the
			// copy failed, the list starts empty.
			CopyRebarDataBaseToModelFolder();
			if (File.Exists(rebarDbFilePath))
				rebarItemLines.AddRange(File.ReadLines(rebarDbFilePath, Encoding.Default));
		}

		/// <summary>
		/// Deletes the specified rebar item from the database.
		/// </summary>
		/// <param name="rebarItem">The rebar item to be deleted from the database.</param>
		/// <returns>
		/// Returns true if given rebar item was successfully deleted, false otherwise.
		/// </returns>
		internal bool DeleteRebarItem(RebarItem rebarItem)
		{
			try
			{
				// The index is that of the first line whose parsed item RebarItemComparer
				// considers equal, or -1. On -1 nothing is changed and false is returned.
				var index = GetRebarItemMatchIndex(rebarItem);
				if (index >= 0)
				{
					rebarItemLines.RemoveAt(index);
					// The file is rewritten from the list with the same Encoding.Default used to
					// read it, and then the enumerator's copy is updated. Any exception in these
					// steps is traced and reported as false.
					File.WriteAllLines(rebarDbFilePath, rebarItemLines, Encoding.Default);
					RebarItemEnumerator.DeleteRebarItem(rebarItem);
					return true;
				}
			}
			catch (Exception exception)
			{
				Trace.WriteLine(exception.ToString());
			}

			return false;
		}

		internal bool InsertRebarItem(RebarItem rebarItem)
		{
			// Items that RebarItemEnumerator already holds, and items that fail the column rules,
			// are refused before the list or the file is touched.
			if (RebarItemEnumerator.RebarItemExists(rebarItem))
				return false;

			if (!IsValidRebarItem(rebarItem))
				return false;

			// Placement prefers the last line with the same code and grade. The space after the
			// code keeps code T1 from matching T10. The spaces around the grade make it match a
			// whole column only, so grade B5 does not match B500.
			var matchingRebarItemIndex =
				rebarItemLines.FindLastIndex(
					x => x.TrimStart().StartsWith(rebarItem.Code + " ") && x.Contains(" " + rebarItem.Grade + " "));

			// Failing that, the last line with the same code is used, and after that the last line
			// that parses as any item.
			if (matchingRebarItemIndex == -1)
				matchingRebarItemIndex = rebarItemLines.FindLastIndex(x => x.TrimStart().StartsWith(rebarItem.Code + " "));

			if (matchingRebarItemIndex == -1)
				matchingRebarItemIndex = GetIndexOfLastValidRebarItem();

			// With no item line to copy from, the new line gets fixed default widths and goes at
			// the end. Otherwise it is inserted right after the chosen line and copies that line's
			// column widths.
			if (matchingRebarItemIndex == -1)
			{
				var inputLine = GetFormattedStringOfRebarItem(rebarItem);
				rebarItemLines?.Add(inputLine);
			}
			else
			{
				var inputLine = GetFormattedStringOfRebarItem(rebarItem, rebarItemLines?[matchingRebarItemIndex]);
				rebarItemLines?.Insert(matchingRebarItemIndex + 1, inputLine);
			}

			// The file is written before the enumerator is updated, and the method returns the
			// result of the enumerator's insert.
			File.WriteAllLines(rebarDbFilePath, rebarItemLines, Encoding.Default);
			return RebarItemEnumerator.InsertRebarItem(rebarItem);
		}

		internal bool ModifyRebarItem(RebarItem rebarItem, RebarItem originalRebarItem)
		{
			// Finds the line of the item being replaced. If none is found, the new item is not
			// validated and false is returned.
			var originalIndex = GetRebarItemMatchIndex(originalRebarItem);
			if (originalIndex >= 0)
			{
				if (!IsValidRebarItem(rebarItem))
					return false;

				// The replacement takes the old line's column widths and stays at the same
				// position, so the surrounding comments and the order of lines are kept.
				var inputLine = GetFormattedStringOfRebarItem(rebarItem, rebarItemLines?[originalIndex]);
				rebarItemLines?.RemoveAt(originalIndex);
				rebarItemLines?.Insert(originalIndex, inputLine);
				File.WriteAllLines(rebarDbFilePath, rebarItemLines, Encoding.Default);
				return RebarItemEnumerator.ModifyRebarItem(rebarItem, originalRebarItem);
			}

			return false;
		}

		/// <summary>
		/// Reads all the rebar items from the given rebar inp file.
		/// </summary>
		/// <returns>
		/// The valid rebar items read from the file.
		/// </returns>
		internal static List<RebarItem> ReadRebarItemsFromFile(String filePath)
		{
			// A missing file throws instead of returning an empty list.
			if (!File.Exists(filePath))
				throw new FileNotFoundException();

			var rebarItems = new List<RebarItem>();
			// Parser fills this structure with one list per field, and each list is indexed by the
			// item position counter below. RebarItems is the number of items, and IndexToStart
			// starts at zero.
			var ritrebarOuput = new RebarItemEnumerator_t { IndexToStart = 0 };
			var parser = new Parser();
			parser.Parse(filePath, ref ritrebarOuput);
			for (var counter = 0; counter < ritrebarOuput.RebarItems; counter++)
			{
				try
				{
					// Each field is read from the entry at counter. Numeric fields are parsed with
					// invariant culture, so a decimal point is expected whatever the machine's
					// locale. A field that is absent or fails to parse skips the whole item
					// through continue, before IndexToStart is advanced. A blank cranked length
					// type is the one field with a fallback, DiagonalRatio.
					var rebarItem = new RebarItem();

					//RebarItem.Size
					if (ritrebarOuput.Size.Count >= counter)
						rebarItem.Size = ritrebarOuput.Size[counter].ToString();
					else
						continue;

					//RebarItem.Grade
					if (ritrebarOuput.Grade.Count >= counter)
						rebarItem.Grade = ritrebarOuput.Grade[counter].ToString();
					else
						continue;

					//RebarItem.Usage
					if (ritrebarOuput.Usage.Count >= counter)
						rebarItem.Usage = ritrebarOuput.Usage[counter].ToString();
					else
						continue;

					//RebarItem.BendRadius
					double bendRadius;
					if (ritrebarOuput.BendRadius.Count >= counter && double.TryParse(
							ritrebarOuput.BendRadius[counter].ToString(),
							NumberStyles.Float, CultureInfo.InvariantCulture, out bendRadius))
						rebarItem.BendRadius = bendRadius;
					else
						continue;

					//RebarItem.Code
					if (ritrebarOuput.Code.Count >= counter)
						rebarItem.Code = ritrebarOuput.Code[counter].ToString();
					else
						continue;

					//RebarItem.NominalDiameter
					double nd;
					if (ritrebarOuput.NominalDiameter.Count >= counter && double.TryParse(
							ritrebarOuput.NominalDiameter[counter].ToString(),
							NumberStyles.Float, CultureInfo.InvariantCulture, out nd))
						rebarItem.NominalDiameter = nd;
					else
						continue;

					//RebarItem.ActualDiameter
					double ad;
					if (ritrebarOuput.ActualDiameter.Count >= counter && double.TryParse(
							ritrebarOuput.ActualDiameter[counter].ToString(), NumberStyles.Float,
							CultureInfo.InvariantCulture, out ad))
						rebarItem.ActualDiameter = ad;
					else
						continue;

					//RebarItem.WeightPerLength
					double wpl;
					if (ritrebarOuput.WeightPerLenght.Count >= counter && double.TryParse(
							ritrebarOuput.WeightPerLenght[counter].ToString(), NumberStyles.Float,
							CultureInfo.InvariantCulture, out wpl))
						rebarItem.WeightPerLenght = wpl;
					else
						continue;

					//RebarItem.CrossSectionArea
					double csa;
					if (ritrebarOuput.CrossSectionArea.Count >= counter && double.TryParse(
							ritrebarOuput.CrossSectionArea[counter].ToString(), NumberStyles.Float,
							CultureInfo.InvariantCulture, out csa))
						rebarItem.CrossSectionArea = csa;
					else
						continue;

					//RebarItem.HookRadius90Degrees
					double hr90;
					if (ritrebarOuput.HookRadius90Degrees.Count >= counter && double.TryParse(
							ritrebarOuput.HookRadius90Degrees[counter].ToString(), NumberStyles.Float,
							CultureInfo.InvariantCulture, out hr90))
						rebarItem.HookRadius90Degrees = hr90;
					else
						continue;

					//RebarItem.HookLength90Degrees
					double hl90;
					if (ritrebarOuput.HookLength90Degrees.Count >= counter && double.TryParse(
							ritrebarOuput.HookLength90Degrees[counter].ToString(), NumberStyles.Float,
							CultureInfo.InvariantCulture, out hl90))
						rebarItem.HookLength90Degrees = hl90;
					else
						continue;

					//RebarItem.HookRadius135Degrees
					double hr135;
					if (ritrebarOuput.HookRadius135Degrees.Count >= counter && double.TryParse(
							ritrebarOuput.HookRadius135Degrees[counter].ToString(), NumberStyles.Float,
							CultureInfo.InvariantCulture, out hr135))
						rebarItem.HookRadius135Degrees = hr135;
					else
						continue;

					//RebarItem.HookLength135Degrees
					double hl135;
					if (ritrebarOuput.HookLength135Degrees.Count >= counter && double.TryParse(
							ritrebarOuput.HookLength135Degrees[counter].ToString(), NumberStyles.Float,
							CultureInfo.InvariantCulture, out hl135))
						rebarItem.HookLength135Degrees = hl135;
					else
						continue;

					//RebarItem.HookRadius180Degrees
					double hr180;
					if (ritrebarOuput.HookRadius180Degrees.Count >= counter && double.TryParse(
							ritrebarOuput.HookRadius180Degrees[counter].ToString(), NumberStyles.Float,
							CultureInfo.InvariantCulture, out hr180))
						rebarItem.HookRadius180Degrees = hr180;
					else
						continue;

					//RebarItem.HookLength180Degrees
					double hl180;
					if (ritrebarOuput.HookLength180Degrees.Count >= counter && double.TryParse(
							ritrebarOuput.HookLength180Degrees[counter].ToString(), NumberStyles.Float,
							CultureInfo.InvariantCulture, out hl180))
						rebarItem.HookLength180Degrees = hl180;
					else
						continue;

					//RebarItem.LapLength
					double ll;
					if (ritrebarOuput.LapLength.Count >= counter && double.TryParse(
							ritrebarOuput.LapLength[counter].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture,
							out ll))
						rebarItem.LapLength = ll;
					else
						continue;

					//RebarItem.CrankStraightLength
					double csl;
					if (ritrebarOuput.CrankStraightLength.Count >= counter && double.TryParse(
							ritrebarOuput.CrankStraightLength[counter].ToString(), NumberStyles.Float,
							CultureInfo.InvariantCulture, out csl))
						rebarItem.CrankStraightLength = csl;
					else
						continue;

					//RebarItem.CrankedLengthType
					if (ritrebarOuput.CrankedLengthType.Count >= counter)
						rebarItem.CrankedLengthType = string.IsNullOrWhiteSpace(ritrebarOuput.CrankedLengthType[counter].ToString())
							? "DiagonalRatio"
							: ritrebarOuput.CrankedLengthType[counter].ToString();
					else
						continue;

					//RebarItem.CrankedLength
					double cl;
					if (ritrebarOuput.CrankedLength.Count >= counter && double.TryParse(
							ritrebarOuput.CrankedLength[counter].ToString(), NumberStyles.Float, CultureInfo.InvariantCulture,
							out cl))
						rebarItem.CrankedLength = cl;
					else
						continue;

					//RebarItem.CrankExtraOffset
					double ceo;
					if (ritrebarOuput.CrankExtraOffset.Count >= counter && double.TryParse(
							ritrebarOuput.CrankExtraOffset[counter].ToString(), NumberStyles.Float,
							CultureInfo.InvariantCulture, out ceo))
						rebarItem.CrankExtraOffset = ceo;
					else
						continue;

					//RebarItem.ExtraPointShortening
					double eps;
					if (ritrebarOuput.ExtraPointShortening.Count >= counter && double.TryParse(
							ritrebarOuput.ExtraPointShortening[counter].ToString(), NumberStyles.Float,
							CultureInfo.InvariantCulture, out eps))
						rebarItem.ExtraPointShortening = eps;
					else
						continue;

					//RebarItem.CurveTolerance
					double ct;
					if (ritrebarOuput.CurveTolerance.Count >= counter && double.TryParse(
							ritrebarOuput.CurveTolerance[counter].ToString(), NumberStyles.Float,
							CultureInfo.InvariantCulture, out ct))
						rebarItem.CurveTolerance = ct;
					else
						continue;

					//RebarItem.MaxRadiusRequiringBending
					double rrb;
					if (ritrebarOuput.MaxRadiusRequiringBending.Count >= counter && double.TryParse(
							ritrebarOuput.MaxRadiusRequiringBending[counter].ToString(), NumberStyles.Float,
							CultureInfo.InvariantCulture, out rrb))
						rebarItem.MaxRadiusRequiringBending = rrb;
					else
						continue;

					// Items that parse but break the column rules are dropped without notice,
					// while IndexToStart still advances past them.
					if (IsValidRebarItem(rebarItem))
						rebarItems.Add(rebarItem);

					ritrebarOuput.IndexToStart++;
				}
				catch (Exception exception)
				{
					throw exception;
				}
			}

			return rebarItems;
		}

		/// <summary>
		/// Rejects items that could not be written back as one whitespace-separated line. Code,
		/// grade, size, usage and cranked length type must be non-empty and contain no space, and
		/// no number may format with a space under invariant culture. A space would split a value
		/// across two columns and shift every later column.
		/// </summary>
		private static bool IsValidRebarItem(RebarItem rebarItem)
		{
			if (string.IsNullOrEmpty(rebarItem.Code) || rebarItem.Code.Contains(" ") ||
			    string.IsNullOrEmpty(rebarItem.Grade) || rebarItem.Grade.Contains(" ") ||
			    string.IsNullOrEmpty(rebarItem.Size) || rebarItem.Size.Contains(" ") ||
			    string.IsNullOrEmpty(rebarItem.Usage) || rebarItem.Usage.Contains(" ") ||
			    rebarItem.NominalDiameter.ToString(CultureInfo.InvariantCulture).Contains(" ") ||
			    rebarItem.ActualDiameter.ToString(CultureInfo.InvariantCulture).Contains(" ") ||
			    rebarItem.BendRadius.ToString(CultureInfo.InvariantCulture).Contains(" ") ||
			    rebarItem.WeightPerLenght.ToString(CultureInfo.InvariantCulture).Contains(" ") ||
			    rebarItem.CrossSectionArea.ToString(CultureInfo.InvariantCulture).Contains(" ") ||
			    rebarItem.HookRadius90Degrees.ToString(CultureInfo.InvariantCulture).Contains(" ") ||
			    rebarItem.HookLength90Degrees.ToString(CultureInfo.InvariantCulture).Contains(" ") ||
			    rebarItem.HookRadius135Degrees.ToString(CultureInfo.InvariantCulture).Contains(" ") ||
			    rebarItem.HookLength135Degrees.ToString(CultureInfo.InvariantCulture).Contains(" ") ||
			    rebarItem.HookRadius180Degrees.ToString(CultureInfo.InvariantCulture).Contains(" ") ||
			    rebarItem.HookLength180Degrees.ToString(CultureInfo.InvariantCulture).Contains(" ") ||
			    rebarItem.LapLength.ToString(CultureInfo.InvariantCulture).Contains(" ") ||
			    rebarItem.CrankStraightLength.ToString(CultureInfo.InvariantCulture).Contains(" ") ||
			    string.IsNullOrEmpty(rebarItem.CrankedLengthType) || rebarItem.CrankedLengthType.Contains(" ") ||
			    rebarItem.CrankedLength.ToString(CultureInfo.InvariantCulture).Contains(" ") ||
			    rebarItem.CrankExtraOffset.ToString(CultureInfo.InvariantCulture).Contains(" ") ||
			    rebarItem.ExtraPointShortening.ToString(CultureInfo.InvariantCulture).Contains(" ") ||
			    rebarItem.CurveTolerance.ToString(CultureInfo.InvariantCulture).Contains(" ") ||
			    rebarItem.MaxRadiusRequiringBending.ToString(CultureInfo.InvariantCulture).Contains(" "))
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Splits the line into its parameters, each keeping the spacing that follows it.
		/// </summary>
		private static List<string> GetParametersWithActualSpacing(string currentFormat)
		{
			// Tabs count as delimiters too, but each tab is rebuilt later as a single space.
			char[] delimiterChars = { ' ', '\t' };

			// Split keeps one empty entry for each extra delimiter between two tokens, so a run of
			// spacing shows up as a run of empty entries.
			var paramList = currentFormat.Split(delimiterChars).ToList();

			List<int> nonEmptyEntries =
				(Enumerable.Range(0, paramList.Count).Where(i => paramList[i] != string.Empty)).ToList();
			for (var i = 0; i < nonEmptyEntries.Count; i++)
			{
				var param = paramList[nonEmptyEntries[i]];

				// Appends one space per empty entry after the token, stopping at the next token.
				// For "12.5    8" with four spaces, the split is 12.5, three empties, then 8, so
				// the column becomes "12.5   " of length 7. Formatting later pads a value to 7 and
				// adds one space, which restores the original eight characters before the next
				// column.
				for (var j = nonEmptyEntries[i]; j < paramList.Count; j++)
				{
					if (j == nonEmptyEntries[i])
						continue;

					if (paramList[j] == string.Empty)
					{
						param += " ";
					}
					else
					{
						break;
					}
				}

				paramList[nonEmptyEntries[i]] = param;
			}

			// Dropping the empty entries leaves one entry per column. Whitespace before the first
			// token is lost, since no token precedes it.
			return paramList?.Where(x => x != string.Empty).ToList();
		}

		/// <summary>
		/// Builds the item's column values in file order: the four strings, five numbers, then each
		/// hook angle label 90, 135 and 180 followed by its radius and length, 18 columns in all.
		/// The crank group of five and the shortening group of three are appended only when set, so
		/// the count is 18, 21, 23 or 26.
		/// </summary>
		private static List<string> GetParametersInOrderFromRebarItem(RebarItem rebarItem)
		{
			var rebarParameters = new List<string>
			{
				rebarItem.Code,
				rebarItem.Grade,
				rebarItem.Size,
				rebarItem.Usage,
				rebarItem.NominalDiameter.ToString(CultureInfo.InvariantCulture),
				rebarItem.ActualDiameter.ToString(CultureInfo.InvariantCulture),
				rebarItem.BendRadius.ToString(CultureInfo.InvariantCulture),
				rebarItem.WeightPerLenght.ToString(CultureInfo.InvariantCulture),
				rebarItem.CrossSectionArea.ToString(CultureInfo.InvariantCulture),
				"90",
				rebarItem.HookRadius90Degrees.ToString(CultureInfo.InvariantCulture),
				rebarItem.HookLength90Degrees.ToString(CultureInfo.InvariantCulture),
				"135",
				rebarItem.HookRadius135Degrees.ToString(CultureInfo.InvariantCulture),
				rebarItem.HookLength135Degrees.ToString(CultureInfo.InvariantCulture),
				"180",
				rebarItem.HookRadius180Degrees.ToString(CultureInfo.InvariantCulture),
				rebarItem.HookLength180Degrees.ToString(CultureInfo.InvariantCulture)
			};

			// The crank group is written when any of its four numbers differs from a zero Double
			// or when the type is not empty. It comes before the shortening group, so a line with
			// shortening values but no crank values has 21 columns.
			var double0 = new Double(0);
			if (!double0.Equals(rebarItem.LapLength) || !double0.Equals(rebarItem.CrankStraightLength) ||
			    rebarItem.CrankedLengthType != string.Empty || !double0.Equals(rebarItem.CrankedLength) ||
			    !double0.Equals(rebarItem.CrankExtraOffset))
			{
				rebarParameters.Add(rebarItem.LapLength.ToString(CultureInfo.InvariantCulture));
				rebarParameters.Add(rebarItem.CrankStraightLength.ToString(CultureInfo.InvariantCulture));
				rebarParameters.Add(rebarItem.CrankedLengthType);
				rebarParameters.Add(rebarItem.CrankedLength.ToString(CultureInfo.InvariantCulture));
				rebarParameters.Add(rebarItem.CrankExtraOffset.ToString(CultureInfo.InvariantCulture));
			}

			// The shortening group is written only when at least one of its values is positive.
			if (rebarItem.ExtraPointShortening > 0 || rebarItem.CurveTolerance > 0 ||
			    rebarItem.MaxRadiusRequiringBending > 0)
			{
				rebarParameters.Add(
					rebarItem.ExtraPointShortening.ToString(CultureInfo.InvariantCulture));
				rebarParameters.Add(rebarItem.CurveTolerance.ToString(CultureInfo.InvariantCulture));
				rebarParameters.Add(
					rebarItem.MaxRadiusRequiringBending.ToString(CultureInfo.InvariantCulture));
			}

			return rebarParameters;
		}

		/// <summary>
		/// Get rebar item with proper formatted string.
		/// </summary>
		private static string GetFormattedStringOfRebarItem(RebarItem rebarItem, string currentFormat)
		{
			// Values come from the item and widths come from the template line, which is the line
			// the new text replaces or follows.
			var inputLineParams = GetParametersInOrderFromRebarItem(rebarItem);
			var formattedLineParams = GetParametersWithActualSpacing(currentFormat);

			// When the column counts differ, the shorter side is topped up with default columns:
			// the five crank defaults, the three shortening defaults, or both. The checks run in
			// order: template short by 5, 3 or 8, then item short by 5, 3 or 8. For example, an
			// item with crank values (23 columns) next to an 18-column line takes widths 1, 1, 13,
			// 1, 1 from these defaults for its last five columns.
			if (formattedLineParams.Count != inputLineParams.Count)
			{
				var crankParameters = new List<string> { "0", "0", "DiagonalRatio", "0", "0" };
				var shorteningParameters = new List<string> { "0", "0", "0" };
				if (formattedLineParams.Count == inputLineParams.Count - crankParameters.Count)
				{
					formattedLineParams.AddRange(crankParameters);
				}
				else if (formattedLineParams.Count == inputLineParams.Count - shorteningParameters.Count)
				{
					formattedLineParams.AddRange(shorteningParameters);
				}
				else if (formattedLineParams.Count == inputLineParams.Count - crankParameters.Count - shorteningParameters.Count)
				{
					formattedLineParams.AddRange(crankParameters);
					formattedLineParams.AddRange(shorteningParameters);
				}
				else if (inputLineParams.Count == formattedLineParams.Count - crankParameters.Count)
				{
					inputLineParams.AddRange(crankParameters);
				}
				else if (inputLineParams.Count == formattedLineParams.Count - shorteningParameters.Count)
				{
					inputLineParams.AddRange(shorteningParameters);
				}
				else if (inputLineParams.Count == formattedLineParams.Count - crankParameters.Count - shorteningParameters.Count)
				{
					inputLineParams.AddRange(crankParameters);
					inputLineParams.AddRange(shorteningParameters);
				}
				else
				{
					// Any other difference keeps the item's own columns; the template only
					// supplies widths for the columns both lines share.
					while (formattedLineParams.Count < inputLineParams.Count)
						formattedLineParams.Add("0");
					// Template columns beyond the item's are removed, so both lists have the same
					// length for the loop below.
					if (formattedLineParams.Count > inputLineParams.Count)
						formattedLineParams.RemoveRange(inputLineParams.Count, formattedLineParams.Count - inputLineParams.Count);
				}
			}

			// Each value is padded to the template width and followed by one space. A value longer
			// than its width is kept whole, shifting later columns right by the overflow rather
			// than being cut. The joined line ends with a space and has no leading indentation.
			for (var i = 0; i < formattedLineParams.Count; i++)
			{
				formattedLineParams[i] = inputLineParams[i].Length > formattedLineParams[i].Length
					? inputLineParams[i]
					: inputLineParams[i].PadRight(formattedLineParams[i].Length);
				formattedLineParams[i] += " ";
			}

			return string.Join(string.Empty, formattedLineParams);
		}

		/// <summary>
		/// Used when the file has no item line to copy widths from. Columns are padded to 12
		/// characters, except usage to 15 and the cranked length type to 20, and each is followed
		/// by a space except the last. All 26 columns are written, including crank and shortening
		/// values that are zero. The string fields must be non-null, and InsertRebarItem validates
		/// the item before calling.
		/// </summary>
		private static string GetFormattedStringOfRebarItem(RebarItem rebarItem)
		{
			// These are literal hook angle labels for the 90, 135 and 180 degree columns, not
			// values taken from the item.
			var defaultCrankParams = new List<string> { "90", "135", "180" };
			var outputString = new StringBuilder();
			outputString.Append(rebarItem.Code.PadRight(12) + " ");
			outputString.Append(rebarItem.Grade.PadRight(12) + " ");
			outputString.Append(rebarItem.Size.PadRight(12) + " ");
			outputString.Append(rebarItem.Usage.PadRight(15) + " ");
			outputString.Append(
				rebarItem.NominalDiameter.ToString(CultureInfo.InvariantCulture).PadRight(12) + " ");
			outputString.Append(
				rebarItem.ActualDiameter.ToString(CultureInfo.InvariantCulture).PadRight(12) + " ");
			outputString.Append(rebarItem.BendRadius.ToString(CultureInfo.InvariantCulture).PadRight(12) + " ");
			outputString.Append(
				rebarItem.WeightPerLenght.ToString(CultureInfo.InvariantCulture).PadRight(12) + " ");
			outputString.Append(
				rebarItem.CrossSectionArea.ToString(CultureInfo.InvariantCulture).PadRight(12) + " ");

			outputString.Append(defaultCrankParams[0].PadRight(12) + " ");
			outputString.Append(
				rebarItem.HookRadius90Degrees.ToString(CultureInfo.InvariantCulture).PadRight(12) + " ");
			outputString.Append(
				rebarItem.HookLength90Degrees.ToString(CultureInfo.InvariantCulture).PadRight(12) + " ");

			outputString.Append(defaultCrankParams[1].PadRight(12) + " ");
			outputString.Append(
				rebarItem.HookRadius135Degrees.ToString(CultureInfo.InvariantCulture).PadRight(12) + " ");
			outputString.Append(
				rebarItem.HookLength135Degrees.ToString(CultureInfo.InvariantCulture).PadRight(12) + " ");

			outputString.Append(defaultCrankParams[2].PadRight(12) + " ");
			outputString.Append(
				rebarItem.HookRadius180Degrees.ToString(CultureInfo.InvariantCulture).PadRight(12) + " ");
			outputString.Append(
				rebarItem.HookLength180Degrees.ToString(CultureInfo.InvariantCulture).PadRight(12) + " ");

			outputString.Append(
				rebarItem.LapLength.ToString(CultureInfo.InvariantCulture).PadRight(12) + " ");
			outputString.Append(rebarItem.CrankStraightLength.ToString(CultureInfo.InvariantCulture).PadRight(12) +
			                    " ");
			outputString.Append(rebarItem.CrankedLengthType.PadRight(20) + " ");
			outputString.Append(
				rebarItem.CrankedLength.ToString(CultureInfo.InvariantCulture).PadRight(12) + " ");
			outputString.Append(
				rebarItem.CrankExtraOffset.ToString(CultureInfo.InvariantCulture).PadRight(12) + " ");

			outputString.Append(
				rebarItem.ExtraPointShortening.ToString(CultureInfo.InvariantCulture).PadRight(12) + " ");
			outputString.Append(rebarItem.CurveTolerance.ToString(CultureInfo.InvariantCulture).PadRight(12) +
			                    " ");
			outputString.Append(
				rebarItem.MaxRadiusRequiringBending.ToString(CultureInfo.InvariantCulture).PadRight(12));

			return outputString.ToString();
		}

		private void CopyRebarDataBaseToModelFolder()
		{
			// The catalog's rebar database is copied into the model folder only when no copy
			// exists there, so edits already saved in the model are not overwritten. Any failure
			// is traced and left to the constructor's existence check.
			try
			{
				var modelPath = string.Empty;
				// The model path is returned through the ref argument.
				DelegateProxy.Delegate.ExportGetModelPath(ref modelPath);
				rebarDbFilePath = Path.Combine(modelPath, RebarDataBaseFileName);

				if (!File.Exists(rebarDbFilePath))
				{
					File.Copy(Parser.GetCatalogPath(RebarDataBaseFileName), rebarDbFilePath);
				}
			}
			catch (Exception exception)
			{
				Trace.WriteLine(exception.ToString());
			}
		}

		private int GetRebarItemMatchIndex(RebarItem rebarItem)
		{
			var parser = new Parser();
			for (var i = 0; i < rebarItemLines.Count; i++)
			{
				var currentLine = rebarItemLines[i];
				currentLine = currentLine.Trim();
				if (currentLine.StartsWith("/*") || currentLine.StartsWith("<Header") || currentLine == string.Empty)
					continue;

				var rebarItemToComapre = parser.GetRebarItemFromLine(currentLine);
				if (rebarItemToComapre == null)
					continue;

				if (new RebarItemComparer().Equals(rebarItem, rebarItemToComapre))
					return i;
			}

			return -1;
		}

		/// <summary>
		/// Scans from the end for the last line that parses as an item, using the same skipping
		/// rules as GetRebarItemMatchIndex. InsertRebarItem uses the result as its last fallback
		/// insertion point.
		/// </summary>
		private int GetIndexOfLastValidRebarItem()
		{
			var parser = new Parser();
			for (var i = rebarItemLines.Count - 1; i > 0; i--)
			{
				var currentLine = rebarItemLines[i];
				currentLine = currentLine.Trim();
				if (currentLine.StartsWith("/*") || currentLine.StartsWith("<Header") || currentLine == string.Empty)
					continue;

				var rebarItemToComapre = parser.GetRebarItemFromLine(currentLine);
				if (rebarItemToComapre == null)
					continue;

				return i;
			}

			return -1;
		}
	}
}
