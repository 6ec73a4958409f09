/*
 * Checks the connection to the shared host and the model it has open. The first test compares the
 * reported model info with the fixture's model folder. The second changes the project info,
 * commits it and reads it back. The commit is expected to leave a model.xml file in that folder.
 */
using System.IO;
using GarlaDor.Model;
using Xunit;

namespace Host.Tests
{
    /// <summary>
    /// Shares the host fixture with the other classes in the "Host" collection, so these tests run
    /// against the same open model.
    /// </summary>
    [Collection("Host")]
    public class ModelTests
    {
        private readonly HostFixture host;

        public ModelTests(HostFixture host)
        {
            this.host = host;
        }

        [Fact]
        public void ConnectsAndReadsTheOpenModelsInfo()
        {
            var model = new Model();
            Assert.True(model.GetConnectionStatus());

            ModelInfo info = model.GetInfo();
            Assert.Equal(host.ModelFolder, info.ModelPath);
            Assert.Equal(Path.GetFileName(host.ModelFolder), info.ModelName);
            Assert.True(info.SingleUserModel);
            Assert.Equal(1, info.CurrentPhase);
        }

        [Fact]
        public void ProjectInfoModifiedAndCommittedIsReadBack()
        {
            var model = new Model();
            ProjectInfo info = model.GetProjectInfo();
            Assert.NotEmpty(info.GUID);
            // Project info is not reachable as an ordinary model object, so selecting by its
            // identifier gives null.
            Assert.Null(model.SelectModelObject(info.Identifier));
            info.Name = "Bridge 7";
            info.Designer = "Design office";
            Assert.True(info.Modify());
            // Modify alone is not enough here; CommitChanges is expected to write model.xml, which
            // the last assertion checks.
            Assert.True(model.CommitChanges("project info"));

            ProjectInfo again = model.GetProjectInfo();
            Assert.Equal("Bridge 7", again.Name);
            Assert.Equal("Design office", again.Designer);
            // The GUID stays the same across the modify and commit.
            Assert.Equal(info.GUID, again.GUID);
            Assert.True(File.Exists(Path.Combine(host.ModelFolder, "model.xml")));
        }
    }
}
