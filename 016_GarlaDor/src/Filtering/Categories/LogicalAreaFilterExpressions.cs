/*
 * Collects the filter expressions for the logical building area category under a sealed holder
 * with an internal constructor, so outside code uses only the nested types. Each nested
 * constructor forwards a fixed name, the category "LogicalBuildingAreaCategory", a property key
 * and a label key to its base. Building, Section, Site and Story are string filters with fixed
 * keys. The four Custom classes are unsealed and take the property key from the caller, passing it
 * as the label as well.
 */
namespace GarlaDor.Filtering.Categories
{
	public sealed class LogicalAreaFilterExpressions
	{
		private const string Category = "LogicalBuildingAreaCategory";

		/// <summary>
		/// This key is joined directly to each nested class name with no separator, so Building
		/// yields "LogicalAreaBuilding".
		/// </summary>
		private const string CategoryKey = "LogicalArea";
		
		internal LogicalAreaFilterExpressions()
		{
		}

		[System.Serializable]
		public class CustomBoolean : BooleanFilterExpression
		{
			/// <summary>
			/// A subclass of this type keeps the name "LogicalAreaCustomBoolean" because typeof
			/// refers to the declared class, not the runtime one. It also needs its own
			/// Serializable attribute, since that attribute is not inherited.
			/// </summary>
			public CustomBoolean(string UserAttribute) : base(string.Concat("LogicalArea", typeof(LogicalAreaFilterExpressions.CustomBoolean).Name), "LogicalBuildingAreaCategory", UserAttribute, UserAttribute)
			{
			}
		}

		[System.Serializable]
		public class CustomDateTime : DateTimeFilterExpression
		{
			public CustomDateTime(string UserAttribute) : base(string.Concat("LogicalArea", typeof(LogicalAreaFilterExpressions.CustomDateTime).Name), "LogicalBuildingAreaCategory", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomNumber : NumericFilterExpression
		{
			public CustomNumber(string UserAttribute) : base(string.Concat("LogicalArea", typeof(LogicalAreaFilterExpressions.CustomNumber).Name), "LogicalBuildingAreaCategory", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public class CustomString : StringFilterExpression
		{
			public CustomString(string UserAttribute) : base(string.Concat("LogicalArea", typeof(LogicalAreaFilterExpressions.CustomString).Name), "LogicalBuildingAreaCategory", UserAttribute, UserAttribute)
			{
			}
		}
		
		[System.Serializable]
		public sealed class Building : StringFilterExpression
		{
			public Building(): base(string.Concat("LogicalArea", typeof(LogicalAreaFilterExpressions.Building).Name), "LogicalBuildingAreaCategory", "proLBABuilding", "albl_LBA_Building")
			{
			}
		}

		[System.Serializable]
		public sealed class Section : StringFilterExpression
		{
			public Section(): base(string.Concat("LogicalArea", typeof(LogicalAreaFilterExpressions.Section).Name), "LogicalBuildingAreaCategory", "proLBASection", "albl_LBA_Section")
			{
			}
		}

		[System.Serializable]
		public sealed class Site : StringFilterExpression
		{
			public Site(): base(string.Concat("LogicalArea", typeof(LogicalAreaFilterExpressions.Site).Name), "LogicalBuildingAreaCategory", "proLBASite", "albl_LBA_Site")
			{
			}
		}

		[System.Serializable]
		public sealed class Story : StringFilterExpression
		{
			public Story(): base(string.Concat("LogicalArea", typeof(LogicalAreaFilterExpressions.Story).Name), "LogicalBuildingAreaCategory", "proLBAStorey", "albl_LBA_Storey")
			{
			}
		}
	}
}
