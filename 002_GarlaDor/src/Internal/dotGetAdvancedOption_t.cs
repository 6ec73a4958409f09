/*
 * Fixed-layout request for one named advanced option, passed by ref to ExportGetAdvancedOption.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Internal
{
	[StructLayout(LayoutKind.Sequential), GuidAttribute("F188FF1F-3DCB-48A6-839F-313A023F619C"), Serializable()]
	public struct dotGetAdvancedOption_t
	{
		/// <summary>
		/// Throws ArgumentException for a null or empty name. Otherwise it sets every field, with
		/// the numeric values zeroed and the value string empty.
		/// </summary>
		public dotGetAdvancedOption_t(string OptionName,int OptionType,int ValueStringIteration)
		{
			if (!string.IsNullOrEmpty(OptionName))
			{
				aName = OptionName;
				Type = OptionType;
				ValueBool = 0;
				ValueInt = 0;
				aValueString = "";
				ValueDouble = 0;
				this.ValueStringIteration = ValueStringIteration;

			}
			else
			{
				throw new ArgumentException("Invalid advanced option variable name.");
			}
		}
		/// <summary>
		/// 256-character inline buffer for the option name; a longer name is truncated when
		/// marshaled.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
		public string aName;
		
		public int Type;
		public int ValueBool;
		public int ValueInt;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 81)]
		public string aValueString;
		public double ValueDouble;
		public int ValueStringIteration;
	}
}
