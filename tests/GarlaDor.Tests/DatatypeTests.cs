/*
 * Checks how DistanceList and Distance parse and format under the invariant culture, and the
 * tolerance in Double equality.
 */
using System.Globalization;
using GarlaDor.Datatype;
using Xunit;

namespace GarlaDor.Tests
{
    public class DatatypeTests
    {
        [Fact]
        public void DistanceListsReadRepeatsAndUnits()
        {
            // 2*150 expands to two entries, 1in is 25.40 mm, and 3'-2" is 38 inches, 965.20 mm,
            // giving four values.
            DistanceList list = DistanceList.Parse("2*150 1in 3'-2\"", CultureInfo.InvariantCulture);
            Assert.Equal(4, list.Count);
            Assert.Equal("150.00 150.00 25.40 965.20", list.ToString("0.00", CultureInfo.InvariantCulture, Distance.UnitType.Undefined));
            // 3 feet 2 1/2 inches is 38.5 inches, and 38.5 × 25.4 = 977.9 mm.
            Distance feet = Distance.Parse("3'-2 1/2\"", CultureInfo.InvariantCulture);
            Assert.Equal(977.9, feet.Millimeters, 9);
            Assert.Equal("3'-2 1/2\"", feet.ToFractionalFeetAndInchesString(CultureInfo.InvariantCulture));
        }

        [Fact]
        public void DoublesCloserThanTheToleranceAreEqual()
        {
            Assert.True(new Double(0.1 + 0.2).Equals((Double)0.3));
            Assert.False(new Double(0.3).Equals(0.3001));
        }
    }
}
