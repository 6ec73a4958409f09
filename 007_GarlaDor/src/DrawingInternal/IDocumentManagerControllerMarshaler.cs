/*
 * Registers the generated remoting marshaler for IDocumentManagerController. The base class's type
 * arguments tie the interface to its generated host and proxy factories.
 */
using GarlaDor.DrawingInternal.RemotingPrivate.Hosts;
using GarlaDor.DrawingInternal.RemotingPrivate.Proxies;
using Brimeto.Remoting;
using Brimeto.Remoting.CodeGeneration;

namespace GarlaDor.DrawingInternal
{
	
	[RemotingServiceMarshaler(typeof(IDocumentManagerController))]
	internal class IDocumentManagerControllerMarshaler : GeneratedRemotingServiceMarshaler<IDocumentManagerController, IDocumentManagerControllerRemotingHostFactory, IDocumentManagerControllerRemotingProxyFactory>
	{}
	
}
