using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using Xunit;

namespace TeklaExporter.Tests
{
    /// <summary>
    /// The exporter program's start: App.xaml starts "MainWindow.xaml", which WPF looks up at the
    /// root of the program's compiled pages.
    /// </summary>
    public sealed class ProgramResourceTests
    {
        [Fact]
        public void TheStartPageIsAtTheRootOfTheProgramsPages()
        {
            Assembly program = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TeklaExporter.exe"));

            using (var pages = new ResourceReader(program.GetManifestResourceStream("TeklaExporter.g.resources")))
                Assert.Contains("mainwindow.baml", pages.Cast<DictionaryEntry>().Select(page => (string)page.Key));
        }
    }
}
