/*
 * Checks that the API answers from the running host process started by HostFixture rather than
 * from local defaults. Build type, session ID, advanced options, remoting channels and licence
 * state are each read through the public API. The expected option values are the ones HostFixture
 * writes into the model folder's options.ini before starting the host.
 */
using System;
using GarlaDor;
using GarlaDor.GarlaDorInternal;
using GarlaDor.Internal;
using Xunit;

namespace Host.Tests
{
    /// <summary>
    /// The shared collection starts one host for all these tests, and its SESSIONNAME decides which
    /// channel names the API and the host use.
    /// </summary>
    [Collection("Host")]
    public class ApplicationTests
    {
        [Fact]
        public void ProgramVersionSessionAndModelOptionsComeFromTheHost()
        {
            Assert.Equal(TsBuildTypes.RELEASE, GarlaDorInfo.GetTsBuildType());
            Assert.False(GarlaDor.ModelInternal.ModelTestingFeaturesHandler.IsAvailable());
            Assert.True(Guid.TryParse(GarlaDorTrackingInfo.GetSessionID(), out _));

            int status = 0;
            Assert.True(GarlaDorSettings.GetAdvancedOption("XS_DRAWING_STATUS", ref status));
            // 3 is the value HostFixture writes for XS_DRAWING_STATUS.
            Assert.Equal(3, status);

            // Longer than the struct's buffer: the host answers in parts and the API joins them.
            string macros = null;
            Assert.True(GarlaDorSettings.GetAdvancedOption("XS_MACRO_DIRECTORY", ref macros));
            Assert.Equal(HostFixture.LongOption, macros);
        }

        [Fact]
        public void OptionTheModelDoesNotSetIsNotAnswered()
        {
            int value = 7;
            Assert.False(GarlaDorSettings.GetAdvancedOption("XS_NOT_SET", ref value));
            // A refused lookup leaves the ref argument as the caller set it, so 7 remains.
            Assert.Equal(7, value);
        }

        [Theory]
        [InlineData("GarlaDor.Drawing")]
        [InlineData("GarlaDor.Analysis")]
        [InlineData("GarlaDor.Catalogs")]
        [InlineData("GarlaDor.Plugins")]
        public void EachApiPartsHostSideIsStarted(string assembly)
        {
            Assert.True(Brimeto.Remoting.RemotingService.Exists(Channels.GenerateUniqueRemotingChannel(assembly)));
        }

        [Fact]
        public void LicenceQueryAnswersThatNoModuleIsPresent()
        {
            Assert.False(ModuleManager.SteelDetailing);
            Assert.False(ModuleManager.AnalysisAndDesign);
            Assert.Equal(ModuleManager.ProgramConfigurationEnum.CONFIGURATION_VIEWER, ModuleManager.Configuration);
        }
    }
}
