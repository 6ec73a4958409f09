/*
 * Serves remote calls that add or remove event listeners on a local IEventHandler object.
 * InvokeMemberCore maps tokens 1 to 4 onto the four signatures in the order listed. Each handler
 * reads one listener from the connection and calls the real object. It then writes a response
 * header carrying the caught exception or null, and flushes.
 */
using System;
using System.Runtime.CompilerServices;
using GarlaDor.Drawing;
using GarlaDor.Drawing.UI;
using GarlaDor.Plugins;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts;

internal class IEventHandlerRemotingHost : RemotingHost
{
	/// <summary>
	/// Position matters: the first entry corresponds to token 1 in InvokeMemberCore, the second to
	/// token 2, and so on.
	/// </summary>
	protected override string[] Signatures { get; } = new string[4]
	{
		"AddListener(GarlaDor.Drawing.UI.IUIEvents);void;GarlaDor.DrawingInternal.IEventHandler",
		"AddListener(GarlaDor.Drawing.IEvents);void;GarlaDor.DrawingInternal.IEventHandler",
		"RemoveListener(GarlaDor.Drawing.UI.IUIEvents);void;GarlaDor.DrawingInternal.IEventHandler",
		"RemoveListener(GarlaDor.Drawing.IEvents);void;GarlaDor.DrawingInternal.IEventHandler"
	};

	public IEventHandlerRemotingHost(RemotingHostSetup setup)
		: base(setup)
	{
	}

	private void Invoke_0001(IRemoteConnection c, int memberToken)
	{
		try
		{
			// Deserialization sits inside the try, so a bad argument is reported back the same way
			// as an exception thrown by AddListener.
			c.DeserializeAny<IUIEvents>(out IUIEvents listener);
			((IEventHandler)(object)base.RealObject).AddListener(listener);
		}
		catch (Exception ex2)
		{
			// Flush is called on both paths, so the response header is pushed out whichever way
			// the call ends.
			InvokeMemberResponse.SerializeHeader(c, memberToken, ex2);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		c.Flush();
	}

	private void Invoke_0002(IRemoteConnection c, int memberToken)
	{
		try
		{
			c.DeserializeAny<IEvents>(out IEvents listener);
			((IEventHandler)(object)base.RealObject).AddListener(listener);
		}
		catch (Exception ex2)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, ex2);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		c.Flush();
	}

	/// <summary>
	/// Mirrors tokens 1 and 2 but calls RemoveListener. Token 3 takes the IUIEvents overload and
	/// token 4 the IEvents one.
	/// </summary>
	private void Invoke_0003(IRemoteConnection c, int memberToken)
	{
		try
		{
			c.DeserializeAny<IUIEvents>(out IUIEvents listener);
			((IEventHandler)(object)base.RealObject).RemoveListener(listener);
		}
		catch (Exception ex2)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, ex2);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		c.Flush();
	}

	private void Invoke_0004(IRemoteConnection c, int memberToken)
	{
		try
		{
			c.DeserializeAny<IEvents>(out IEvents listener);
			((IEventHandler)(object)base.RealObject).RemoveListener(listener);
		}
		catch (Exception ex2)
		{
			InvokeMemberResponse.SerializeHeader(c, memberToken, ex2);
			c.Flush();
			return;
		}
		InvokeMemberResponse.SerializeHeader(c, memberToken, null);
		c.Flush();
	}

	protected override void InvokeMemberCore(IRemoteConnection c, int memberToken)
	{
		switch (memberToken)
		{
		case 1:
			Invoke_0001(c, memberToken);
			break;
		case 2:
			Invoke_0002(c, memberToken);
			break;
		case 3:
			Invoke_0003(c, memberToken);
			break;
		case 4:
			Invoke_0004(c, memberToken);
			break;
		// An unknown token throws out of this method instead of writing a response header.
		default:
			throw new InvalidOperationException("Target member not found.");
		}
	}
}
