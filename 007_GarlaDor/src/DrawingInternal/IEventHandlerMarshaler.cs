/*
 * Registers the remoting marshaler for IEventHandler by its attribute. It names the event-handler
 * host and proxy factories as type arguments of a generic base class that does all the work, so
 * the body stays empty.
 */
using GarlaDor;
using GarlaDor.Drawing.UI;
using GarlaDor.DrawingInternal;
using GarlaDor.DrawingInternal.RemotingPrivate.Hosts;
using GarlaDor.DrawingInternal.RemotingPrivate.Proxies;
using GarlaDor.Internal;
using GarlaDor.ModelInternal;
using GarlaDor.ModelInternal.RemotingPrivate.Hosts;
using GarlaDor.ModelInternal.RemotingPrivate.Proxies;
using GarlaDor.RemotingHelper;
using Brimeto.Remoting;

namespace GarlaDor.DrawingInternal
{
	[RemotingServiceMarshaler(typeof(GarlaDor.DrawingInternal.IEventHandler))]
	internal class IEventHandlerMarshaler : Brimeto.Remoting.CodeGeneration.GeneratedRemotingServiceMarshaler<GarlaDor.DrawingInternal.IEventHandler, GarlaDor.DrawingInternal.RemotingPrivate.Hosts.IEventHandlerRemotingHostFactory, GarlaDor.DrawingInternal.RemotingPrivate.Proxies.IEventHandlerRemotingProxyFactory>
	{
	}
}
