using System.Runtime.InteropServices;
using System;
namespace GarlaDor.Internal {


 	/// <summary>
 	/// The group name holds at most 125 characters.
 	/// </summary>
 	[Serializable, GuidAttribute("9597F54A-647B-4D54-B9BB-D0A3122C56A2")]
 
	public struct dotLoadGroup_t {
 		public dotModelObject_t ModelObject;
 		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=126)]
		public string GroupName;
		public int GroupType;
//		{
//			DEAD, SNOW, IMPOSED, HOR_EARTH_PRESSURE,
//			ACTIV_HOR_EARTH_PRESS, ACTIV_HOR_EARTH_PRESS_CH, ACTIV_HOR_EARTH_PRESS_PR, PASSIV_HOR_EARTH_PRESS,
//			PASSIV_HOR_EARTH_PRESS_CH, PASSIV_HOR_EARTH_PRESS_PR, WIND, WIND_PRESSURE, WIND_SUCTION, QVIDE,
//			TEMPERATURE, LATERAL, DESIGN_PR, DESIGN_SU, DESIGN_AP, DESIGN_FA, DESIGN_FV, DESIGN_FH, ECCENTRIC_VERTICAL,
//			ECCENTRIC_HORIZONTAL, PRESTRESS, WIND_UPLIFT, OTHER, EARTHQUAKE, RAIN, ICE_SNOW_COVERING_LOCAL_BLOWING
//		}
		public int Direction;
//		{
//			DIRECTION_VERTICAL=0, DIRECTION_X=1, DIRECTION_NEG_X=2, DIRECTION_MIN_X=3, DIRECTION_PLUS_X=4,
//			DIRECTION_Y=5, DIRECTION_NEG_Y=6, DIRECTION_MIN_Y=7, DIRECTION_PLUS_Y=8,
//			DIRECTION_Z=9, DIRECTION_NEG_Z=10, DIRECTION_MIN_Z=11, DIRECTION_PLUS_Z=12
//		}
		public int Compatible;
		public int Incompatible;
		public int Color;
/*		{
			COLOR_YELLOW, COLOR_RED, COLOR_GREEN, COLOR_BLUE, COLOR_CYAN, COLOR_MAGENTA, COLOR_PURPLE
		}
*/
	}

}
