/*
 * Defines the filter expressions for the "CoRebar.Group" category as nested types of a sealed
 * holder with an internal constructor, so outside code only uses the nested classes. Each nested
 * constructor passes four strings to its base: a name formed from "ReinforcingBar" and its own
 * class name, the category, a property key and a label key. The fixed classes each pin one
 * property and choose a string or numeric base for it. The four Custom classes are unsealed and
 * take the property key from the caller, reusing it as the label.
 */
namespace GarlaDor.Filtering.Categories
{
	public sealed class ReinforcingBarFilterExpressions
	{
		/// <summary>
		/// This value contains a dot, but it is passed whole as the category argument and is not
		/// split or joined here.
		/// </summary>
		private const string Category = "CoRebar.Group";

		/// <summary>
		/// This key has no trailing dot, so names read like "ReinforcingBarDiameter".
		/// </summary>
		private const string CategoryKey = "ReinforcingBar";
		
		internal ReinforcingBarFilterExpressions()
		{
		}

		[System.Serializable]
		public class CustomBoolean : BooleanFilterExpression
		{
			/// <summary>
			/// With "Grade" the base gets "ReinforcingBarCustomBoolean", "CoRebar.Group", "Grade",
			/// "Grade". A subclass keeps that name because typeof names the declared class, and it
			/// must add its own Serializable attribute since that attribute is not inherited.
			/// </summary>
			public CustomBoolean(string UserAttribute) : base(string.Concat("ReinforcingBar", typeof(ReinforcingBarFilterExpressions.CustomBoolean).Name), "CoRebar.Group", UserAttribute, UserAttribute)
			{
			}
		}

		[System.Serializable]
		public class CustomDateTime : DateTimeFilterExpression
		{
			public CustomDateTime(string UserAttribute) : base(string.Concat("ReinforcingBar", typeof(ReinforcingBarFilterExpressions.CustomDateTime).Name), "CoRebar.Group", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomNumber : NumericFilterExpression
		{
			public CustomNumber(string UserAttribute) : base(string.Concat("ReinforcingBar", typeof(ReinforcingBarFilterExpressions.CustomNumber).Name), "CoRebar.Group", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomString : StringFilterExpression
		{
			public CustomString(string UserAttribute) : base(string.Concat("ReinforcingBar", typeof(ReinforcingBarFilterExpressions.CustomString).Name), "CoRebar.Group", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public sealed class Class : NumericFilterExpression
		{
			public Class(): base(string.Concat("ReinforcingBar", typeof(ReinforcingBarFilterExpressions.Class).Name), "CoRebar.Group", "proCLASS", "albl_Class")
			{
			}
		}

		[System.Serializable]
		public sealed class Diameter : NumericFilterExpression
		{
			public Diameter(): base(string.Concat("ReinforcingBar", typeof(ReinforcingBarFilterExpressions.Diameter).Name), "CoRebar.Group", "proREBAR_DIAMETER", "albl_Diameter")
			{
			}
		}

		[System.Serializable]
		public sealed class JoinType : StringFilterExpression
		{
			public JoinType(): base(string.Concat("ReinforcingBar", typeof(ReinforcingBarFilterExpressions.JoinType).Name), "CoRebar.Group", "proSPLICE_TYPE", "albl_Rebar_splice_joint_type")
			{
			}
		}

		[System.Serializable]
		public sealed class Length : NumericFilterExpression
		{
			public Length(): base(string.Concat("ReinforcingBar", typeof(ReinforcingBarFilterExpressions.Length).Name), "CoRebar.Group", "proLENGTH", "albl_Length")
			{
			}
		}

		[System.Serializable]
		public sealed class Material : StringFilterExpression
		{
			public Material(): base(string.Concat("ReinforcingBar", typeof(ReinforcingBarFilterExpressions.Material).Name), "CoRebar.Group", "proMATERIAL", "albl_Material")
			{
			}
		}

		[System.Serializable]
		public sealed class Name : StringFilterExpression
		{
			public Name(): base(string.Concat("ReinforcingBar", typeof(ReinforcingBarFilterExpressions.Name).Name), "CoRebar.Group", "proNAME", "albl_Name")
			{
			}
		}

		[System.Serializable]
		public sealed class NumberingSeries : StringFilterExpression
		{
			public NumberingSeries(): base(string.Concat("ReinforcingBar", typeof(ReinforcingBarFilterExpressions.NumberingSeries).Name), "CoRebar.Group", "proREBAR_NUMBERING_SERIES", "albl_Numbering_series")
			{
			}
		}

		[System.Serializable]
		public sealed class Phase : NumericFilterExpression
		{
			public Phase(): base(string.Concat("ReinforcingBar", typeof(ReinforcingBarFilterExpressions.Phase).Name), "CoRebar.Group", "proPHASE", "albl_Phase")
			{
			}
		}

		[System.Serializable]
		public sealed class Position : StringFilterExpression
		{
			public Position(): base(string.Concat("ReinforcingBar", typeof(ReinforcingBarFilterExpressions.Position).Name), "CoRebar.Group", "proSPLICE_BAR_POSITION", "albl_Bar_positions")
			{
			}
		}

		[System.Serializable]
		public sealed class PositionNumber : StringFilterExpression
		{
			public PositionNumber(): base(string.Concat("ReinforcingBar", typeof(ReinforcingBarFilterExpressions.PositionNumber).Name), "CoRebar.Group", "proNUMBERING_POSITION", "albl_Position_number")
			{
			}
		}

		[System.Serializable]
		public sealed class Prefix : StringFilterExpression
		{
			public Prefix(): base(string.Concat("ReinforcingBar", typeof(ReinforcingBarFilterExpressions.Prefix).Name), "CoRebar.Group", "proSERIE", "albl_Prefix")
			{
			}
		}

		[System.Serializable]
		public sealed class Shape : StringFilterExpression
		{
			public Shape(): base(string.Concat("ReinforcingBar", typeof(ReinforcingBarFilterExpressions.Shape).Name), "CoRebar.Group", "REBAR.SHAPE", "albl_Shape")
			{
			}
		}

		[System.Serializable]
		public sealed class Size : StringFilterExpression
		{
			public Size(): base(string.Concat("ReinforcingBar", typeof(ReinforcingBarFilterExpressions.Size).Name), "CoRebar.Group", "proREBAR_SIZE", "albl_Size")
			{
			}
		}

		[System.Serializable]
		public sealed class StartNumber : NumericFilterExpression
		{
			public StartNumber(): base(string.Concat("ReinforcingBar", typeof(ReinforcingBarFilterExpressions.StartNumber).Name), "CoRebar.Group", "proSTARTNUMBER", "albl_Start_number")
			{
			}
		}
	}
}
