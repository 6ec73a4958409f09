/*
 * Combines how an object is placed: whether its position is fixed, its distance limits and a
 * quarter preference, with value comparison and deep copying. The parts are held by reference. The
 * constructor and setters store the given objects, while Clone copies the two parts through their
 * own Clone methods.
 */
namespace GarlaDor.Drawing
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.AutoDual), Guid("642F5A0C-1319-44C7-B525-A5209795C47C"), Serializable]
    public sealed class PlacingAttributes : GenericAttributesBase, ICloneable
    {
        bool _IsFixed = true;
        /// <summary>
        /// Every constructor replaces this 10 by 10 initializer. The parameterless one passes new
        /// PlacingDistanceAttributes(), so a default instance ends with search margin, minimal
        /// distance and maximal distance all at 0.
        /// </summary>
        PlacingDistanceAttributes _PlacingDistance = new PlacingDistanceAttributes(10, 10);
        PlacingQuarterAttributes _PlacingQuarter = new PlacingQuarterAttributes();
        public PlacingAttributes() : this(true, new PlacingDistanceAttributes(), new PlacingQuarterAttributes())
        {
        }

        /// <summary>
        /// Stores the given objects as they are, so later changes made by the caller show through
        /// this instance.
        /// </summary>
        public PlacingAttributes(bool IsFixed, PlacingDistanceAttributes PlacingDistance, PlacingQuarterAttributes PlacingQuarter)
        {
            this.IsFixed = IsFixed;
            this.PlacingDistance = PlacingDistance;
            this.PlacingQuarter = PlacingQuarter;
        }

        /// <summary>
        /// After checking the fixed flag, the distance and quarter parts are compared through their
        /// own IsEqual.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool isEqual = true;
            PlacingAttributes attributes = ObjectToCompare as PlacingAttributes;
            if (attributes != null)
            {
                isEqual &= this.IsFixed == attributes.IsFixed;
                isEqual &= this.PlacingDistance.IsEqual(attributes.PlacingDistance);
                return (isEqual && this.PlacingQuarter.IsEqual(attributes.PlacingQuarter));
            }
            return false;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public object Clone()
        {
            // The default constructor first builds fresh parts, which the initializer then
            // replaces with clones, so the copy shares no part with the source.
            return new PlacingAttributes()
            {
                IsFixed = this.IsFixed,
                PlacingDistance = (PlacingDistanceAttributes)this.PlacingDistance.Clone(),
                PlacingQuarter = (PlacingQuarterAttributes)this.PlacingQuarter.Clone()
            };
        }

        public bool IsFixed
        {
            get
            {
                return this._IsFixed;
            }
            set
            {
                this._IsFixed = value;
            }
        }

        public PlacingDistanceAttributes PlacingDistance
        {
            get
            {
                return this._PlacingDistance;
            }
            set
            {
                this._PlacingDistance = value;
            }
        }

        public PlacingQuarterAttributes PlacingQuarter
        {
            get
            {
                return this._PlacingQuarter;
            }
            set
            {
                this._PlacingQuarter = value;
            }
        }
    }
}
