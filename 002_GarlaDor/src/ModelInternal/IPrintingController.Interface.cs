/*
 * Remotable contract with one synchronous call that takes PrintReportToPdfArgs and returns
 * PrintReportToPdfResult, both nested types of PrintingController.
 */
namespace GarlaDor.ModelInternal
{
	using System.Xml.Serialization;
	using Tekla.Technology.Serialization;
	using Brimeto.Remoting;
	

	[RemotingService(typeof(GarlaDor.ModelInternal.IPrintingControllerMarshaler))]
	public interface IPrintingController
	{

		GarlaDor.ModelInternal.PrintingController.PrintReportToPdfResult PrintReportToPdf(GarlaDor.ModelInternal.PrintingController.PrintReportToPdfArgs arguments);

	}
}
