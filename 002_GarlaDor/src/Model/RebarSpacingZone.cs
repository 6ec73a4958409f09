/*
 * Describes one zone of a rebar spacing: a count of spaces, a spacing and a length, each flagged
 * as fixed or free. ToStruct and FromStruct turn the three enums into 1/0 flags in
 * dotSpacingZone_t and back, and the values go through unchanged.
 */
using System;
using System.Runtime.InteropServices;

namespace GarlaDor.Model
{
	// RebarSpacingZone.cs
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("76CC078B-E41A-4E79-9499-0E7D40EE6025")]
	public class RebarSpacingZone
	{
		#region RebarSpacingZone.SpacingEnum enum

		/// <summary>
		/// Only EXACT maps to a fixed flag of 1; TARGET maps to 0.
		/// </summary>
		public enum SpacingEnum : int
		{
			EXACT = 0,
			TARGET = 1,
		}

		#endregion

		#region RebarSpacingZone.LengthEnum enum

		/// <summary>
		/// Only ABSOLUTE maps to a fixed length flag of 1; RELATIVE maps to 0.
		/// </summary>
		public enum LengthEnum : int
		{
			ABSOLUTE = 0,
			RELATIVE = 1
		}

		#endregion

		#region Constructors

        /// <summary>
        /// A new zone has zero values and all three settings free (TARGET, TARGET, RELATIVE), which
        /// ToStruct writes as three 0 flags.
        /// </summary>
        public RebarSpacingZone()
        {
            NumberOfSpaces = 0;
            Spacing = 0.0;
            Length = 0.0;
            NumberOfSpacesType = SpacingEnum.TARGET;
            SpacingType = SpacingEnum.TARGET;
            LengthType = LengthEnum.RELATIVE;
        }

        #endregion
        public int NumberOfSpaces { get; set; }
        public double Spacing { get; set; }
        public double Length { get; set; }
        public SpacingEnum NumberOfSpacesType { get; set; }
        public SpacingEnum SpacingType { get; set; }
        public LengthEnum LengthType { get; set; }

        #region Internal functions
        internal void ToStruct(ref GarlaDor.ModelInternal.dotSpacingZone_t dotZone)
        {
            dotZone.Number = NumberOfSpaces;
            dotZone.Spacing = Spacing;
            dotZone.Length = Length;
            // EXACT becomes 1 and TARGET becomes 0; LengthIsFixed follows ABSOLUTE the same way.
            dotZone.NumberIsFixed = (NumberOfSpacesType == SpacingEnum.EXACT) ? 1 : 0;
            dotZone.SpacingIsFixed = (SpacingType == SpacingEnum.EXACT) ? 1 : 0;
            dotZone.LengthIsFixed = (LengthType == LengthEnum.ABSOLUTE) ? 1 : 0;
        }

        internal void FromStruct(ref GarlaDor.ModelInternal.dotSpacingZone_t dotZone)
        {
            NumberOfSpaces = dotZone.Number;
            Spacing = dotZone.Spacing;
            Length = dotZone.Length;
            // Only 0 reads as free; any other flag value, such as 1 or 2, reads as EXACT or
            // ABSOLUTE.
            NumberOfSpacesType = (dotZone.NumberIsFixed == 0) ? SpacingEnum.TARGET : SpacingEnum.EXACT;
            SpacingType = (dotZone.SpacingIsFixed == 0) ? SpacingEnum.TARGET : SpacingEnum.EXACT;
            LengthType = (dotZone.LengthIsFixed == 0) ? LengthEnum.RELATIVE : LengthEnum.ABSOLUTE;
        }
        #endregion
	}
}
