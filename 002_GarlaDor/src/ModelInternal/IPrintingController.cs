/*
 * Exposes PDF report printing as a remoting service. The marshaler ties the IPrintingController
 * interface to generated host and proxy factories, and PrintingController forwards each call to a
 * function assigned at run time. The argument and result classes are serializable, so they travel
 * by value, while the controller, a MarshalByRefObject, is reached by reference.
 */
using System;
using GarlaDor.ModelInternal.RemotingPrivate.Hosts;
using GarlaDor.ModelInternal.RemotingPrivate.Proxies;
using Brimeto.Remoting;
using Brimeto.Remoting.CodeGeneration;

namespace GarlaDor.ModelInternal
{
    [RemotingServiceMarshaler(typeof(IPrintingController))]
    internal class IPrintingControllerMarshaler : GeneratedRemotingServiceMarshaler<IPrintingController, IPrintingControllerRemotingHostFactory, IPrintingControllerRemotingProxyFactory>
    {
    }
    
    public class PrintingController : MarshalByRefObject, IPrintingController
    {
        /// <summary>
        /// Read again on every call, so the function can be assigned or replaced after the
        /// controller has been handed out.
        /// </summary>
        public Func<PrintReportToPdfArgs, PrintReportToPdfResult> PrintReportToPdfFunc { get; set; }

        public PrintReportToPdfResult PrintReportToPdf(PrintReportToPdfArgs arguments)
        {
            // With no function assigned, the call reports failure instead of throwing.
            return PrintReportToPdfFunc != null ? PrintReportToPdfFunc(arguments) : new PrintReportToPdfResult() {Success = false};
        }
        
        [Serializable]
        public class PrintReportToPdfArgs
        {
            public string ReportPath { get; set; }
            public double Width { get; set; }
            public double SheetHeight { get; set; }
            public double TotalHeight { get; set; }
            public double LeftMargin { get; set; }
            public double RightMargin { get; set; }
            public double TopMargin { get; set; }
            public double BottomMargin { get; set; }
            public bool DisplayReport { get; set; }
        }

        [Serializable]
        public class PrintReportToPdfResult
        {
           public bool Success { get; set; }
        }
    }
}
