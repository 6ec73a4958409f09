/*
 * Gathers the filter expressions for the "co_object" category as nested types of a sealed holder
 * that cannot be created outside its assembly. Each constructor builds its name by joining
 * "Object" with the nested class name and passes it, the category, a property key and a label key
 * to the matching base class. Guid is a string filter, while IdNumber, IsComponent, Phase and Type
 * are numeric. The Custom classes supply a caller's attribute as both key and label.
 */
namespace GarlaDor.Filtering.Categories
{
	public sealed class ObjectFilterExpressions
	{
		private const string Category = "co_object";

		private const string CategoryKey = "Object";
		
		internal ObjectFilterExpressions()
		{
		}

		[System.Serializable]
		public class CustomBoolean : BooleanFilterExpression
		{
			public CustomBoolean(string UserAttribute) : base(string.Concat("Object", typeof(ObjectFilterExpressions.CustomBoolean).Name), "co_object", UserAttribute, UserAttribute)
			{
			}
		}

		[System.Serializable]
		public class CustomDateTime : DateTimeFilterExpression
		{
			public CustomDateTime(string UserAttribute) : base(string.Concat("Object", typeof(ObjectFilterExpressions.CustomDateTime).Name), "co_object", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomNumber : NumericFilterExpression
		{
			public CustomNumber(string UserAttribute) : base(string.Concat("Object", typeof(ObjectFilterExpressions.CustomNumber).Name), "co_object", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomString : StringFilterExpression
		{
			public CustomString(string UserAttribute) : base(string.Concat("Object", typeof(ObjectFilterExpressions.CustomString).Name), "co_object", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public sealed class Guid : StringFilterExpression
		{
			public Guid(): base(string.Concat("Object", typeof(ObjectFilterExpressions.Guid).Name), "co_object", "proGUID", "albl_Guid")
			{
			}
		}

		[System.Serializable]
		public sealed class IdNumber : NumericFilterExpression
		{
			public IdNumber(): base(string.Concat("Object", typeof(ObjectFilterExpressions.IdNumber).Name), "co_object", "proId", "albl_Id_number")
			{
			}
		}

		[System.Serializable]
		public sealed class IsComponent : NumericFilterExpression
		{
			public IsComponent(): base(string.Concat("Object", typeof(ObjectFilterExpressions.IsComponent).Name), "co_object", "proIsComponent", "albl_Is_component")
			{
			}
		}

		[System.Serializable]
		public sealed class Phase : NumericFilterExpression
		{
			public Phase(): base(string.Concat("Object", typeof(ObjectFilterExpressions.Phase).Name), "co_object", "proPHASE", "albl_Phase")
			{
			}
		}

		[System.Serializable]
		public sealed class Type : NumericFilterExpression
		{
			public Type(): base(string.Concat("Object", typeof(ObjectFilterExpressions.Type).Name), "co_object", "proOBJECT_TYPE", "albl_ObjectType")
			{
			}
		}
	}
}
