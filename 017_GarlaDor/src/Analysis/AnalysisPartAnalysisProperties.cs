/*
 * Holds three settable analysis settings for a part: the class, the built-up mode and the design
 * group. It also has a physical-freeze flag that code outside the assembly can only read.
 */
using System.Runtime.InteropServices;

namespace GarlaDor.Analysis
{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("725F9C45-4B33-4796-A714-05F682EEDD49")]
	public sealed class AnalysisPartAnalysisProperties
	{
		public enum AnalysisClassEnum
		{
			/// <summary>
			/// Column.
			/// </summary>
			ANALYSIS_CLASS_COLUMN = 1,
			/// <summary>
			/// Beam.
			/// </summary>
			ANALYSIS_CLASS_BEAM = 2,
			/// <summary>
			/// Wall.
			/// </summary>
			ANALYSIS_CLASS_WALL = 3,
			/// <summary>
			/// Slab.
			/// </summary>
			ANALYSIS_CLASS_SLAB = 4,
			/// <summary>
			/// Contour plate.
			/// </summary>
			ANALYSIS_CLASS_CONTOUR_PLATE = 5,
			/// <summary>
			/// Secondary member.
			/// </summary>
			ANALYSIS_CLASS_SECONDARY = 99,
			/// <summary>
			/// Bracing member.
			/// </summary>
			ANALYSIS_CLASS_BRACING = 99,
			/// <summary>
			/// Secondary member.
			/// </summary>
			ANALYSIS_CLASS_SECONDARY_MEMBER = 100
		}

		public enum BuiltupEnum
		{
			BUILTUP_AUTO = 9,
			BUILTUP_NONE = 0,
			BUILTUP_MAIN_PART = 1,
			BUILTUP_SUB_PART = 2,
			BUILTUP_SUB_PART_BEAM = 3,
			BUILTUP_SUB_PART_COLUMN = 4
		}

		/// <summary>
		/// New instances start as beams, with value 2.
		/// </summary>
		private AnalysisClassEnum _AnalysisClass = AnalysisClassEnum.ANALYSIS_CLASS_BEAM;

		/// <summary>
		/// Left at its default, so a new instance reads BUILTUP_NONE (0), not BUILTUP_AUTO (9),
		/// even though AUTO is listed first.
		/// </summary>
		private BuiltupEnum _BuiltupMode;

		private string _DesignGroup = "";

		public AnalysisClassEnum AnalysisClass
		{

			get
			{
				return _AnalysisClass;
			}
			set
			{
				_AnalysisClass = value;

			}

		}

		public BuiltupEnum BuiltupMode
		{

			get
			{
				return _BuiltupMode;
			}
			set
			{
				_BuiltupMode = value;

			}

		}

		public string DesignGroup
		{

			get
			{
				return _DesignGroup;
			}
			set
			{
				_DesignGroup = value;

			}

		}

		/// <summary>
		/// Internal field behind a getter-only property. Code in this assembly sets it directly,
		/// while outside callers can only read it. It starts false.
		/// </summary>
		internal bool _PhysicalFreezed = false;

		public bool PhysicalFreezed
		{

			get
			{
				return _PhysicalFreezed;
			}

		}

	}
}
