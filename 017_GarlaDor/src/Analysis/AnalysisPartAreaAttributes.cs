namespace GarlaDor.Analysis
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.AutoDual), Guid("0F8FE7CC-9934-4B65-A750-5B19065141BE")]
    public sealed class AnalysisPartAreaAttributes
    {
        /// <summary>
        /// With no initializer this starts at AREA_ELEMENT_TYPE_TRIANGULAR, the enum member with
        /// value 0.
        /// </summary>
        private AreaElementTypeEnum _AreaElementType;
        private double _AreaRotationXY;
        private double _AreaElementSizeX;
        private double _AreaElementSizeY;
        private double _AreaElementSizeHoles;
        private int _AreaStartNumber;
        private bool _UseSimpleArea;
        private double _MinimumAreaHoleSize;
        private AreaSupportTypeEnum _AreaSupportType;
        /// <summary>
        /// Starts as an empty string rather than null, but the setter stores null unchanged if
        /// given it.
        /// </summary>
        private string _RigidDiaphragmFilterName = "";

        public AreaElementTypeEnum AreaElementType
        {
            get { return _AreaElementType; }
            set { _AreaElementType = value; }
        }

        public double AreaElementSizeX
        {
            get { return _AreaElementSizeX; }
            set { _AreaElementSizeX = value; }
        }

        public double AreaElementSizeY
        {
            get { return _AreaElementSizeY; }
            set { _AreaElementSizeY = value; }
        }

        public double AreaElementSizeHoles
        {
            get { return _AreaElementSizeHoles; }
            set { _AreaElementSizeHoles = value; }
        }

        public double AreaRotationXY
        {
            get { return _AreaRotationXY; }
            set { _AreaRotationXY = value; }
        }

        /// <summary>
        /// Both accessors go through _AreaSupportType, so this property and AreaSupportType are two
        /// views of one stored value.
        /// </summary>
        [Obsolete("Deprecated. Value is not used anymore. Please use AreaSupportType instead.")]
        public AreaSupportEnum AreaSupport
        {
            // The getter casts the stored three-value number straight to the old enum, so a read
            // does not always return what was set. Setting AREA_SUPPORT_ALL_FIXED (4) stores
            // AREA_SUPPORT_FULL (2), and the getter then returns AREA_SUPPORT_WALL_BOTTOM_FIXED,
            // the old member numbered 2.
            get { return (AreaSupportEnum)_AreaSupportType; }
            set {
                switch (value)
                {
                    // All three pinned variants collapse to AREA_SUPPORT_SIMPLE, so which edges
                    // were pinned is not kept.
                    case AreaSupportEnum.AREA_SUPPORT_WALL_BOTTOM_PINNED:
                    case AreaSupportEnum.AREA_SUPPORT_ALL_PINNED:
                    case AreaSupportEnum.AREA_SUPPORT_OUTLINE_PINNED:
                        _AreaSupportType = AreaSupportTypeEnum.AREA_SUPPORT_SIMPLE;
                        break;
                    case AreaSupportEnum.AREA_SUPPORT_WALL_BOTTOM_FIXED:
                    case AreaSupportEnum.AREA_SUPPORT_ALL_FIXED:
                    case AreaSupportEnum.AREA_SUPPORT_OUTLINE_FIXED:
                        _AreaSupportType = AreaSupportTypeEnum.AREA_SUPPORT_FULL;
                        break;
                    // AREA_SUPPORT_NONE, and any number cast in that matches no named member, ends
                    // up here as AREA_SUPPORT_NO.
                    default:
                        _AreaSupportType = AreaSupportTypeEnum.AREA_SUPPORT_NO;
                        break;
                }
            }
        }

        public AreaSupportTypeEnum AreaSupportType
        {
            get { return _AreaSupportType; }
            set { _AreaSupportType = value; }
        }

        public int AreaStartNumber
        {
            get { return _AreaStartNumber; }
            set { _AreaStartNumber = value; }
        }

        public bool UseSimpleArea
        {
            get { return _UseSimpleArea;}
            set { _UseSimpleArea = value;}
        }

        public double MinimumAreaHoleSize
        {
            get { return _MinimumAreaHoleSize; }
            set { _MinimumAreaHoleSize = value; }
        }

        public string RigidDiaphragmFilterName
        {
            get { return _RigidDiaphragmFilterName; }
            set { _RigidDiaphragmFilterName = value; }
        }

        [Obsolete("Deprecated. Please use AreaSupportTypeEnum instead.")]
        public enum AreaSupportEnum
        {
            AREA_SUPPORT_NONE = 0,
            AREA_SUPPORT_WALL_BOTTOM_PINNED = 1,
            AREA_SUPPORT_WALL_BOTTOM_FIXED = 2,
            AREA_SUPPORT_ALL_PINNED = 3,
            AREA_SUPPORT_ALL_FIXED = 4,
            AREA_SUPPORT_OUTLINE_PINNED = 5,
            AREA_SUPPORT_OUTLINE_FIXED = 6
        }

        public enum AreaSupportTypeEnum
        {
            AREA_SUPPORT_NO = 0,
            AREA_SUPPORT_SIMPLE = 1,
            AREA_SUPPORT_FULL = 2,
        }

        /// <summary>
        /// Members take implicit values: TRIANGULAR is 0 and QUADRILATERAL is 1.
        /// </summary>
        public enum AreaElementTypeEnum
        {
            AREA_ELEMENT_TYPE_TRIANGULAR,
            AREA_ELEMENT_TYPE_QUADRILATERAL
        }
    }
}
