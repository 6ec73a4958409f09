namespace GarlaDor.Model
{
    using System;
    using System.Runtime.InteropServices;
    using GarlaDor;
    using ModelInternal;

    /// <summary>
    /// The RebarCranking class.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("C33E8C62-252E-479D-8466-AF0FEE7CC7C3")]
    public class RebarCranking
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RebarCranking"/> class.
        /// </summary>
        public RebarCranking()
        {
            // Defaults are custom cranking to the left, with the diagonal ratio length type and
            // all rotations, lengths, ratios and offsets zero.
            this.CrankSide = CrankSideEnum.CRANK_LEFT;
            this.CrankRotation = 0;
            this.CrankStraightLength = 0;
            this.CrankedLengthType = CrankedLengthTypeEnum.DIAGONAL_RATIO;
            this.CrankedRatio = 0;
            this.CrankedDistance = 0;
            this.CrankedOffset = 0;
            this.CrankingType = CrankingTypeEnum.CUSTOM_CRANKING;
        }

        /// <summary>
        /// Gets or sets the side of the cranking defined in <see cref="RebarCranking.CrankSideEnum"/>.
        /// </summary>
        public CrankSideEnum CrankSide { get; set; }

        /// <summary>
        /// Gets or sets the direction of the cranking defined in <see cref="RebarCranking.CrankRotation"/>.
        /// </summary>
        public double CrankRotation { get; set; }

        /// <summary>
        /// Gets or sets the straight length before the cranking defined in <see cref="RebarCranking.CrankStraightLength"/>.
        /// </summary>
        public double CrankStraightLength { get; set; }

        /// <summary>
        /// Gets or sets the length type of the cranking defined in <see cref="RebarCranking.CrankedLengthType"/>.
        /// </summary>
        public CrankedLengthTypeEnum CrankedLengthType { get; set; }

        /// <summary>
        /// Gets or sets the ratio of the cranked length defined in <see cref="RebarCranking.CrankedRatio"/>.
        /// </summary>
        public double CrankedRatio { get; set; }

        /// <summary>
        /// Gets or sets the distance of the cranked length defined in <see cref="RebarCranking.CrankedDistance"/>.
        /// </summary>
        public double CrankedDistance { get; set; }

        /// <summary>
        /// Gets or sets the offset of the cranked length defined in <see cref="RebarCranking.CrankedOffset"/>.
        /// </summary>
        public double CrankedOffset { get; set; }

        /// <summary>
        /// Gets or sets the type of cranking defined in <see cref="RebarCranking.CrankingType"/>.
        /// </summary>
        public CrankingTypeEnum CrankingType { get; set; }

        /// <summary>
        /// Converts a RebarCranking to a Struct.
        /// </summary>
        /// <param name="dotCranking">The reference to Struct.</param>
        internal void ToStruct(ref dotRebarCranking_t dotCranking)
        {
            // Enums are sent as their explicit integer values, so those values must stay as
            // declared.
            dotCranking.CrankSide = (int)this.CrankSide;
            dotCranking.CrankRotation = this.CrankRotation;
            dotCranking.CrankStraightLength = this.CrankStraightLength;
            dotCranking.CrankedLengthType = (int)this.CrankedLengthType;
            dotCranking.CrankedRatio = this.CrankedRatio;
            dotCranking.CrankedDistance = this.CrankedDistance;
            dotCranking.CrankedOffset = this.CrankedOffset;
            // CrankingTypeEnum numbers CUSTOM_CRANKING as 0.
            // RebarCrankingNullable.EndCrankingTypeEnum uses 0 for NO_CRANKING and 1 for custom,
            // yet both classes write the same struct field.
            dotCranking.CrankingType = (int)this.CrankingType;
        }

        /// <summary>
        /// Converts a Struct to a RebarCranking.
        /// </summary>
        /// <param name="dotCranking">The reference to Struct.</param>
        internal void FromStruct(ref dotRebarCranking_t dotCranking)
        {
            // Integers from the host are cast without a range check, so an unknown number becomes
            // an undefined enum value.
            this.CrankSide = (CrankSideEnum)dotCranking.CrankSide;
            this.CrankRotation = dotCranking.CrankRotation;
            this.CrankStraightLength = dotCranking.CrankStraightLength;
            this.CrankedLengthType = (CrankedLengthTypeEnum)dotCranking.CrankedLengthType;
            this.CrankedRatio = dotCranking.CrankedRatio;
            this.CrankedDistance = dotCranking.CrankedDistance;
            this.CrankedOffset = dotCranking.CrankedOffset;
            this.CrankingType = (CrankingTypeEnum)dotCranking.CrankingType;
        }

        /// <summary>
        /// Describes the CrankSide <see cref="RebarCranking"/>.
        /// </summary>
        public enum CrankSideEnum
        {
            /// <summary>
            /// Rebar is cranked to left.
            /// </summary>
            CRANK_LEFT = 0,

            /// <summary>
            /// Rebar is cranked to right.
            /// </summary>
            CRANK_RIGHT = 1
        }

        /// <summary>
        /// Describes the CrankedLength <see cref="RebarCranking"/>.
        /// </summary>
        public enum CrankedLengthTypeEnum
        {
            /// <summary>
            /// Diagonal ratio Cranking ratio is to diagonal cranking length.
            /// </summary>
            DIAGONAL_RATIO = 0,

            /// <summary>
            /// Diagonal distance distance is to diagonal  cranking length.
            /// </summary>
            DIAGONAL_DISTANCE = 1,

            /// <summary>
            /// Horizontal ratio Cranking ratio is to horizontal cranking length.
            /// </summary>
            HORIZONTAL_RATIO = 2,

            /// <summary>
            /// Horizontal distance distance is to horizontal cranking length.
            /// </summary>
            HORIZONTAL_DISTANCE = 3
        }

        /// <summary>
        /// Describes the CrankingType <see cref="RebarCranking"/>.
        /// </summary>
        public enum CrankingTypeEnum
        {
            /// <summary>
            /// Custom cranking.
            /// </summary>
            CUSTOM_CRANKING = 0,

            /// <summary>
            /// Standard cranking.
            /// </summary>
            STANDARD_CRANKING = 1
        }


    }
}
