/*
 * Serves one remote call, token 1, which runs Sync on the local ISyncWrapper. It answers with a
 * header carrying any exception or null, then flushes.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts;

internal class ISyncWrapperRemotingHost : RemotingHost
{
	protected override string[] Signatures { get; } = new string[1] { "Sync();void;GarlaDor.DrawingInternal.ISyncWrapper" };

	public ISyncWrapperRemotingHost(RemotingHostSetup setup)
		: base(setup)
	{
	}

	private void Invoke_0001(IRemoteConnection c, int memberToken)
	{
		try
		{
			((ISyncWrapper)(object)base.RealObject).Sync();
		}
		catch (Exception ex)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		c.Flush();
	}

	protected override void InvokeMemberCore(IRemoteConnection c, int memberToken)
	{
		// Only token 1 is defined. Any other token throws instead of producing a response.
		if (memberToken == 1)
		{
			Invoke_0001(c, memberToken);
			return;
		}
		throw new InvalidOperationException("Target member not found.");
	}
}
