/*
 * Sends calls on IPrintingController across a Brimeto.Remoting connection. The factory builds one
 * proxy per RemotingProxySetup. Each call opens a command and writes the header, the format and
 * the argument. It then flushes and reads back the response header and the result. Writes and
 * reads must happen in this order.
 */
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Channels.Messages;

namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
	/// <summary>
	/// Forwards IPrintingController calls over Brimeto.Remoting to an object in another process.
	/// </summary>
	internal class IPrintingControllerRemotingProxy : RemotingProxy, GarlaDor.ModelInternal.IPrintingController
	{

		#region IPrintingController

		PrintingController.PrintReportToPdfResult GarlaDor.ModelInternal.IPrintingController.PrintReportToPdf(PrintingController.PrintReportToPdfArgs arg0)
		{
			// The connection is disposed when the call ends, whether the result is read or an
			// exception is thrown.
			using (Brimeto.Remoting.IRemoteConnection remCon = this.NewCommand(Brimeto.Remoting.Channels.CommandType.CallMember))
			{
				InvokeMemberRequest.SerializeHeader(remCon, this.ObjectId, this._memberToken0001, _signature0001);
				Brimeto.Remoting.FormatSpecifier formatSpecifier = Brimeto.Remoting.FormatSpecifier.Binary;
				remCon.SerializeControlData(ref formatSpecifier);
				remCon.SerializeObject(ref arg0);
				remCon.Flush();
				// The response header writes the member token back into the field, so later calls
				// send the value the remote side returned.
				InvokeMemberResponse.DeserializeHeader(remCon, out _memberToken0001);
				PrintingController.PrintReportToPdfResult resultValue;
				remCon.DeserializeAny(out resultValue, null);
				return resultValue;
			}
		}

		/// <summary>
		/// Sent with the member token so the remote side can match this call to the interface
		/// member.
		/// </summary>
		private static readonly string _signature0001 = @"PrintReportToPdf(GarlaDor.ModelInternal.PrintingController+PrintReportToPdfArgs);GarlaDor.ModelInternal.PrintingController+PrintReportToPdfResult;GarlaDor.ModelInternal.IPrintingController";

		private int _memberToken0001;

		#endregion

		public IPrintingControllerRemotingProxy(RemotingProxySetup setup)
			: base(setup)
		{
		}
	}

	/// <summary>
	/// Gives remoting code a way to create the proxy from a setup without knowing its concrete
	/// type.
	/// </summary>
	internal sealed class IPrintingControllerRemotingProxyFactory : IRemotingProxyFactory
	{
		public object CreateProxy(RemotingProxySetup setup)
		{
			return new IPrintingControllerRemotingProxy(setup);
		}
	}
}
