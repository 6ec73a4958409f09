/*
 * Implements the document manager controller interface on the calling side of a remote connection.
 * Each method opens a command, writes a request header with the object id, a member token and a
 * signature string, writes its arguments and flushes. It then reads the response header and any
 * return value. Event add and remove register local handlers through the base class. When the
 * remote side raises an event, InvokePrivateMemberCore routes the member token to the matching
 * OnEvent method, which reads the sender and arguments, invokes the stored handler and writes a
 * response. A small factory builds the proxy from a setup object.
 */
using System;
using System.Collections.Generic;
using GarlaDor;
using GarlaDor.Drawing;
using static GarlaDor.Drawing.Events;
using GarlaDor.Drawing.UI;
using GarlaDor.DrawingInternal;
using GarlaDor.DrawingInternal.RemotingPrivate.Hosts;
using GarlaDor.Internal;
using GarlaDor.RemotingHelper;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Proxies
{
	/// <summary>
	/// Remoting proxy type for DrawingInternal.IDocumentManagerController.
	/// </summary>
	internal sealed class IDocumentManagerControllerRemotingProxyFactory : IRemotingProxyFactory
	{
		/// <summary>
		/// Each call returns a new proxy built from the given setup, and nothing is cached.
		/// </summary>
		public object CreateProxy(RemotingProxySetup setup)
		{
			return new IDocumentManagerControllerRemotingProxy(setup);
		}
	}

	internal class IDocumentManagerControllerRemotingProxy : EventRemotingProxy, IDocumentManagerController
	{
		public IDocumentManagerControllerRemotingProxy(RemotingProxySetup setup)
			: base(setup)
		{
		}

		#region Events
		/// <summary>
		/// Add and remove both pass this handler id. The same value is case 1 in
		/// InvokePrivateMemberCore, which sends incoming raises to OnEvent_0001.
		/// </summary>
		private static readonly int _eventHandlerId0001 = 1;
		/// <summary>
		/// Add and remove use different signature strings but share one handler id.
		/// </summary>
		private static readonly string _signature0001 = "DrawingChanged`add;System.EventHandler<GarlaDor.DrawingInternal.DocumentManagerController+DrawingChangedEventArgs>(System.Object,GarlaDor.DrawingInternal.DocumentManagerController+DrawingChangedEventArgs);GarlaDor.DrawingInternal.IDocumentManagerController";
		private static readonly string _signature0002 = "DrawingChanged`remove;System.EventHandler<GarlaDor.DrawingInternal.DocumentManagerController+DrawingChangedEventArgs>(System.Object,GarlaDor.DrawingInternal.DocumentManagerController+DrawingChangedEventArgs);GarlaDor.DrawingInternal.IDocumentManagerController";
		/// <summary>
		/// Token fields start at 0 and are passed by ref, so the base call can keep the token it
		/// gets for later calls.
		/// </summary>
		private int _memberToken0001;
		private int _memberToken0002;

		event EventHandler<DocumentManagerController.DrawingChangedEventArgs> IDocumentManagerController.DrawingChanged {
			add
			{
				this.AddEventHandler(_eventHandlerId0001, value, _signature0001, ref _memberToken0001);
			}
			remove
			{
				this.RemoveEventHandler(_eventHandlerId0001, value, _signature0002, ref _memberToken0002);
			}
		}

		private void OnEvent_0001(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			object sender;
			// Sender and arguments are read before the try. A deserialization failure therefore
			// escapes without a response, while a failure inside the handler is reported back.
			c.DeserializeAny(out sender, null);

			DocumentManagerController.DrawingChangedEventArgs localArg1;
			c.DeserializeAny(out localArg1, null);

			try
			{
				// The as-cast and ?. turn a missing or mismatched handler into a no-op that still
				// answers with a success header.
				EventHandler<DocumentManagerController.DrawingChangedEventArgs> _this = GetEventHandler(memberToken) as EventHandler<DocumentManagerController.DrawingChangedEventArgs>;
				_this?.Invoke(sender, localArg1);
			}
			catch (Exception e)
			{
				// The handler's exception is written into the response header and not rethrown
				// here.
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken);
			c.Flush();
		}
		/// <summary>
		/// Handler id 3 matches case 3 in InvokePrivateMemberCore, which sends raises of this event
		/// to OnEvent_0003.
		/// </summary>
		private static readonly int _eventHandlerId0003 = 3;
		private static readonly string _signature0003 = "ShowWindowRequested`add;System.EventHandler<System.EventArgs>(System.Object,System.EventArgs);GarlaDor.DrawingInternal.IDocumentManagerController";
		private static readonly string _signature0004 = "ShowWindowRequested`remove;System.EventHandler<System.EventArgs>(System.Object,System.EventArgs);GarlaDor.DrawingInternal.IDocumentManagerController";
		private int _memberToken0003;
		private int _memberToken0004;

		event EventHandler<EventArgs> IDocumentManagerController.ShowWindowRequested {
			add
			{
				this.AddEventHandler(_eventHandlerId0003, value, _signature0003, ref _memberToken0003);
			}
			remove
			{
				this.RemoveEventHandler(_eventHandlerId0003, value, _signature0004, ref _memberToken0004);
			}
		}

		private void OnEvent_0003(global::Brimeto.Remoting.IRemoteConnection c, int memberToken)
		{
			object sender;
			c.DeserializeAny(out sender, null);

			EventArgs localArg1;
			c.DeserializeAny(out localArg1, null);

			try
			{
				EventHandler<EventArgs> _this = GetEventHandler(memberToken) as EventHandler<EventArgs>;
				_this?.Invoke(sender, localArg1);
			}
			catch (Exception e)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, e);
				c.Flush();
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken);
			c.Flush();
		}
		#endregion

