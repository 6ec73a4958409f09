/*
 * Gathers the filter expressions for the "co_surface_object" category under a sealed holder whose
 * internal constructor blocks creation elsewhere. Each nested constructor passes its base a name
 * of "Surface." plus the class name, the category, a property key and a label key. Name and Type
 * are string filters and Class is numeric. The Custom classes take the key from the caller and
 * reuse it as the label.
 */
namespace GarlaDor.Filtering.Categories
{
	public sealed class SurfaceFilterExpressions
	{
		private const string Category = "co_surface_object";

		private const string CategoryKey = "Surface.";
		
		internal SurfaceFilterExpressions()
		{
		}

		[System.Serializable]
		public class CustomBoolean : BooleanFilterExpression
		{
			public CustomBoolean(string UserAttribute) : base(string.Concat("Surface.", typeof(SurfaceFilterExpressions.CustomBoolean).Name), "co_surface_object", UserAttribute, UserAttribute)
			{
			}
		}

		[System.Serializable]
		public class CustomDateTime : DateTimeFilterExpression
		{
			public CustomDateTime(string UserAttribute) : base(string.Concat("Surface.", typeof(SurfaceFilterExpressions.CustomDateTime).Name), "co_surface_object", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomNumber : NumericFilterExpression
		{
			public CustomNumber(string UserAttribute) : base(string.Concat("Surface.", typeof(SurfaceFilterExpressions.CustomNumber).Name), "co_surface_object", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomString : StringFilterExpression
		{
			public CustomString(string UserAttribute) : base(string.Concat("Surface.", typeof(SurfaceFilterExpressions.CustomString).Name), "co_surface_object", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public sealed class Name : StringFilterExpression
		{
			public Name(): base(string.Concat("Surface.", typeof(SurfaceFilterExpressions.Name).Name), "co_surface_object", "proNAME", "albl_Name")
			{
			}
		}

		[System.Serializable]
		public sealed class Type : StringFilterExpression
		{
			public Type(): base(string.Concat("Surface.", typeof(SurfaceFilterExpressions.Type).Name), "co_surface_object", "proGROUP_TYPE", "albl_Type")
			{
			}
		}

		[System.Serializable]
		public sealed class Class : NumericFilterExpression
		{
			public Class(): base(string.Concat("Surface.", typeof(SurfaceFilterExpressions.Class).Name), "co_surface_object", "proCLASS", "albl_Class")
			{
			}
		}
	}
}
