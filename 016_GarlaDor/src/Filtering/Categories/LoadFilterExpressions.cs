/*
 * Groups the point-load filter expression types as nested classes of a sealed holder that only its
 * own assembly can construct. Every nested constructor calls its base with four strings: a name
 * made of "Load" plus the nested class's own name, the category "loadm_pointload", a property key
 * and a label key. The Custom classes take the key from the caller and reuse it as the label,
 * while Group, Phase and Type fix both.
 */
namespace GarlaDor.Filtering.Categories
{
	public sealed class LoadFilterExpressions
	{
		/// <summary>
		/// Each nested constructor passes this same text as its second base argument.
		/// </summary>
		private const string Category = "loadm_pointload";

		private const string CategoryKey = "Load";
		
		internal LoadFilterExpressions()
		{
		}

		[System.Serializable]
		public class CustomBoolean : BooleanFilterExpression
		{
			/// <summary>
			/// For a caller passing "X", the base receives "LoadCustomBoolean", "loadm_pointload",
			/// "X", "X"; typeof names this declared class, so a subclass still gets the same name.
			/// </summary>
			public CustomBoolean(string UserAttribute) : base(string.Concat("Load", typeof(LoadFilterExpressions.CustomBoolean).Name), "loadm_pointload", UserAttribute, UserAttribute)
			{
			}
		}

		[System.Serializable]
		public class CustomDateTime : DateTimeFilterExpression
		{
			public CustomDateTime(string UserAttribute) : base(string.Concat("Load", typeof(LoadFilterExpressions.CustomDateTime).Name), "loadm_pointload", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomNumber : NumericFilterExpression
		{
			public CustomNumber(string UserAttribute) : base(string.Concat("Load", typeof(LoadFilterExpressions.CustomNumber).Name), "loadm_pointload", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomString : StringFilterExpression
		{
			public CustomString(string UserAttribute) : base(string.Concat("Load", typeof(LoadFilterExpressions.CustomString).Name), "loadm_pointload", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public sealed class Group : StringFilterExpression
		{
			public Group(): base(string.Concat("Load", typeof(LoadFilterExpressions.Group).Name), "loadm_pointload", "LGROUP.NAME", "albl_Load_group")
			{
			}
		}

		[System.Serializable]
		public sealed class Phase : NumericFilterExpression
		{
			public Phase(): base(string.Concat("Load", typeof(LoadFilterExpressions.Phase).Name), "loadm_pointload", "proPHASE", "albl_Phase")
			{
			}
		}

		[System.Serializable]
		public sealed class Type : StringFilterExpression
		{
			public Type(): base(string.Concat("Load", typeof(LoadFilterExpressions.Type).Name), "loadm_pointload", @"TypeName", "albl_Load_type")
			{
			}
		}
	}
}
