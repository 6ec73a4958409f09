/*
 * Holds the filter expressions for the "co_pour_unit" category inside a sealed class with an
 * internal constructor. Every nested constructor passes its base a name of "PourUnit." plus its
 * class name, the category, a property key and a label key. Name and Guid are fixed string
 * filters, and the Custom classes take the key from the caller and use it as the label.
 */
namespace GarlaDor.Filtering.Categories
{
	public sealed class PourUnitFilterExpressions
	{
		private const string Category = "co_pour_unit";

		private const string CategoryKey = "PourUnit.";
		
		internal PourUnitFilterExpressions()
		{
		}

		[System.Serializable]
		public class CustomBoolean : BooleanFilterExpression
		{
			public CustomBoolean(string UserAttribute) : base(string.Concat("PourUnit.", typeof(PourUnitFilterExpressions.CustomBoolean).Name), "co_pour_unit", UserAttribute, UserAttribute)
			{
			}
		}

		[System.Serializable]
		public class CustomDateTime : DateTimeFilterExpression
		{
			public CustomDateTime(string UserAttribute) : base(string.Concat("PourUnit.", typeof(PourUnitFilterExpressions.CustomDateTime).Name), "co_pour_unit", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomNumber : NumericFilterExpression
		{
			public CustomNumber(string UserAttribute) : base(string.Concat("PourUnit.", typeof(PourUnitFilterExpressions.CustomNumber).Name), "co_pour_unit", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomString : StringFilterExpression
		{
			public CustomString(string UserAttribute) : base(string.Concat("PourUnit.", typeof(PourUnitFilterExpressions.CustomString).Name), "co_pour_unit", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public sealed class Name : StringFilterExpression
		{
			public Name(): base(string.Concat("PourUnit.", typeof(PourUnitFilterExpressions.Name).Name), "co_pour_unit", "proNAME", "albl_Name")
			{
			}
		}

		[System.Serializable]
		public sealed class Guid : StringFilterExpression
		{
			public Guid(): base(string.Concat("PourUnit.", typeof(PourUnitFilterExpressions.Guid).Name), "co_pour_unit", "proGUID", "albl_Guid")
			{
			}
		}
	}
}
