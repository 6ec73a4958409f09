using System.Runtime.InteropServices;
using System;

namespace GarlaDor.Internal {

	/// <summary>
	/// Field order and the SizeConst values fix the marshalled layout, so fields must not be
	/// reordered, added or removed here alone.
	/// </summary>
	[Serializable, GuidAttribute("DEA75EF5-58CE-4CB7-8404-15C623561C60")]
	public struct dotBoltGroup_t {
		public dotModelObject_t ModelObject; //Info for object
		public double BoltSize;//Diameter
		/// <summary>
		/// ByValTStr of 80 holds at most 79 characters plus the terminator; longer text is cut off
		/// when marshalled.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
		public string aBoltStandard;//material

		public int BoltType; /*site=0 workshop=1*/
		public int ThreadInMaterial; /*not in use*/
		public double Length;//not in use
		public double CutLength;//not in use
		public double ExtraLength;//not in use
		public int Shape; /*nothing=0 counterSunkBottom=1 counterSunkTop=2 washerBottom=3 washerTop=4 counterSunkBottomAndWasherTop=5 washerBottomAndCounterSunkTop=6 washerBottomAndWasherTop=7*/
		public double Tolerance;//not in use
		public int HoleType; /* Standard = 0, Slotted = 1, Oversized = 2, Tapped = 3, Center over to center over = 4, Threaded = 5 */
		public double SlottedHoleX; //Length of slotted hole from flange/web center in x-direction
		public double SlottedHoleY; //Length of slotted hole from flange/web center in y-direction
		public int RotateSlots; //Rotate hole 90 degrees before adding slot 0=no

		public dotPosition_t Position; //Position of bolt
		public dotOffset_t StartPointOffset; //not in use
		public dotOffset_t EndPointOffset; //not in use

		/// <summary>
		/// Per the slider note, a value of 200 gives an extra strength of 100.
		/// </summary>
		public int Washer1;//Extrastrenght=(1/2 * Washer1[slider=0-200]) Slider 'additional dynamic strength'
		public int Washer2;//Extrastrenght=(1/2 * Washer2[slider=0-200]) Slider 'additional dynamic strength'
		public int Washer3;
		
		/// <summary>
		/// Per the slider note, the range is 0 to 30, so 30 gives an extra strength of 15.
		/// </summary>
		public int Nut1;//Extrastrenght=(1/2 * nut1[slider=0-30]) Slider 'Detail'
		public int Nut2;//Extrastrenght=(1/2 * nut2[slider=0-30]) Slider 'Detail'
		public int Bolt;//Extrastrenght=(1/2 * bolt[slider=0-30]) Slider 'Detail'
		
		public int Hole1;
		public int Hole2;
		public int Hole3;
		public int Hole4;
		public int Hole5;

		public dotIdentifier_t PartToBoltToId;//not in use
		public dotIdentifier_t PartToBeBoltedId;//not in use
		public int nOtherPartsToBolt;//not in use
		/// <summary>
		/// ByValArray needs an array of exactly 99 elements, or marshalling fails.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 99)]
		public uint[] aOtherPartsToBolt;//not in use

		public dotPoint_t FirstPosition; //not in use
		public dotPoint_t SecondPosition; //not in use

		public dotBoltPolygon_t BoltPositions; //not in use

	}

}
