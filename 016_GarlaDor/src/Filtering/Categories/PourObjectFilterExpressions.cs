/*
 * Declares the filter expressions for the "co_pour_object" category as nested types of a sealed
 * holder that only its own assembly can instantiate. Each nested constructor joins "PourObject."
 * with its own class name and hands that, the category, a property key and a label key to its
 * base. Every fixed class here is a string filter, including PourPhase. The Custom classes take
 * the property key from the caller and reuse it as the label.
 */
namespace GarlaDor.Filtering.Categories
{
	public sealed class PourObjectFilterExpressions
	{
		private const string Category = "co_pour_object";

		/// <summary>
		/// The trailing dot gives names such as "PourObject.PourNumber".
		/// </summary>
		private const string CategoryKey = "PourObject.";
		
		internal PourObjectFilterExpressions()
		{
		}

		[System.Serializable]
		public class CustomBoolean : BooleanFilterExpression
		{
			public CustomBoolean(string UserAttribute) : base(string.Concat("PourObject.", typeof(PourObjectFilterExpressions.CustomBoolean).Name), "co_pour_object", UserAttribute, UserAttribute)
			{
			}
		}

		[System.Serializable]
		public class CustomDateTime : DateTimeFilterExpression
		{
			public CustomDateTime(string UserAttribute) : base(string.Concat("PourObject.", typeof(PourObjectFilterExpressions.CustomDateTime).Name), "co_pour_object", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomNumber : NumericFilterExpression
		{
			public CustomNumber(string UserAttribute) : base(string.Concat("PourObject.", typeof(PourObjectFilterExpressions.CustomNumber).Name), "co_pour_object", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomString : StringFilterExpression
		{
			public CustomString(string UserAttribute) : base(string.Concat("PourObject.", typeof(PourObjectFilterExpressions.CustomString).Name), "co_pour_object", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public sealed class PourNumber : StringFilterExpression
		{
			public PourNumber(): base(string.Concat("PourObject.", typeof(PourObjectFilterExpressions.PourNumber).Name), "co_pour_object", "proPOUR_NUMBER", "albl_Pour_number")
			{
			}
		}

		[System.Serializable]
		public sealed class PourType : StringFilterExpression
		{
			public PourType(): base(string.Concat("PourObject.", typeof(PourObjectFilterExpressions.PourType).Name), "co_pour_object", "proPOUR_TYPE", "albl_Pour_type")
			{
			}
		}

		[System.Serializable]
		public sealed class ConcreteMixture : StringFilterExpression
		{
			public ConcreteMixture(): base(string.Concat("PourObject.", typeof(PourObjectFilterExpressions.ConcreteMixture).Name), "co_pour_object", "proPOUR_CONCRETE_MIXTURE", "albl_Pour_concrete_mixture")
			{
			}
		}

		[System.Serializable]
		public sealed class Material : StringFilterExpression
		{
			public Material(): base(string.Concat("PourObject.", typeof(PourObjectFilterExpressions.Material).Name), "co_pour_object", "proMATERIAL", "albl_Material")
			{
			}
		}

		[System.Serializable]
		public sealed class PourPhase : StringFilterExpression
		{
			public PourPhase(): base(string.Concat("PourObject.", typeof(PourObjectFilterExpressions.PourPhase).Name), "co_pour_object", "proPOUR_PHASE", "albl_Pour_phase")
			{
			}
		}
	}
}
