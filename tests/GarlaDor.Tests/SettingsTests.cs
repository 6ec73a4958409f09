/*
 * Checks that the settings readers turn the host's answers into typed values, with TestHost
 * standing in for the host behind the delegate proxy; the static constructor sets that up before
 * any test here reads a setting.
 */
using System.Collections.Generic;
using GarlaDor.GarlaDorInternal;
using Xunit;

namespace GarlaDor.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Static, so the proxy is set once for the class, before its first test runs.
        /// </summary>
        static SettingsTests()
        {
            // The delegate proxy then starts without a connection, and the test host answers.
            AreWeUnitTesting.Value = true;
            DelegateProxy.Delegate = new TestHost();
        }

        [Fact]
        public void OptionsAndSettingsAreReadFromTheHost()
        {
            string macros = "";
            // TestHost sends this 30-character value in parts of 8, 8, 8 and 6 characters;
            // equality with the whole value shows the parts are joined again.
            Assert.True(GarlaDorSettings.GetAdvancedOption("XS_MACRO_DIRECTORY", ref macros));
            Assert.Equal(TestHost.Options["XS_MACRO_DIRECTORY"], macros);
            // The value holds two directories separated by one ';', and two paths are expected.
            Assert.True(GarlaDorSettings.GetAdvancedOptionPaths("XS_MACRO_DIRECTORY", out List<string> paths));
            Assert.Equal(2, paths.Count);

            int status = 0;
            double tolerance = 0;
            Assert.True(GarlaDorSettings.GetAdvancedOption("XS_DRAWING_STATUS", ref status));
            Assert.True(GarlaDorSettings.GetAdvancedOption("XS_MERGE_COORDINATE_TOLERANCE", ref tolerance));
            Assert.Equal(3, status);
            Assert.Equal(0.25, tolerance);
            Assert.True(GarlaDorSettings.IsPourEnabled());

            var component = new ComponentOptions();
            // TestHost writes each start number as prefix, backslash, number: P\1001 gives P and
            // 1001, \3001 an empty prefix, and 2001, with no backslash, a null prefix and 2001.
            Assert.True(GarlaDorSettings.GetOptions(ref component));
            Assert.Equal("PL10", component.PlateProfileName);
            Assert.Equal("P", component.PartWeldedToPrimaryPositionPrefix);
            Assert.Equal(1001, component.PartWeldedToPrimaryStartNumber);
            Assert.Null(component.PartWeldedToSecondaryPositionPrefix);
            Assert.Equal(2001, component.PartWeldedToSecondaryStartNumber);
            Assert.Equal("", component.LoosePartPositionPrefix);
            Assert.Equal("A", component.AssemblyLoosePartPositionPrefix);
            Assert.Equal(4001, component.AssemblyLoosePartStartNumber);

            var clash = new ClashCheckOptions { BoltHeadDiameter = 5 };
            Assert.True(GarlaDorSettings.GetOptions(ref clash));
            // TestHost returns 2 × BoltHeadDiameter + 1, so 1.0 means it received 0, not the 5 set
            // here.
            Assert.Equal(1.0, clash.BoltHeadDiameter);
            Assert.Equal(12.0, clash.NutThickness);

            var units = new GarlaDorSettingsHelper.ModelingUnitsDecimals();
            Assert.True(GarlaDorSettingsHelper.GetUnitsDecimalSettings(ref units));
            Assert.Equal(GarlaDorSettingsHelper.ModelingUnitsDecimals.DeformationUnitEnum.FT, units.DeformationUnit);
        }

        [Fact]
        public void AnOptionTheHostDoesNotKnowLeavesTheValue()
        {
            int value = 17;
            // TestHost returns 0 for a name it doesn't hold, and the ref value keeps 17.
            Assert.False(GarlaDorSettings.GetAdvancedOption("XS_NOT_SET", ref value));
            Assert.Equal(17, value);
        }
    }
}
