namespace GarlaDor.Internal
{
	/// <summary>
	/// Registers this marshaler with Brimeto.Remoting for every closed
	/// IAsyncCallCompletion&lt;TResult&gt;, pairing the generated host and proxy factories.
	/// </summary>
	[Brimeto.Remoting.RemotingServiceMarshaler(typeof(IAsyncCallCompletion<>))]
	internal class IAsyncCallCompletionMarshaler<TResult> : Brimeto.Remoting.CodeGeneration.GeneratedRemotingServiceMarshaler<IAsyncCallCompletion<TResult>, GarlaDor.Internal.RemotingPrivate.Hosts.IAsyncCallCompletionRemotingHostFactory<TResult>, GarlaDor.Internal.RemotingPrivate.Proxies.IAsyncCallCompletionRemotingProxyFactory<TResult>>
	{
		public IAsyncCallCompletionMarshaler()
		{
		}
	}
}
