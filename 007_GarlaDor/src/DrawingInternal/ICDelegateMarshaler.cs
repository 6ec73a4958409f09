/*
 * Declares, through its attribute, the remoting marshaler for ICDelegate. It pairs the ICDelegate
 * host factory with the proxy factory as type arguments of a generic base class that supplies all
 * behaviour; the class body is empty.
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
	[RemotingServiceMarshaler(typeof(GarlaDor.DrawingInternal.ICDelegate))]
	internal class ICDelegateMarshaler : Brimeto.Remoting.CodeGeneration.GeneratedRemotingServiceMarshaler<GarlaDor.DrawingInternal.ICDelegate, GarlaDor.DrawingInternal.RemotingPrivate.Hosts.ICDelegateRemotingHostFactory, GarlaDor.DrawingInternal.RemotingPrivate.Proxies.ICDelegateRemotingProxyFactory>
	{
	}
}
