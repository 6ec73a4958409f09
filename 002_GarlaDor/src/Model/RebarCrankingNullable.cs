namespace GarlaDor.Model
{
    using System;
    using System.Runtime.InteropServices;
    using GarlaDor;
    using ModelInternal;

    /// <summary>
    /// The RebarCrankingNullable class.
    /// </summary>
    [Serializable]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("B1AEFC27-C6D3-4E7B-A353-73364019CD09")]
    public class RebarCrankingNullable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RebarCrankingNullable"/> class.
        /// </summary>
        public RebarCrankingNullable()
        {
            // Every value starts unset. There is no CrankSide here, so ToStruct leaves that struct
            // field as it already is.
            this.CrankRotation = null;
            this.CrankStraightLength = null;
            this.CrankedLengthType = null;
            this.CrankedRatio = null;
            this.CrankedDistance = null;
            this.CrankedOffset = null;
            this.CrankingType = null;
        }

        /// <summary>
        /// Gets or sets the direction of the cranking defined in <see cref="RebarCranking.CrankRotation"/>.
        /// </summary>
        public double? CrankRotation { get; set; }

        /// <summary>
        /// Gets or sets the straight length before the cranking defined in <see cref="RebarCranking.CrankStraightLength"/>.
        /// </summary>
        public double? CrankStraightLength { get; set; }

        /// <summary>
        /// Gets or sets the length type of the cranking defined in <see cref="RebarCranking.CrankedLengthType"/>.
        /// </summary>
        public RebarCranking.CrankedLengthTypeEnum? CrankedLengthType { get; set; }

        /// <summary>
        /// Gets or sets the ratio of the cranked length defined in <see cref="RebarCranking.CrankedRatio"/>.
        /// </summary>
        public double? CrankedRatio { get; set; }

        /// <summary>
        /// Gets or sets the distance of the cranked length defined in <see cref="RebarCranking.CrankedDistance"/>.
        /// </summary>
        public double? CrankedDistance { get; set; }

        /// <summary>
        /// Gets or sets the offset of the cranked length defined in <see cref="RebarCranking.CrankedOffset"/>.
        /// </summary>
        public double? CrankedOffset { get; set; }

        /// <summary>
        /// Gets or sets the type of end cranking defined in <see cref="EndCrankingTypeEnum"/>.
        /// </summary>
        public EndCrankingTypeEnum? CrankingType { get; set; }

        /// <summary>
        /// Converts a RebarCrankingNullable to a Struct.
        /// </summary>
        /// <param name="dotCranking">The reference to Struct.</param>
        internal void ToStruct(ref dotRebarCranking_t dotCranking)
        {
            // An unset value is sent as int.MinValue, which for the double fields is
            // -2147483648.0. That number therefore cannot be sent as a real value.
            dotCranking.CrankRotation = this.CrankRotation ?? int.MinValue;
            dotCranking.CrankStraightLength = this.CrankStraightLength ?? int.MinValue;
            dotCranking.CrankedLengthType = this.CrankedLengthType.HasValue ? (int)this.CrankedLengthType : int.MinValue;
            dotCranking.CrankedRatio = this.CrankedRatio  ?? int.MinValue;
            dotCranking.CrankedDistance = this.CrankedDistance ?? int.MinValue;
            dotCranking.CrankedOffset = this.CrankedOffset ?? int.MinValue;
            // EndCrankingTypeEnum numbers differ from RebarCranking.CrankingTypeEnum: here 1 is
            // custom and 2 is standard.
            dotCranking.CrankingType = this.CrankingType.HasValue ? (int)this.CrankingType : int.MinValue;
        }

        /// <summary>
        /// Converts a Struct to a RebarCrankingNullable.
        /// </summary>
        /// <param name="dotCranking">The reference to Struct.</param>
        internal void FromStruct(ref dotRebarCranking_t dotCranking)
        {
            // Nothing is mapped back to null. An int.MinValue marker returns as -2147483648.0, or
            // as an undefined enum value for the two enum fields.
            this.CrankRotation = dotCranking.CrankRotation;
            this.CrankStraightLength = dotCranking.CrankStraightLength;
            this.CrankedLengthType = (RebarCranking.CrankedLengthTypeEnum) dotCranking.CrankedLengthType;
            this.CrankedRatio = dotCranking.CrankedRatio;
            this.CrankedDistance = dotCranking.CrankedDistance;
            this.CrankedOffset = dotCranking.CrankedOffset;
            this.CrankingType = (EndCrankingTypeEnum) dotCranking.CrankingType;
        }

        /// <summary>
        /// Describes the CrankingType <see cref="RebarCrankingNullable"/>.
        /// </summary>
        public enum EndCrankingTypeEnum
        {
            /// <summary>
            /// No cranking.
            /// </summary>
            NO_CRANKING = 0,

            /// <summary>
            /// Custom cranking.
            /// </summary>
            CUSTOM_CRANKING = 1,

            /// <summary>
            /// Standard cranking.
            /// </summary>
            STANDARD_CRANKING = 2
        }
    }
}
