/*
 * Provides only the four Custom filter expression types for the "co_pour_break" category, each
 * taking its property key from the caller and passing it as the label too. The sealed holder's
 * internal constructor keeps outside code from creating it. Every name starts with "PourBreak.",
 * so a boolean filter is named "PourBreak.CustomBoolean".
 */
namespace GarlaDor.Filtering.Categories
{
	public sealed class PourBreakFilterExpressions
	{
		private const string Category = "co_pour_break";

		private const string CategoryKey = "PourBreak.";
		
		internal PourBreakFilterExpressions()
		{
		}

		[System.Serializable]
		public class CustomBoolean : BooleanFilterExpression
		{
			/// <summary>
			/// No check is made here on UserAttribute; whatever the caller passes, null included,
			/// goes straight to the base as both key and label.
			/// </summary>
			public CustomBoolean(string UserAttribute) : base(string.Concat("PourBreak.", typeof(PourBreakFilterExpressions.CustomBoolean).Name), "co_pour_break", UserAttribute, UserAttribute)
			{
			}
		}

		[System.Serializable]
		public class CustomDateTime : DateTimeFilterExpression
		{
			public CustomDateTime(string UserAttribute) : base(string.Concat("PourBreak.", typeof(PourBreakFilterExpressions.CustomDateTime).Name), "co_pour_break", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomNumber : NumericFilterExpression
		{
			public CustomNumber(string UserAttribute) : base(string.Concat("PourBreak.", typeof(PourBreakFilterExpressions.CustomNumber).Name), "co_pour_break", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomString : StringFilterExpression
		{
			public CustomString(string UserAttribute) : base(string.Concat("PourBreak.", typeof(PourBreakFilterExpressions.CustomString).Name), "co_pour_break", UserAttribute, UserAttribute)
			{
			}
		}
	}
}
