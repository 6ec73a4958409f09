using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Drawing
{
	/// <summary>
	/// This class represents a new-line element in a string.
	/// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("15AFFB15-0B1E-4D9E-940E-28E4DDCFEF74")]
	[Serializable]
	public sealed class NewLineElement : ElementBase
	{
		/// <summary>
		/// <b> This function is intended for internal use only. </b>
		/// </summary>
		public override object Clone()
		{
			// With no fields to copy, a fresh instance is a complete clone.
			return new NewLineElement();
		}

		/// <summary>
		/// Checks if two NewLineElements are equal.
		/// </summary>
		/// <param name="ObjectToCompare">Object to check if equal with this one</param>
		/// <returns>True if equal, false otherwise.</returns>
		public override bool IsEqual(Object ObjectToCompare)
		{
			// The element holds no state, so every NewLineElement equals every other one.
			return (ObjectToCompare is NewLineElement);
		}
		/// <summary>
		/// Gets the unformatted string.
		/// </summary>
		/// <returns>A new-line character <c>\n</c>.</returns>
		public override string GetUnformattedString()
		{
			// The line break is a single line-feed character, with no carriage return.
			return "\n";
		}
	}
}
