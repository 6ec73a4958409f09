/*
 * Supplies only the four Custom filter expression types for the "reference_object" category,
 * nested in a sealed holder that cannot be created outside its assembly. Each takes a property key
 * from the caller and passes it as both key and label. The name is "ReferenceObject" plus the
 * class name, such as "ReferenceObjectCustomNumber".
 */
namespace GarlaDor.Filtering.Categories
{
	public sealed class ReferenceObjectFilterExpressions
	{
		private const string Category = "reference_object";

		/// <summary>
		/// No separator follows this key, unlike "PourBreak." or "Part.", so names run straight
		/// into the class name.
		/// </summary>
		private const string CategoryKey = "ReferenceObject";
		
		internal ReferenceObjectFilterExpressions()
		{
		}

		[System.Serializable]
		public class CustomBoolean : BooleanFilterExpression
		{
			public CustomBoolean(string UserAttribute) : base(string.Concat("ReferenceObject", typeof(ReferenceObjectFilterExpressions.CustomBoolean).Name), "reference_object", UserAttribute, UserAttribute)
			{
			}
		}

		[System.Serializable]
		public class CustomDateTime : DateTimeFilterExpression
		{
			public CustomDateTime(string UserAttribute) : base(string.Concat("ReferenceObject", typeof(ReferenceObjectFilterExpressions.CustomDateTime).Name), "reference_object", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomNumber : NumericFilterExpression
		{
			public CustomNumber(string UserAttribute) : base(string.Concat("ReferenceObject", typeof(ReferenceObjectFilterExpressions.CustomNumber).Name), "reference_object", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomString : StringFilterExpression
		{
			public CustomString(string UserAttribute) : base(string.Concat("ReferenceObject", typeof(ReferenceObjectFilterExpressions.CustomString).Name), "reference_object", UserAttribute, UserAttribute)
			{
			}
		}
	}
}
