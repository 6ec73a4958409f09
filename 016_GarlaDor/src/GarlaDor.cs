namespace GarlaDor
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Text;
	using GarlaDor.Geometry3d;
	using GarlaDor.Internal;
	using GarlaDor.GarlaDorInternal;
	using Point = GarlaDor.Geometry3d.Point;

	/// <summary>
	/// GarlaDor advanced options getter and setter
	/// </summary>
	/// <remarks>
	/// Use this to get and set Advanced options
	/// </remarks>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("BE8B1868-BB59-4272-A67B-7B734D758F85")]
	public sealed class GarlaDorSettings
	{
		/// <summary>
		/// The numeric values are sent to the native getter as the requested value type, so the
		/// order and the starting value of 0 must not change.
		/// </summary>
		private enum GetAdvancedOptionTypeEnum
		{
			DOT_GET_ADVANCED_OPTION_TYPE_BOOL = 0,
			DOT_GET_ADVANCED_OPTION_TYPE_INT,
			DOT_GET_ADVANCED_OPTION_TYPE_STRING,
			DOT_GET_ADVANCED_OPTION_TYPE_DOUBLE
		}

		/// <summary>
		/// The Advanced Option getter. This method is overloaded.
		/// </summary>
		/// <returns><b>True</b> (success), or <b>False</b>
		/// <para><b>Type:</b> bool</para>
		/// </returns>
		/// <remarks>
		/// Use this getter to obtain any Boolean Advanced Option variable.
		/// </remarks>
		/// <param name="VariableName">
		/// <b>Type:</b> String <br />
		/// </param>
		/// <param name="Value">
		/// <b>Type:</b> bool <br />
		/// </param>
		public static bool GetAdvancedOption(string VariableName, ref bool Value)
		{
			dotGetAdvancedOption_t AdvancedOption;
			// The native side returns the flag as an integer, and any nonzero value is read as
			// true. When the call fails, Value keeps what the caller passed in.
			bool Success = GetAdvancedOption(VariableName, GetAdvancedOptionTypeEnum.DOT_GET_ADVANCED_OPTION_TYPE_BOOL, out AdvancedOption);
			if (Success)
				Value = (AdvancedOption.ValueBool == 0) ? false : true;
			return Success;
		}

		/// <summary>
		/// The Advanced Option getter. This method is overloaded.
		/// </summary>
		/// <returns><b>True</b> (success), or <b>False</b>
		/// <para><b>Type:</b> bool</para>
		/// </returns>
		/// <remarks>
		/// Use this getter to obtain any Integer Advanced Option variable.
		/// </remarks>
		/// <example>
		/// The following example the value of XS_DRAWING_STATUS variable to <b>val</b>
		/// <code>
		/// // TS is of type GarlaDorSettings, Model is of type Model and Comp_1 is of type Component.
		/// int val;
		/// TS.GetAdvancedOption("XS_DRAWING_STATUS",ref val);
		/// </code>
		/// </example>
		/// <param name="VariableName">
		/// <b>Type:</b> String <br />
		/// </param>
		/// <param name="Value">
		/// <b>Type:</b> int <br />
		/// </param>
		public static bool GetAdvancedOption(string VariableName, ref int Value)
		{
			dotGetAdvancedOption_t AdvancedOption;
			bool Success = GetAdvancedOption(VariableName, GetAdvancedOptionTypeEnum.DOT_GET_ADVANCED_OPTION_TYPE_INT, out AdvancedOption);
			if (Success)
				Value = AdvancedOption.ValueInt;
			return Success;
		}

		/// <summary>
		/// The Advanced Option getter. This method is overloaded.
		/// </summary>
		/// <returns><b>True</b> (success), or <b>False</b>
		/// <para><b>Type:</b> bool</para>
		/// </returns>
		/// <remarks>
		/// Use this getter to obtain any String Advanced Option variable.
		/// </remarks>
		/// <example>
		/// The following example the value of XS_DATABASE_ditectory variable to <b>xsDir</b>
		/// <code>
		/// // TS is of type GarlaDorSettings, Model is of type Model and Comp_1 is of type Component.
		/// string xsDir = "";
		/// TS.GetAdvancedOption("XS_DATABASE_Directory",ref xsDir);
		/// </code>
		/// </example>
		/// <param name="VariableName">
		/// <b>Type:</b> String
		/// </param>
		/// <param name="Value">
		/// <b>Type:</b> String
		/// </param>
		public static bool GetAdvancedOption(string VariableName, ref string Value)
		{
			dotGetAdvancedOption_t AdvancedOption;
			// The first request uses iteration 0, so follow-up requests for further parts start at
			// 1.
			int ValueIteration = 1;
			// The native side returns a long string in parts. A nonzero ValueStringIteration in
			// the reply means more parts follow.
			bool Success = GetAdvancedOption(VariableName, GetAdvancedOptionTypeEnum.DOT_GET_ADVANCED_OPTION_TYPE_STRING, out AdvancedOption);

			if (Success)
			{
				Value = AdvancedOption.aValueString;
			}
			// The condition reads the reply from the latest request. If a later part fails, the
			// loop ends and returns false, and Value keeps the parts already joined.
			while (Success && 0 != AdvancedOption.ValueStringIteration)
			{
				Success = GetAdvancedOption(VariableName, GetAdvancedOptionTypeEnum.DOT_GET_ADVANCED_OPTION_TYPE_STRING, ValueIteration, out AdvancedOption);
				ValueIteration++;

				if (Success)
				{
					Value += AdvancedOption.aValueString;
				}
			}
			return Success;
		}

		/// <summary>
		/// The Advanced Option getter. This method is overloaded.
		/// </summary>
		/// <returns><b>True</b> (success), or <b>False</b>
		/// <para><b>Type:</b> bool</para>
		/// </returns>
		/// <remarks>
		/// Use this getter to obtain any Double Advanced Option variable.
		/// </remarks>
		/// <example>
		/// The following example the value of XS_MERGE_COORDINATE_TOLerance variable to <b>tol</b>
		/// <code>
		/// // TS is of type GarlaDorSettings, Model is of type Model and Comp_1 is of type Component.
		/// double tol = 0.0;
		/// TS.GetAdvancedOption("XS_MERGE_COORDINATE_TOLERANCE",ref tol);
		/// </code>
		/// </example>
		/// <param name="VariableName">
		/// <b>Type:</b> String <br />
		/// </param>
		/// <param name="Value">
		/// <b>Type:</b> double <br />
		/// </param>
		public static bool GetAdvancedOption(string VariableName, ref double Value)
		{
			dotGetAdvancedOption_t AdvancedOption;
			bool Success = GetAdvancedOption(VariableName, GetAdvancedOptionTypeEnum.DOT_GET_ADVANCED_OPTION_TYPE_DOUBLE, out AdvancedOption);
			if (Success)
				Value = AdvancedOption.ValueDouble;
			return Success;
		}

		/// <summary>
		/// Gets the paths defined by an advanced option.
		/// </summary>
		/// <returns><b>True</b> (success), or <b>False</b>
		/// <para><b>Type:</b> bool</para>
		/// </returns>
		/// <remarks>
		/// Use this getter to get the advanced option defined paths (semi-colon separated list).
		/// </remarks>
		/// <example>
		/// The following gets all paths defined in XS_MACRO_DIRECTORY option
		/// <code>
		/// List&lt;string&gt; paths;
		/// GarlaDorSettings.GetAdvancedOptionPaths("XS_MACRO_DIRECTORY", out paths);
		/// </code>
		/// </example>
		/// <param name="advancedOption">
		/// <b>Type:</b> String <br />
		/// </param>
		/// <param name="paths">
		/// <b>Type:</b> List&lt;String&gt; <br />
		/// </param>
		/// <param name="errorHandler">
		/// <b>Type:</b> InvalidPathCallback <br />
		/// </param>
		public static bool GetAdvancedOptionPaths(string advancedOption, out List<string> paths, InvalidPathCallback errorHandler = null)
		{
			return GarlaDorSettingsHelper.GetAdvancedOptionPaths(advancedOption, out paths, errorHandler);
		}

		/// <summary>
		/// Callback for reporting invalid paths found in an advanced option.
		/// </summary>
		/// <param name="advancedOption"><b>Type:</b> String<br /></param>
		/// <param name="invalidString"><b>Type:</b> String<br /></param>
		/// <param name="exceptionMessage"><b>Type:</b> String<br /></param>
		public delegate void InvalidPathCallback(string advancedOption, string invalidString, string exceptionMessage);

		/// <summary>
		/// This is used to Get and Set Options defined under Options in Engineering settings.
		/// </summary>
		/// <param name="Options"><b>Type:</b> ClashCheckOptions<br /></param>
		/// <returns><b>True</b> (success), or <b>False</b>
		/// <para><b>Type:</b> bool</para>
		/// </returns>
		public static bool GetOptions(ref ClashCheckOptions Options)
		{
			if (Options == null)
				throw new ArgumentNullException("Options cannot be null");
			bool success = false;

			dotClashCheckOptions_t DotObj = new dotClashCheckOptions_t();
			// The same native entry point both reads and writes, and GetSet selects which one
			// happens.
			DotObj.GetSet = (int)GetSetOptionEnum.GET_OPTION;

			// A nonzero return means success. On failure Options is left unchanged.
			if (0 != DelegateProxy.Delegate.ExportGetSetClashCheckOptions(ref DotObj))
			{
				Options.BoltHeadDiameter = DotObj.BoltHeadDiameter;
				Options.NutThickness = DotObj.NutThickness;
				success = true;
			}
			return success;

		}

		/// <summary>
		/// This is used to Get and Set Options defined under Options in Engineering settings.
		/// </summary>
		/// <param name="Options"><b>Type:</b> ClashCheckOptions<br /></param>
		/// <returns><b>True</b> (success), or <b>False</b>
		/// <para><b>Type:</b> bool</para>
		/// </returns>
		public static bool SetOptions(ClashCheckOptions Options)
		{
			if (Options == null)
				throw new ArgumentNullException("Options cannot be null");

			bool success = false;

			dotClashCheckOptions_t DotObj = new dotClashCheckOptions_t();
			DotObj.GetSet = (int)GetSetOptionEnum.SET_OPTION;
			DotObj.BoltHeadDiameter = Options.BoltHeadDiameter;
			DotObj.NutThickness = Options.NutThickness;
			if (0 != DelegateProxy.Delegate.ExportGetSetClashCheckOptions(ref DotObj))
			{
				success = true;
			}
			return success;
		}

		/// <summary>
		/// This is used to Get and Set Options defined under Component in Engineering settings.
		/// </summary>
		/// <param name="Options"><b>Type:</b> ComponentOptions<br /></param>
		/// <returns><b>True</b> (success), or <b>False</b>
		/// <para><b>Type:</b> bool</para>
		/// </returns>
		/// <remarks>
		/// Old PartStartNumber format was <c>'position'</c>\StartNumber.
		/// New format is '[prefix]'<c>position</c>'[startnumber]'. If there's
		/// no prefix, then the backslash shall be discarded:
		/// '<c>1001</c>'
		/// '<c>1001</c>\<c>1002</c>-start number is formatted as \<c>1002</c>.
		/// </remarks>
		public static bool GetOptions(ref ComponentOptions Options)
		{
			if (Options == null)
				throw new ArgumentNullException("Options cannot be null");
	
			bool success = false;
			dotComponentOptions_t apiObj = new dotComponentOptions_t();
			apiObj.GetSet = (int)GetSetOptionEnum.GET_OPTION;
			// The backslash separates the position prefix from the start number in the native
			// string.
			char[] backslash = { '\\' };

			if (0 != DelegateProxy.Delegate.ExportGetSetComponentOptions(ref apiObj))
			{
				Options.FoldedPlateProfileName = apiObj.FoldedPlateProfileName;
				Options.PlateProfileName = apiObj.PlateProfileName;
				Options.BoltEdgeDistanceFactor = apiObj.BoltEdgeDistanceFactor;
				Options.BoltEdgeDistanceReference = (ComponentOptions.BoltEdgeDistanceReferenceEnum) apiObj.BoltEdgeDistanceReference;
				Options.BoltStandard = apiObj.BoltStandard;
				Options.BoltSize = apiObj.BoltSize;
				Options.PartMaterial = apiObj.PartMaterial;

				// Split the position prefix and start number apart for individual access
				try
				{
					// Split is limited to two pieces, so only the first backslash separates. For
					// example, "P\1001" gives prefix "P" and number 1001, "\1001" gives prefix ""
					// and 1001, and "1001" gives only the number. With no backslash, the prefix
					// property keeps its earlier value.
					string[] partWeldedToPrimary = apiObj.PartWeldedToPrimaryStartNumber.Split(backslash, 2);
					if (partWeldedToPrimary.GetLength(0) == 1)
					{
						Options.PartWeldedToPrimaryStartNumber = System.Convert.ToInt32(partWeldedToPrimary[0]);
					}
					else if (partWeldedToPrimary.GetLength(0) == 2)
					{
						Options.PartWeldedToPrimaryPositionPrefix = partWeldedToPrimary[0];
						Options.PartWeldedToPrimaryStartNumber = System.Convert.ToInt32(partWeldedToPrimary[1]);
					}

					string[] partWeldedToSecondary = apiObj.PartWeldedToSecondaryStartNumber.Split(backslash, 2);
					if (partWeldedToSecondary.GetLength(0) == 1)
					{
						Options.PartWeldedToSecondaryStartNumber = System.Convert.ToInt32(partWeldedToSecondary[0]);
					}
					else if (partWeldedToSecondary.GetLength(0) == 2)
					{
						Options.PartWeldedToSecondaryPositionPrefix = partWeldedToSecondary[0];
						Options.PartWeldedToSecondaryStartNumber = System.Convert.ToInt32(partWeldedToSecondary[1]);
					}

					// A string such as "A\B\3" splits into "A" and "B\3", and the number part then
					// fails to parse.
					string[] loosePartStartNumber = apiObj.LoosePartStartNumber.Split(backslash, 2);
					if (loosePartStartNumber.GetLength(0) == 1)
					{
						Options.LoosePartStartNumber = System.Convert.ToInt32(loosePartStartNumber[0]);
					}
					else if (loosePartStartNumber.GetLength(0) == 2)
					{
						Options.LoosePartPositionPrefix = loosePartStartNumber[0];
						Options.LoosePartStartNumber = System.Convert.ToInt32(loosePartStartNumber[1]);
					}

					string[] assemblyLoosePartStartNumber = apiObj.AssemblyLoosePartStartNumber.Split(backslash, 2);
					if (assemblyLoosePartStartNumber.GetLength(0) == 1)
					{
						Options.AssemblyLoosePartStartNumber = System.Convert.ToInt32(assemblyLoosePartStartNumber[0]);
					}
					else if (assemblyLoosePartStartNumber.GetLength(0) == 2)
					{
						Options.AssemblyLoosePartPositionPrefix = assemblyLoosePartStartNumber[0];
						Options.AssemblyLoosePartStartNumber = System.Convert.ToInt32(assemblyLoosePartStartNumber[1]);
					}
				}
				catch (Exception e)
				{
					// Only a parse failure becomes a false return. By then, fields parsed earlier
					// have already been written to Options. Other exceptions propagate, such as an
					// OverflowException for a number outside the int range.
					if (e is FormatException)
					{
						return false;
					}
					throw;
				}

				// Success is reported only after all four start numbers have parsed.
				success = true;
			}
			return success;
		}

		/// <summary>
		/// This is used to Get and Set Options defined under Component in Engineering settings.
		/// </summary>
		/// <param name="Options"><b>Type:</b> ComponentOptions<br /></param>
		/// <returns><b>True</b> (success), or <b>False</b>
		/// <para><b>Type:</b> bool</para>
		/// </returns>
		/// <remarks>
		/// Please read the remarks of <c>GetOptions</c> method to understand
		/// the start number semantics.
		/// </remarks>
		public static bool SetOptions(ComponentOptions Options)
		{
			if (Options == null)
				throw new ArgumentNullException("Options cannot be null");

			// While these could be prefixed with the position prefix,
			// it was so before and the user can intentionally set
			// '1-' prefix and everything is counted from 1, so do
			// not enforce the prefix here though it may look like
			// oversight first.
			if (Options.FoldedPlateProfileName.Length > 10)
				throw new OverflowException("Folded Plate Profile Name is too long");
			// These two names are read without a null check, so both must be non-null. Each allows
			// at most 10 characters.
			if (Options.PlateProfileName.Length > 10)
				throw new OverflowException("Plate Profile Name is too long");

			// Below do need to be enforced because of the plug-in edit dialog
			// setting them on on OK. Other access is regarded 'as-is'
			if (Options.BoltStandard != null && Options.BoltStandard.Length > 80)
				throw new OverflowException("Bolt Standard is too long");
			// The limits are 80 characters for the bolt standard, 20 for the bolt size and 31 for
			// the material. Null passes through unchecked.
			if (Options.BoltSize != null && Options.BoltSize.Length > 20)
				throw new OverflowException("Bolt Size is too long");
			if (Options.PartMaterial != null && Options.PartMaterial.Length > 31)
				throw new OverflowException("Part Material is too long");

			bool success = false;
			dotComponentOptions_t apiObj = new dotComponentOptions_t();
			apiObj.GetSet = (int)GetSetOptionEnum.SET_OPTION;
			apiObj.FoldedPlateProfileName = Options.FoldedPlateProfileName;
			apiObj.PlateProfileName = Options.PlateProfileName;
			apiObj.BoltEdgeDistanceFactor = Options.BoltEdgeDistanceFactor;
			apiObj.BoltEdgeDistanceReference = (int) Options.BoltEdgeDistanceReference;
			apiObj.BoltStandard = Options.BoltStandard;
			apiObj.BoltSize = Options.BoltSize;
			apiObj.PartMaterial = Options.PartMaterial;

			// Format the position prefix and start number from the separate fields :
			// '<prefix>'<startnumber>, or '<startnumber>' if there's no prefix
			StringBuilder partStartNumberBuilder = new StringBuilder("\\", 20);
			try
			{
				partStartNumberBuilder.Insert(0, Options.PartWeldedToPrimaryPositionPrefix);
				partStartNumberBuilder.Append(Options.PartWeldedToPrimaryStartNumber.ToString());
				apiObj.PartWeldedToPrimaryStartNumber = partStartNumberBuilder.ToString();
			}
			catch (ArgumentOutOfRangeException e)
			{
				// This reports the problem as an OverflowException, the same type the length
				// checks above throw.
				throw new OverflowException(e.ParamName + " is too long");
			}

			// A new builder is needed for each field, otherwise the previous field's text would
			// stay in front of this one.
			partStartNumberBuilder = new StringBuilder("\\", 20);
			try
			{
				partStartNumberBuilder.Insert(0, Options.PartWeldedToSecondaryPositionPrefix);
				partStartNumberBuilder.Append(Options.PartWeldedToSecondaryStartNumber.ToString());
				apiObj.PartWeldedToSecondaryStartNumber = partStartNumberBuilder.ToString();
			}
			catch (ArgumentOutOfRangeException e)
			{
				throw new OverflowException(e.ParamName + " is too long");
			}

			partStartNumberBuilder = new StringBuilder("\\", 20);
			try
			{
				partStartNumberBuilder.Insert(0, Options.LoosePartPositionPrefix);
				partStartNumberBuilder.Append(Options.LoosePartStartNumber.ToString());
				apiObj.LoosePartStartNumber = partStartNumberBuilder.ToString();
			}
			catch (ArgumentOutOfRangeException e)
			{
				throw new OverflowException(e.ParamName + " is too long");
			}

			partStartNumberBuilder = new StringBuilder("\\", 20);
			try
			{
				partStartNumberBuilder.Insert(0, Options.AssemblyLoosePartPositionPrefix);
				partStartNumberBuilder.Append(Options.AssemblyLoosePartStartNumber.ToString());
				apiObj.AssemblyLoosePartStartNumber = partStartNumberBuilder.ToString();
			}
			catch (ArgumentOutOfRangeException e)
			{
				throw new OverflowException(e.ParamName + " is too long");
			}

			if (0 != DelegateProxy.Delegate.ExportGetSetComponentOptions(ref apiObj))
			{
				success = true;
			}

			return success;
		}


	    /// <summary>
	    /// Checks if a tool option in the checkbox section is On/Off.
	    /// </summary>
	    /// <param name="toolOptionName"><b>Type:</b> string<br /></param>
	    /// <returns><b>True</b> (On), or <b>False</b> (Off)
	    /// <para><b>Type:</b> bool</para>
	    /// </returns>
	    public static bool IsToolOptionOn(string toolOptionName)
	    {
	        // Pass one of the ToolOptionNames constants. A nonzero native value means the option
	        // is on.
	        return DelegateProxy.Delegate.ExportGetToolOptionValue(ref toolOptionName) != 0 ? true : false;
	    }

		/// <summary>
		/// Checks if Pour Management feature is enabled or disabled under GarlaDor.
		/// </summary>
		/// <returns><b>True</b> (Pour Management feature is enabled), or <b>False</b> (Pour Management feature is disabled)
		/// <para><b>Type:</b> bool</para>
		/// </returns>
		public static bool IsPourEnabled()
        {
            var enabled = true;
            // The call runs before enabled is read, so the right operand sees the fetched value.
            // If the read fails, the result is false whatever enabled holds, and the initial true
            // only fills the ref argument.
            return GetAdvancedOption(GarlaDorVariables.PourManagementOptionName, ref enabled) & enabled;
        }

        /// <summary>
        /// Collection of multiselect options in the Tool Options dialog.
        /// </summary>
        public static class ToolOptionNames
        {
            /// <summary>
            /// These strings are passed as they are to IsToolOptionOn, so they must match the
            /// native option names exactly, including case.
            /// </summary>
            public const string All = "sel_all";
            public const string Joints = "sel_joints";
            public const string Parts = "sel_parts";
            public const string Surfaces = "sel_surfaces";
            public const string Points = "sel_points";
            public const string ConstructionLines = "sel_construction_lines";
            public const string ReferenceModels = "sel_reference_models";
            public const string Grid = "sel_grid";
            public const string GridLine = "sel_grid_line";
            public const string Weldings = "sel_weldings";
            public const string Cuts = "sel_cuts";
            public const string Views = "sel_views";
            public const string Screws = "sel_screws";
            public const string SingleScrews = "sel_single_screws";
            public const string Rebars = "sel_rebars";
            public const string RebarGroup = "sel_rebar_group";
            public const string RebarSingle = "sel_single_rebars";
            public const string PourBreaks = "sel_pour_breaks";
            public const string Planes = "sel_planes";
            public const string Distances = "sel_distances";
            public const string Loads = "sel_loads";
            public const string AnalysisParts = "sel_analysisparts";
            public const string AnalysisNodes = "sel_analysisnodes";
            public const string AnalysisNodeLinks = "sel_analysisnodelinks";
            public const string CustomObjects = "sel_custom_objects";
            public const string ObjectsInJoints = "sel_objects_in_joints";

            public const string SelectAssemblies = "select_assemblies";
            public const string SelectObjectsInAssemblies = "select_objects_in_assemblies";
            public const string SelectTasks = "select_tasks";

            public const string DisplaySelectionFilterDialog = "display_select_filter";

            /// <summary>
            /// Do extra task after picking a part. This will be used mostly for tasks 
            /// which may not be supported in all situation.
            /// </summary>
            public const string DirectManipulation = "DirectModificationButton";
        }

		/// <summary>
		/// The Advanced Option getter helper routine
		/// </summary>
		private static bool GetAdvancedOption(string VariableName, GetAdvancedOptionTypeEnum Type, out dotGetAdvancedOption_t AdvancedOption)
		{
			bool success = false;
			// Iteration 0 asks for the first part of the value.
			AdvancedOption = new dotGetAdvancedOption_t(VariableName, (int)Type, 0);

			if (0 != DelegateProxy.Delegate.ExportGetAdvancedOption(ref AdvancedOption))
			{
				success = true;
			}
			return success;
		}

		/// <summary>
		/// The Advanced Option getter helper routine for multi loop
		/// </summary>
		private static bool GetAdvancedOption(string VariableName, GetAdvancedOptionTypeEnum Type, int ValueStringIteration, out dotGetAdvancedOption_t AdvancedOption)
		{
			bool success = false;
			// A nonzero iteration asks for a later part of a string value that the native side
			// returns in pieces.
			AdvancedOption = new dotGetAdvancedOption_t(VariableName, (int)Type, ValueStringIteration);

			if (0 != DelegateProxy.Delegate.ExportGetAdvancedOption(ref AdvancedOption))
			{
				success = true;
			}
			return success;
		}
	}

	/// <summary>
	/// Collection of <see cref="GarlaDorSettings"/> variable names.
	/// </summary>
	/// <remarks>
	/// Newly added options here won't be found by <see cref="GarlaDorSettings.GetAdvancedOption(string,ref string)"/>
	/// unless <see cref="Add"/> is called before. That function exposes the internal
	/// collection of names dictionary to make editing possible as needed.
	/// </remarks>
	public static class GarlaDorVariables
	{
		/// <summary>
		/// Name of the advanced option that enables pour management.
		/// </summary>
		public const string PourManagementOptionName = "XS_ENABLE_POUR_MANAGEMENT";

		/// <summary>
		/// The static constructor creates this before any Add, Get or ContainsVariable call, with
		/// XSBIN and USERNAME already registered.
		/// </summary>
		private static readonly VariablesHelper Instance;

		static GarlaDorVariables()
		{
			Instance = new VariablesHelper();

			Add("XSBIN");

			Add("USERNAME");
		}

		/// <summary>
		/// A name has to be added here before Get or ContainsVariable can see it.
		/// </summary>
		public static void Add(string key)
		{
			Instance.Add(key);
		}

		public static string Get(string key)
		{
			return Instance.Get(key);
		}

		public static bool ContainsVariable(string key)
		{
			return Instance.ContainsVariable(key);
		}
	}

	/// <summary>
	/// Component macro options
	/// </summary>
	/// <remarks>
	/// Use this to get and set component options.
	/// </remarks>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("21CA8BA6-ABBC-4386-A7C4-44A0D88D9CAF")]
	public sealed class ComponentOptions
	{
		/// <summary>
		/// Key to the reference of the generated bolt edge distance
		/// </summary>
		public enum BoltEdgeDistanceReferenceEnum : int
		{
			/// <summary>
			/// BOLT_DIAMETER
			/// </summary>
			BOLT_DIAMETER = 0,
			/// <summary>
			/// HOLE_DIAMETER
			/// </summary>
			HOLE_DIAMETER,
		}

		/// <summary>
		/// Profile name of plate
		/// </summary>
		public string PlateProfileName { get; set; }
		/// <summary>
		/// Profile name of folded plate
		/// </summary>
		public string FoldedPlateProfileName { get; set; }
		/// <summary>
		/// Factor of bolt diameter or hole diameter 0.3 - 5
		/// </summary>
		public double BoltEdgeDistanceFactor { get; set; }
		/// <summary>
		/// The reference member to the generated bolt edge distance
		/// </summary>
		public BoltEdgeDistanceReferenceEnum BoltEdgeDistanceReference { get; set; }
		/// <summary>
		/// Bolt standard
		/// </summary>
		public string BoltStandard { get; set; }
		/// <summary>
		/// Bolt size
		/// </summary>
		public string BoltSize { get; set; }
		/// <summary>
		/// Default name of part material
		/// </summary>
		public string PartMaterial { get; set; }
		/// <summary>
		/// Start number for parts welded to primary
		/// </summary>
		public int PartWeldedToPrimaryStartNumber { get; set; }
        /// <summary>
        /// Position prefix name for parts welded to primary
        /// </summary>
        public string PartWeldedToPrimaryPositionPrefix { get; set; }
        /// <summary>
		/// Start number for parts welded to secondary
		/// </summary>
		public int PartWeldedToSecondaryStartNumber { get; set; }
        /// <summary>
        /// Position prefix name for parts welded to secondary
        /// </summary>
        public string PartWeldedToSecondaryPositionPrefix { get; set; }
        /// <summary>
		/// Start number for loose parts
		/// </summary>
		public int LoosePartStartNumber { get; set; }
        /// <summary>
        /// Position prefix name for loose parts
        /// </summary>
        public string LoosePartPositionPrefix { get; set; }
        /// <summary>
		/// Start number for assembly loose parts
		/// </summary>
		public int AssemblyLoosePartStartNumber { get; set; }
        /// <summary>
        /// Position prefix name for assembly loose parts
        /// </summary>
        public string AssemblyLoosePartPositionPrefix { get; set; }
    }
}
