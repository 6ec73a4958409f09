namespace GarlaDor.Internal
{
	/// <summary>
	/// Registers this marshaler with Trimble.Remoting for every closed
	/// IAsyncCallCompletion&lt;TResult&gt;, pairing the generated host and proxy factories.
	/// </summary>
	[Trimble.Remoting.RemotingServiceMarshaler(typeof(IAsyncCallCompletion<>))]
	internal class IAsyncCallCompletionMarshaler<TResult> : Trimble.Remoting.CodeGeneration.GeneratedRemotingServiceMarshaler<IAsyncCallCompletion<TResult>, GarlaDor.Internal.RemotingPrivate.Hosts.IAsyncCallCompletionRemotingHostFactory<TResult>, GarlaDor.Internal.RemotingPrivate.Proxies.IAsyncCallCompletionRemotingProxyFactory<TResult>>
	{
		public IAsyncCallCompletionMarshaler()
		{
		}
	}
}
