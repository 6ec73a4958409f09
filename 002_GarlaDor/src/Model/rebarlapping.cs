/*
 * Holds the lap settings for a rebar: a lap length, plus the side, the placement and the type of
 * lapping. It has no conversion code of its own.
 */
using System;
using System.Runtime.InteropServices;
using GarlaDor.ModelInternal;

namespace GarlaDor.Model
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("14D40607-0A76-44C2-A017-FD66CD9E2097")]
    public class RebarLapping                        
    {
        /// <summary>
        /// The defaults are a zero lap length and, for each enum, its zero member: left side,
        /// placement on the leg face and custom lapping.
        /// </summary>
        public RebarLapping()
        {
            LapLength = 0.0;
            LapSide = RebarLapping.LapSideEnum.LAP_LEFT;
            LapPlacement = RebarLapping.LapPlacementEnum.ON_LEG_FACE;
            LappingType = RebarLapping.LappingTypeEnum.CUSTOM_LAPPING;
        }

        public enum LapPlacementEnum
        {
            ON_LEG_FACE = 0,
            PERPENDICULAR_TO_LEG_FACE
        }

        public enum LapSideEnum
        {
            LAP_LEFT = 0,
            LAP_RIGHT,
            LAP_MIDDLE
        }

        public enum LappingTypeEnum
        {
            CUSTOM_LAPPING = 0,
            STANDARD_LAPPING
        }
        
        public double LapLength { get; set; }
        public RebarLapping.LapSideEnum LapSide { get; set; }		
        public RebarLapping.LapPlacementEnum LapPlacement { get; set; }		
        public RebarLapping.LappingTypeEnum LappingType { get; set; }
    }
}
