/*
 * Defines the filter expressions for the "co_part" category as nested types of a sealed holder
 * with an internal constructor. Each nested constructor forwards four strings to its base: a name
 * joined from "Part." and the nested class name, the category, a property key and a label key. The
 * fixed classes each pin one property and choose a string or numeric base for it. The Custom
 * classes take the property key from the caller and repeat it as the label.
 */
namespace GarlaDor.Filtering.Categories
{
	public sealed class PartFilterExpressions
	{
		private const string Category = "co_part";

		/// <summary>
		/// This key ends with a dot, so names come out as "Part.Class" or "Part.CustomString",
		/// unlike holders whose key has no separator.
		/// </summary>
		private const string CategoryKey = "Part.";
		
		internal PartFilterExpressions()
		{
		}

		[System.Serializable]
		public class CustomBoolean : BooleanFilterExpression
		{
			/// <summary>
			/// With "Weight" the base gets "Part.CustomBoolean", "co_part", "Weight", "Weight".
			/// Because typeof names the declared class, a subclass keeps that name, and it needs
			/// its own Serializable attribute because that attribute is not inherited.
			/// </summary>
			public CustomBoolean(string UserAttribute) : base(string.Concat("Part.", typeof(PartFilterExpressions.CustomBoolean).Name), "co_part", UserAttribute, UserAttribute)
			{
			}
		}

		[System.Serializable]
		public class CustomDateTime : DateTimeFilterExpression
		{
			public CustomDateTime(string UserAttribute) : base(string.Concat("Part.", typeof(PartFilterExpressions.CustomDateTime).Name), "co_part", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomNumber : NumericFilterExpression
		{
			public CustomNumber(string UserAttribute) : base(string.Concat("Part.", typeof(PartFilterExpressions.CustomNumber).Name), "co_part", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomString : StringFilterExpression
		{
			public CustomString(string UserAttribute) : base(string.Concat("Part.", typeof(PartFilterExpressions.CustomString).Name), "co_part", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public sealed class Class : NumericFilterExpression
		{
			public Class(): base(string.Concat("Part.", typeof(PartFilterExpressions.Class).Name), "co_part", "proCLASS", "albl_Class")
			{
			}
		}

		[System.Serializable]
		public sealed class Finish : StringFilterExpression
		{
			public Finish(): base(string.Concat("Part.", typeof(PartFilterExpressions.Finish).Name), "co_part", "proFinish", "albl_Finish")
			{
			}
		}

		[System.Serializable]
		public sealed class Lot : NumericFilterExpression
		{
			public Lot(): base(string.Concat("Part.", typeof(PartFilterExpressions.Lot).Name), "co_part", "proLOT", "albl_Lot")
			{
			}
		}

		[System.Serializable]
		public sealed class Material : StringFilterExpression
		{
			public Material(): base(string.Concat("Part.", typeof(PartFilterExpressions.Material).Name), "co_part", "proMATERIAL", "albl_Material")
			{
			}
		}

		[System.Serializable]
		public sealed class Name : StringFilterExpression
		{
			public Name(): base(string.Concat("Part.", typeof(PartFilterExpressions.Name).Name), "co_part", "proNAME", "albl_Name")
			{
			}
		}

		[System.Serializable]
		public sealed class NumberingSeries : StringFilterExpression
		{
			public NumberingSeries(): base(string.Concat("Part.", typeof(PartFilterExpressions.NumberingSeries).Name), "co_part", "proPartSeries", "albl_Numbering_series")
			{
			}
		}

		[System.Serializable]
		public sealed class Phase : NumericFilterExpression
		{
			public Phase(): base(string.Concat("Part.", typeof(PartFilterExpressions.Phase).Name), "co_part", "proPHASE", "albl_Phase")
			{
			}
		}

		[System.Serializable]
		public sealed class PositionNumber : StringFilterExpression
		{
			public PositionNumber(): base(string.Concat("Part.", typeof(PartFilterExpressions.PositionNumber).Name), "co_part", "proNUMBERING_POSITION", "albl_Position_number")
			{
			}
		}

		[System.Serializable]
		public sealed class Prefix : StringFilterExpression
		{
			public Prefix(): base(string.Concat("Part.", typeof(PartFilterExpressions.Prefix).Name), "co_part", "proSERIE", "albl_Prefix")
			{
			}
		}

		[System.Serializable]
		public sealed class PrimaryPart : StringFilterExpression
		{
			public PrimaryPart(): base(string.Concat("Part.", typeof(PartFilterExpressions.PrimaryPart).Name), "co_part", "proPrimaryPart", "albl_Primary_part")
			{
			}
		}

		[System.Serializable]
		public sealed class Profile : StringFilterExpression
		{
			public Profile(): base(string.Concat("Part.", typeof(PartFilterExpressions.Profile).Name), "co_part", "proPROFILE", "albl_Profile")
			{
			}
		}

		[System.Serializable]
		public sealed class StartNumber : NumericFilterExpression
		{
			public StartNumber(): base(string.Concat("Part.", typeof(PartFilterExpressions.StartNumber).Name), "co_part", "proSTARTNUMBER", "albl_Start_number")
			{
			}
		}

		[System.Serializable]
		public sealed class PourPhase : NumericFilterExpression
		{
			public PourPhase(): base(string.Concat("Part.", typeof(PartFilterExpressions.PourPhase).Name), "co_part", "proPOUR_PHASE", "albl_Pour_phase")
			{
			}
		}
	}
}