#region IDocumentManagerController Members
		private static string _signature0005 = "ShowWindow();void;GarlaDor.DrawingInternal.IDocumentManagerController";
		/// <summary>
		/// The token is sent with each request and overwritten from the response header, so a token
		/// handed back by the remote side is used on the next call.
		/// </summary>
		private int _memberToken0005;
		void IDocumentManagerController.ShowWindow()
		{
			// The using block disposes the connection after the response is read, and also when
			// the call throws.
			using (IRemoteConnection c = this.NewCommand(CommandType.InvokeMember))
			{
				InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0005, _signature0005);
				c.Flush();
				InvokeMemberResponse.DeserializeHeader(c, out _memberToken0005);
			}
		}
		private static string _signature0006 = "GetSelectedDrawingGuids();System.Collections.Generic.IEnumerable<System.Guid>;GarlaDor.DrawingInternal.IDocumentManagerController";
		private int _memberToken0006;
		System.Collections.Generic.IEnumerable<System.Guid> IDocumentManagerController.GetSelectedDrawingGuids()
		{
			using (IRemoteConnection c = this.NewCommand(CommandType.InvokeMember))
			{
				InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0006, _signature0006);
				c.Flush();
				InvokeMemberResponse.DeserializeHeader(c, out _memberToken0006);
				// The return value follows the response header on the same connection. It is
				// whatever the remote side serialized.
				global::System.Collections.Generic.IEnumerable<global::System.Guid> retValue;
				c.DeserializeAny(out retValue, null);
				return retValue;
			}
		}
		private static string _signature0007 = "SetSelectedDrawing(System.Int32);void;GarlaDor.DrawingInternal.IDocumentManagerController";
		private int _memberToken0007;
		void IDocumentManagerController.SetSelectedDrawing(int arg0)
		{
			using (IRemoteConnection c = this.NewCommand(CommandType.InvokeMember))
			{
				InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0007, _signature0007);
				// Each unmanaged argument is preceded by a CompactData control marker.
				c.SerializeControlData(FormatSpecifier.CompactData);
				c.SerializeUnmanaged(ref arg0);
				c.Flush();
				InvokeMemberResponse.DeserializeHeader(c, out _memberToken0007);
			}
		}
		private static string _signature0008 = "GetVisibleDrawingIds();System.Collections.Generic.IEnumerable<System.Int32>;GarlaDor.DrawingInternal.IDocumentManagerController";
		private int _memberToken0008;
		System.Collections.Generic.IEnumerable<System.Int32> IDocumentManagerController.GetVisibleDrawingIds()
		{
			using (IRemoteConnection c = this.NewCommand(CommandType.InvokeMember))
			{
				InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0008, _signature0008);
				c.Flush();
				InvokeMemberResponse.DeserializeHeader(c, out _memberToken0008);
				global::System.Collections.Generic.IEnumerable<global::System.Int32> retValue;
				c.DeserializeAny(out retValue, null);
				return retValue;
			}
		}
		private static string _signature0009 = "UpdateDocumentManager(System.Boolean,System.Int32,System.Int32,System.Boolean,System.Int32,System.Int32);void;GarlaDor.DrawingInternal.IDocumentManagerController";
		private int _memberToken0009;
		void IDocumentManagerController.UpdateDocumentManager(bool arg0, int arg1, int arg2, bool arg3, int arg4, int arg5)
		{
			using (IRemoteConnection c = this.NewCommand(CommandType.InvokeMember))
			{
				InvokeMemberRequest.SerializeHeader(c, this.ObjectId, _memberToken0009, _signature0009);
				// The six arguments are written in declaration order, each as a marker plus its
				// raw value, matching the parameter list in the signature string.
				c.SerializeControlData(FormatSpecifier.CompactData);
				c.SerializeUnmanaged(ref arg0);
				c.SerializeControlData(FormatSpecifier.CompactData);
				c.SerializeUnmanaged(ref arg1);
				c.SerializeControlData(FormatSpecifier.CompactData);
				c.SerializeUnmanaged(ref arg2);
				c.SerializeControlData(FormatSpecifier.CompactData);
				c.SerializeUnmanaged(ref arg3);
				c.SerializeControlData(FormatSpecifier.CompactData);
				c.SerializeUnmanaged(ref arg4);
				c.SerializeControlData(FormatSpecifier.CompactData);
				c.SerializeUnmanaged(ref arg5);
				c.Flush();
				InvokeMemberResponse.DeserializeHeader(c, out _memberToken0009);
			}
		}
#endregion
		protected override void InvokePrivateMemberCore(IRemoteConnection c, int memberToken)
		{
			// Tokens 1 and 3 are the event handler ids declared above, and any other token goes to
			// the base class.
			switch (memberToken)
			{
				case 1:
					OnEvent_0001(c, memberToken);
					break;
				case 3:
					OnEvent_0003(c, memberToken);
					break;
				default:
					base.InvokePrivateMemberCore(c, memberToken);
					break;
			}
		}
	}
}
