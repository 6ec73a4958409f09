using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace GarlaDor.ModelInternal
{
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("D1499859-A5F7-4FD8-A0BB-AEE35A218740")]
    public class RebarShapeRecognitionData
    {
        public bool IsReversed { get; set; }
        public bool HasStartHook { get; set; }
        public bool HasEndHook { get; set; }

        public int NumberOfLegs { get; set; }
        public int NumberOfBendings { get; set; }

        public double ArcInnerRadius { get; set; }
        public double ArcOuterRadius { get; set; }
        public double StartHookLengthA { get; set; }
        public double EndHookLengthA { get; set; }
        public double StartHookAngle { get; set; }
        public double EndHookAngle { get; set; }
        public double SpiralTotalLength { get; set; }
        public double ArcLength { get; set; }

        /// <summary>
        /// The lists are null until assigned, and nothing here ties their lengths to NumberOfLegs
        /// or NumberOfBendings.
        /// </summary>
        public IList<double> LegLengths { get; set; }
        public IList<double> BendingRadii { get; set; }
        public IList<double> BendingAngles { get; set; }
    }
}
