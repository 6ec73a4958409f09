/*
 * Holds the filter expressions for the "ObjectTypesCategory" category, nested in a sealed class
 * whose internal constructor keeps it from being created elsewhere. Each nested constructor passes
 * the base a name of "ObjectTypes" plus its own class name, the category, a property key and a
 * label key. CategoryName and EntityName fix the keys, and the Custom classes use the caller's
 * attribute for both.
 */
namespace GarlaDor.Filtering.Categories
{
	public sealed class ObjectTypesFilterExpressions
	{
		private const string Category = "ObjectTypesCategory";

		private const string CategoryKey = "ObjectTypes";
		
		internal ObjectTypesFilterExpressions()
		{
		}

		[System.Serializable]
		public class CustomBoolean : BooleanFilterExpression
		{
			/// <summary>
			/// Given "Cost", the base receives "ObjectTypesCustomBoolean", "ObjectTypesCategory",
			/// "Cost", "Cost".
			/// </summary>
			public CustomBoolean(string UserAttribute) : base(string.Concat("ObjectTypes", typeof(ObjectTypesFilterExpressions.CustomBoolean).Name), "ObjectTypesCategory", UserAttribute, UserAttribute)
			{
			}
		}

		[System.Serializable]
		public class CustomDateTime : DateTimeFilterExpression
		{
			public CustomDateTime(string UserAttribute) : base(string.Concat("ObjectTypes", typeof(ObjectTypesFilterExpressions.CustomDateTime).Name), "ObjectTypesCategory", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomNumber : NumericFilterExpression
		{
			public CustomNumber(string UserAttribute) : base(string.Concat("ObjectTypes", typeof(ObjectTypesFilterExpressions.CustomNumber).Name), "ObjectTypesCategory", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomString : StringFilterExpression
		{
			public CustomString(string UserAttribute) : base(string.Concat("ObjectTypes", typeof(ObjectTypesFilterExpressions.CustomString).Name), "ObjectTypesCategory", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public sealed class CategoryName : StringFilterExpression
		{
			public CategoryName(): base(string.Concat("ObjectTypes", typeof(ObjectTypesFilterExpressions.CategoryName).Name), "ObjectTypesCategory", "proObjectTypesNodeType", "albl_Category_name")
			{
			}
		}

		[System.Serializable]
		public sealed class EntityName : StringFilterExpression
		{
			public EntityName(): base(string.Concat("ObjectTypes", typeof(ObjectTypesFilterExpressions.EntityName).Name), "ObjectTypesCategory", "proNAME", "albl_Entity_name")
			{
			}
		}
	}
}
