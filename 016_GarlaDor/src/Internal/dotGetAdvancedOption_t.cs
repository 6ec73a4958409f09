using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{	
	#region Open API advanced functions

	#region Structures for getting advanced options

	[Serializable, StructLayoutAttribute(LayoutKind.Sequential), GuidAttribute("4F83FCB2-A291-4844-BF96-F70AC8DA24F6")]
	public struct dotGetAdvancedOption_t
	{
		// This constructor should be used to avoid errors!
		public dotGetAdvancedOption_t(string OptionName, int OptionType, int ValueStringIteration)
		{
			// A name is required, since the program looks the option up by it.
			if (string.IsNullOrEmpty(OptionName))
				throw(new ArgumentException("Invalid advanced option variable name."));

			aName = OptionName;
			Type = OptionType;
			ValueBool = 0;
			ValueInt = 0;
			// All value fields start at zero or empty so only the field matching the option type
			// is meaningful after the call.
			aValueString = string.Empty;
			ValueDouble = 0.0;
			this.ValueStringIteration = ValueStringIteration;
		}

		/// <summary>
		/// Fixed 256-character buffer to match the unmanaged layout; longer names are cut off when
		/// marshalled.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
		public String aName;		// Name of the advanced option

		public int Type;			// Type of the advanced option
		public int ValueBool;		// Value in type of boolean
		public int ValueInt;		// Value in type of integer
		/// <summary>
		/// Fixed 81-character buffer; a string value longer than that is cut off when marshalled.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=81)]
		public String aValueString;	// Value in type of string
		public double ValueDouble;	// Value in type of double
		public int ValueStringIteration;
	};
	#endregion
	#endregion
}
