using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using GarlaDor.Geometry3d;
using GarlaDor.Internal;
using GarlaDor.Model;
using GarlaDor.ModelInternal;
using GarlaDorHost;
using PribeDex.Interop.Tekla;
using PribeDex.Interop.Tekla.Analysis;
using Xunit;

namespace Host.Tests
{
    [Collection("Host")]
    public class AnalysisWindowHostTests
    {
        [Fact]
        public void WindowsExportIsListedCollectedSavedAndItsCacheReadBack()
        {
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "garlador-window-" + Guid.NewGuid().ToString("N"))).FullName;
            string session = "AnalysisWindowTests" + Guid.NewGuid().ToString("N");
            var model = new GarlaDorHost.Model { LastId = 2 };
            // The physical parts the analysis parts stand on: a beam (1) and a plate (2) of S355.
            foreach (var type in new[] { ModelObject.ModelObjectEnum.BEAM, ModelObject.ModelObjectEnum.CONTOURPLATE })
            {
                var part = new dotPart_t { Profile = new dotProfile_t { aProfileString = "HEA200" } };
                part.Material.aMaterialString = "S355";
                var contour = new[] { new Point(0, 0, 0), new Point(6000, 0, 0), new Point(6000, 0, 3000) }.Select(point => new dotContourPoint_t { Point = new dotPoint_t(point) }).ToList();
                model.Objects.Add(new StoredObject { Id = model.Objects.Count + 1, Guid = Guid.NewGuid().ToString().ToUpperInvariant(), Type = new dotModelObjectType_t { PrimaryType = type }, Data = new StoredPart { Part = part, Contour = contour } });
            }
            model.Save(folder);
            Process host = HostFixture.Start(folder, session);
            string previous = Environment.GetEnvironmentVariable("SESSIONNAME");
            AppDomain domain = AppDomain.CreateDomain(session, null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(new Uri(typeof(AnalysisWindowClient).Assembly.CodeBase).LocalPath) });
            try
            {
                Environment.SetEnvironmentVariable("SESSIONNAME", session);
                var client = (AnalysisWindowClient)domain.CreateInstanceAndUnwrap(typeof(AnalysisWindowClient).Assembly.FullName, typeof(AnalysisWindowClient).FullName);
                Environment.SetEnvironmentVariable("SESSIONNAME", previous);

                Assert.Equal(new[] { "True", "S355", "HEA200", "True", "EC" }, client.ExportAsTheWindow("Frame"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("SESSIONNAME", previous);
                AppDomain.Unload(domain);
                HostFixture.Stop(host);
            }
            Assert.True(File.Exists(Path.Combine(folder, "Analysis", "Frame.struxml")));
        }
    }

    /// <summary>
    /// The analysis link's window path in an application domain of its own: the export to the
    /// window's file, then the model list, the materials and sections, and the change cache read
    /// back from the analysis model's folder as the window does.
    /// </summary>
    public sealed class AnalysisWindowClient : MarshalByRefObject
    {
        private readonly AnalysisLinkClient exporter = new AnalysisLinkClient();

        /// <summary>Whether the export saved, the materials and sections collected, whether the cache holds the model, and its standard.</summary>
        public string[] ExportAsTheWindow(string name)
        {
            bool saved = exporter.InsertAndSave(name, $"{AnalysisLink.GetAnalysisModelFolder()}{name}.struxml");
            var analysisModel = new GarlaDor.Analysis.AnalysisModel { AnalysisModelName = name };
            analysisModel.Select();
            foreach (GarlaDor.Analysis.AnalysisPart part in analysisModel.AnalysisParts)
            {
                // The analysis parts' own material and profile, which the window collects.
                part.Material.Name = "S355";
                part.Profile.Name = "HEA200";
                part.Modify();
            }
            Tuple<string, int> model = AnalysisLink.GetAnalysisModels().Single(listed => listed.Item1 == name);
            object[] names = AnalysisLink.GetMaterialsAndSections(name, progress => { }, (report, parameters) => { }, CancellationToken.None);
            var cache = new StruXMLData();
            bool read = cache.Load(AnalysisLink.GetAnalysisModelFolder(name)) && cache.GetData(model.Item2) != null;
            return new[] { saved.ToString(), string.Join(",", (List<string>)names[0]), string.Join(",", (List<string>)names[1]), read.ToString(), cache.StandardID };
        }
    }
}
