/*
 * Holds three distances for placement: a search margin, a minimal distance and a maximal distance,
 * with comparison and copying. The constructors chain so that missing values become 0, and the
 * auto-properties accept any value without checks.
 */
namespace GarlaDor.Drawing
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using GarlaDor.DrawingInternal.Tools;

    [ClassInterface(ClassInterfaceType.AutoDual), Guid("4A2CAE59-C584-4FAB-BA4C-B8C24CDA368F"), Serializable]
    public sealed class PlacingDistanceAttributes : GenericAttributesBase, ICloneable
    {
        /// <summary>
        /// () leads to (0, 0) and then to (0, 0, 0), while (5, 10) gives search margin 5, minimal
        /// 10 and maximal 0.
        /// </summary>
        public PlacingDistanceAttributes() : this(0, 0)
        {
        }

        public PlacingDistanceAttributes(double searchMargin, double minimalDistance) : this(searchMargin, minimalDistance, 0)
        {
        }

        public PlacingDistanceAttributes(double searchMargin, double minimalDistance, double maximalDistance)
        {
            this.SearchMargin = searchMargin;
            this.MinimalDistance = minimalDistance;
            this.MaximalDistance = maximalDistance;
        }

        /// <summary>
        /// Each distance is compared with Comparer.AreEqual from the internal tools rather than
        /// with ==.
        /// </summary>
        public override bool IsEqual(object ObjectToCompare)
        {
            bool isEqual = true;
            PlacingDistanceAttributes attributes = ObjectToCompare as PlacingDistanceAttributes;
            if (attributes != null)
            {
                isEqual &= Comparer.AreEqual(this.SearchMargin, attributes.SearchMargin);
                isEqual &= Comparer.AreEqual(this.MinimalDistance, attributes.MinimalDistance);
                return (isEqual && Comparer.AreEqual(this.MaximalDistance, attributes.MaximalDistance));
            }
            return false;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public object Clone()
        {
            // Copies all three values; since they are doubles, the copy shares nothing with the
            // source.
            return new PlacingDistanceAttributes()
            {
                SearchMargin = this.SearchMargin,
                MinimalDistance = this.MinimalDistance,
                MaximalDistance = this.MaximalDistance
            };
        }

        public double SearchMargin { get; set; }
        public double MinimalDistance { get; set; }
        public double MaximalDistance { get; set; }
    }
}
