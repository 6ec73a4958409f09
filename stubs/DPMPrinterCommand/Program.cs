// Stand-in for the application's print tool (DPMPrinterCommand.exe under XSBIN), which prints the active drawing of the running application.
using System;
using System.IO;
using GarlaDor.Model;

namespace DPMPrinterCommand
{
    /// <summary>
    /// Started by the drawing API in its caller's session: asks the application that session runs
    /// for its model folder and writes the command line as a line of drawings.log there.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string modelFolder = new Model().GetInfo().ModelPath;
            File.AppendAllText(Path.Combine(modelFolder, "drawings.log"), "DPMPrinterCommand " + string.Join(" ", args) + Environment.NewLine);
            return 0;
        }
    }
}
