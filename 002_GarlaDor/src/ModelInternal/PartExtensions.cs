/*
 * Converts between Part objects and the dotPart_t type by handing the work to the part's own
 * ToStruct and FromStruct methods, and rejects a null part.
 */
using System;
using System.Linq;
using GarlaDor.Model;
using GarlaDor.Model.UI;

namespace GarlaDor.ModelInternal
{
	[Serializable]
	public static class PartExtensions
	{
		public static dotPart_t ToDotPart(this Part part)
		{
			if (part == null)
				throw new ArgumentNullException("part", "The instance to convert from cannot be null.");

			dotPart_t dotPart = new dotPart_t();
			part.ToStruct(ref dotPart);
			return dotPart;
		}

		public static void ToPart<TPart>(this dotPart_t dotPart, ref TPart part) where TPart : Part
		{ 
			// Casting to object makes this a plain reference check, so no == overload on Part or
			// TPart is used.
			if ((object)part == null)
				throw new ArgumentNullException("part", "The instance to convert the dotPart_t value to cannot be null.");

			part.FromStruct(ref dotPart);
		}
	}
}
