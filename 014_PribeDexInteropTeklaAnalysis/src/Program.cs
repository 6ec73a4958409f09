using System;
using System.Windows;

namespace PribeDex.Interop.Tekla.Analysis
{
    /// <summary>The analysis link's start: a program of its own that shows the export window, which connects to the running application.</summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            new Application().Run(new StruXMLExportUI());
        }
    }
}
