/*
 * Serves the drawing event interface to remote callers. InvokeMemberCore takes a member token from
 * a connection and routes it to one Invoke_ method, which reads its arguments, calls the matching
 * member on RealObject cast to IEvents, and writes one response header carrying null or the caught
 * exception. Odd tokens 1–11 subscribe a remote delegate and even tokens 2–12 unsubscribe it, and
 * each add/remove pair shares one handler id. The OnEvent_ methods send raised events back to
 * every stored remote delegate, and tokens 13–21 forward a property read and plain method calls.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Channels.Messages;

namespace GarlaDor.Drawing.RemotingPrivate.Hosts
{
	/// <summary>
	/// Remoting host for IEvents that keeps no state of its own beyond the static handler ids.
	/// Subscriber lists live behind the base class's AddEventHandler, RemoveEventHandler and
	/// GetEventHandlers, keyed by those ids.
	/// </summary>
	internal class IEventsRemotingHost : RemotingHost
	{
		/// <summary>
		/// One entry per remotable member, in the same order as the tokens 1 to 21 that
		/// InvokeMemberCore dispatches. Entry 1 is the DrawingInserted add accessor and entry 21 is
		/// UnRegister. Reordering, adding or removing an entry without matching the switch and the
		/// Invoke_ methods would pair signatures with the wrong handlers.
		/// </summary>
		protected override string[] Signatures { get; } = new string[] {"DrawingInserted`add;GarlaDor.Drawing.Events+DrawingInsertedDelegate();GarlaDor.Drawing.IEvents", "DrawingInserted`remove;GarlaDor.Drawing.Events+DrawingInsertedDelegate();GarlaDor.Drawing.IEvents", "DrawingDeleted`add;GarlaDor.Drawing.Events+DrawingDeletedDelegate();GarlaDor.Drawing.IEvents", "DrawingDeleted`remove;GarlaDor.Drawing.Events+DrawingDeletedDelegate();GarlaDor.Drawing.IEvents", "DrawingStatusChanged`add;GarlaDor.Drawing.Events+DrawingStatusChangedDelegate();GarlaDor.Drawing.IEvents", "DrawingStatusChanged`remove;GarlaDor.Drawing.Events+DrawingStatusChangedDelegate();GarlaDor.Drawing.IEvents", "DrawingChanged`add;GarlaDor.Drawing.Events+DrawingStatusChangedDelegate();GarlaDor.Drawing.IEvents", "DrawingChanged`remove;GarlaDor.Drawing.Events+DrawingStatusChangedDelegate();GarlaDor.Drawing.IEvents", "DrawingUpdated`add;GarlaDor.Drawing.Events+DrawingUpdatedDelegate(GarlaDor.Drawing.Drawing,GarlaDor.Drawing.Events+DrawingUpdateTypeEnum);GarlaDor.Drawing.IEvents", "DrawingUpdated`remove;GarlaDor.Drawing.Events+DrawingUpdatedDelegate(GarlaDor.Drawing.Drawing,GarlaDor.Drawing.Events+DrawingUpdateTypeEnum);GarlaDor.Drawing.IEvents", "DrawingReadyForIssuingChange`add;GarlaDor.Drawing.Events+DrawingReadyForIssuingChangeDelegate(System.String,System.Boolean);GarlaDor.Drawing.IEvents", "DrawingReadyForIssuingChange`remove;GarlaDor.Drawing.Events+DrawingReadyForIssuingChangeDelegate(System.String,System.Boolean);GarlaDor.Drawing.IEvents", "HasDrawingUpdatedListeners`get;System.Boolean;GarlaDor.Drawing.IEvents", "OnDrawingInserted(System.String,System.Object[]);void;GarlaDor.Drawing.IEvents", "OnDrawingDeleted(System.String,System.Object[]);void;GarlaDor.Drawing.IEvents", "OnDrawingStatusChanged(System.String,System.Object[]);void;GarlaDor.Drawing.IEvents", "OnDrawingChanged(System.String,System.Object[]);void;GarlaDor.Drawing.IEvents", "OnDrawingUpdated(System.String,System.Object[]);void;GarlaDor.Drawing.IEvents", "OnDrawingReadyForIssuingChange(System.String,System.Boolean);void;GarlaDor.Drawing.IEvents", "Register();void;GarlaDor.Drawing.IEvents", "UnRegister();void;GarlaDor.Drawing.IEvents"};

		/// <summary>
		/// Passes the setup straight to the base host and adds no setup of its own.
		/// </summary>
		public IEventsRemotingHost(RemotingHostSetup setup) : base (setup)
		{
		}

		/// <summary>
		/// Key for the DrawingInserted subscriber list. It equals the add token 1, and Invoke_0001
		/// and Invoke_0002 both use it, so a remove finds what the matching add stored.
		/// </summary>
		private static readonly Int32 _eventHandlerId0001 = 1;
		/// <summary>
		/// Token 1: subscribes a remote caller to DrawingInserted.
		/// </summary>
		private void Invoke_0001(IRemoteConnection c, Int32 memberToken)
		{
			try
			{
				// The delegate reference is read inside the try block, so a failed deserialization
				// is also reported to the caller as an exception response.
				RemotingEventDelegate value = default(RemotingEventDelegate);
				c.DeserializeAny(out value, null);

				Boolean firstSubscriber;
				// Stores the remote delegate under this event's id. The out flag reports whether
				// this is the first subscriber in that list.
				AddEventHandler(_eventHandlerId0001, value, out firstSubscriber);

				// The local handler is attached only when the first subscriber is added. Further
				// remote subscriptions reuse that one handler, and OnEvent_0001 fans the event out
				// to all of them.
				if (firstSubscriber)
				{
					((IEvents)RealObject).DrawingInserted += new Events.DrawingInsertedDelegate(OnEvent_0001);
				}
			}
			catch (Exception exception)
			{
				// On failure the exception travels back in the response header, and the flush
				// pushes it to the caller.
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				
				// Returning here keeps the success header below from being written as a second
				// response on the same connection.
				return;
			}

			// Success path: a null exception marks the call as completed, and the flush sends it.
			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.Flush();
		}

		/// <summary>
		/// Token 2: unsubscribes a remote caller from DrawingInserted.
		/// </summary>
		private void Invoke_0002(IRemoteConnection c, Int32 memberToken)
		{
			try
			{
				RemotingEventDelegate value = default(RemotingEventDelegate);
				c.DeserializeAny(out value, null);

				Boolean lastSubscriber;
				// Uses the same id as Invoke_0001. The out flag reports whether the list is now
				// empty.
				RemoveEventHandler(_eventHandlerId0001, value, out lastSubscriber);

				// The local handler is detached only once no remote subscribers remain, which
				// mirrors the attach in Invoke_0001.
				if (lastSubscriber)
				{
					((IEvents)RealObject).DrawingInserted -= new Events.DrawingInsertedDelegate(OnEvent_0001);
				}
				(value as RemotingObjectReference)?.Dispose();
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.Flush();
		}

		/// <summary>
		/// Raised by RealObject's DrawingInserted. It calls each stored remote delegate in turn,
		/// and no catch surrounds the loop, so an exception from one invocation ends the loop and
		/// later subscribers are not called.
		/// </summary>
		private void OnEvent_0001()
		{
			foreach (RemotingEventDelegate eventDelegate in GetEventHandlers(_eventHandlerId0001))
			{
				// Each call opens its own invocation connection, and the using block disposes it
				// after EndInvocation.
				using (IRemoteConnection c = eventDelegate.BeginInvocation())
				{
					// The event has no arguments, so nothing is written before the flush.
					c.Flush();
					eventDelegate.EndInvocation(c);
				}
			}
		}

		/// <summary>
		/// Key for the DrawingDeleted subscribers, shared by tokens 3 and 4.
		/// </summary>
		private static readonly Int32 _eventHandlerId0003 = 3;
		private void Invoke_0003(IRemoteConnection c, Int32 memberToken)
		{
			try
			{
				RemotingEventDelegate value = default(RemotingEventDelegate);
				c.DeserializeAny(out value, null);

				Boolean firstSubscriber;
				AddEventHandler(_eventHandlerId0003, value, out firstSubscriber);

				if (firstSubscriber)
				{
					((IEvents)RealObject).DrawingDeleted += new Events.DrawingDeletedDelegate(OnEvent_0003);
				}
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.Flush();
		}

		private void Invoke_0004(IRemoteConnection c, Int32 memberToken)
		{
			try
			{
				RemotingEventDelegate value = default(RemotingEventDelegate);
				c.DeserializeAny(out value, null);

				Boolean lastSubscriber;
				RemoveEventHandler(_eventHandlerId0003, value, out lastSubscriber);

				if (lastSubscriber)
				{
					((IEvents)RealObject).DrawingDeleted -= new Events.DrawingDeletedDelegate(OnEvent_0003);
				}
				(value as RemotingObjectReference)?.Dispose();
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.Flush();
		}

		/// <summary>
		/// Sends DrawingDeleted to each remote subscriber with no payload.
		/// </summary>
		private void OnEvent_0003()
		{
			foreach (RemotingEventDelegate eventDelegate in GetEventHandlers(_eventHandlerId0003))
			{
				using (IRemoteConnection c = eventDelegate.BeginInvocation())
				{
					c.Flush();
					eventDelegate.EndInvocation(c);
				}
			}
		}

		/// <summary>
		/// Key for the DrawingStatusChanged subscribers, shared by tokens 5 and 6.
		/// </summary>
		private static readonly Int32 _eventHandlerId0005 = 5;
		private void Invoke_0005(IRemoteConnection c, Int32 memberToken)
		{
			try
			{
				RemotingEventDelegate value = default(RemotingEventDelegate);
				c.DeserializeAny(out value, null);

				Boolean firstSubscriber;
				AddEventHandler(_eventHandlerId0005, value, out firstSubscriber);

				if (firstSubscriber)
				{
					((IEvents)RealObject).DrawingStatusChanged += new Events.DrawingStatusChangedDelegate(OnEvent_0005);
				}
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.Flush();
		}

		private void Invoke_0006(IRemoteConnection c, Int32 memberToken)
		{
			try
			{
				RemotingEventDelegate value = default(RemotingEventDelegate);
				c.DeserializeAny(out value, null);

				Boolean lastSubscriber;
				RemoveEventHandler(_eventHandlerId0005, value, out lastSubscriber);

				if (lastSubscriber)
				{
					((IEvents)RealObject).DrawingStatusChanged -= new Events.DrawingStatusChangedDelegate(OnEvent_0005);
				}
				(value as RemotingObjectReference)?.Dispose();
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.Flush();
		}

		private void OnEvent_0005()
		{
			foreach (RemotingEventDelegate eventDelegate in GetEventHandlers(_eventHandlerId0005))
			{
				using (IRemoteConnection c = eventDelegate.BeginInvocation())
				{
					c.Flush();
					eventDelegate.EndInvocation(c);
				}
			}
		}

		/// <summary>
		/// Key for the DrawingChanged subscribers, shared by tokens 7 and 8. This event uses the
		/// DrawingStatusChangedDelegate type, which matches its signature entry.
		/// </summary>
		private static readonly Int32 _eventHandlerId0007 = 7;
		private void Invoke_0007(IRemoteConnection c, Int32 memberToken)
		{
			try
			{
				RemotingEventDelegate value = default(RemotingEventDelegate);
				c.DeserializeAny(out value, null);

				Boolean firstSubscriber;
				AddEventHandler(_eventHandlerId0007, value, out firstSubscriber);

				if (firstSubscriber)
				{
					((IEvents)RealObject).DrawingChanged += new Events.DrawingStatusChangedDelegate(OnEvent_0007);
				}
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.Flush();
		}

		private void Invoke_0008(IRemoteConnection c, Int32 memberToken)
		{
			try
			{
				RemotingEventDelegate value = default(RemotingEventDelegate);
				c.DeserializeAny(out value, null);

				Boolean lastSubscriber;
				RemoveEventHandler(_eventHandlerId0007, value, out lastSubscriber);

				if (lastSubscriber)
				{
					((IEvents)RealObject).DrawingChanged -= new Events.DrawingStatusChangedDelegate(OnEvent_0007);
				}
				(value as RemotingObjectReference)?.Dispose();
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.Flush();
		}

		private void OnEvent_0007()
		{
			foreach (RemotingEventDelegate eventDelegate in GetEventHandlers(_eventHandlerId0007))
			{
				using (IRemoteConnection c = eventDelegate.BeginInvocation())
				{
					c.Flush();
					eventDelegate.EndInvocation(c);
				}
			}
		}

		/// <summary>
		/// Key for the DrawingUpdated subscribers, shared by tokens 9 and 10.
		/// </summary>
		private static readonly Int32 _eventHandlerId0009 = 9;
		private void Invoke_0009(IRemoteConnection c, Int32 memberToken)
		{
			try
			{
				RemotingEventDelegate value = default(RemotingEventDelegate);
				c.DeserializeAny(out value, null);

				Boolean firstSubscriber;
				AddEventHandler(_eventHandlerId0009, value, out firstSubscriber);

				if (firstSubscriber)
				{
					((IEvents)RealObject).DrawingUpdated += new Events.DrawingUpdatedDelegate(OnEvent_0009);
				}
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.Flush();
		}

		private void Invoke_0010(IRemoteConnection c, Int32 memberToken)
		{
			try
			{
				RemotingEventDelegate value = default(RemotingEventDelegate);
				c.DeserializeAny(out value, null);

				Boolean lastSubscriber;
				RemoveEventHandler(_eventHandlerId0009, value, out lastSubscriber);

				if (lastSubscriber)
				{
					((IEvents)RealObject).DrawingUpdated -= new Events.DrawingUpdatedDelegate(OnEvent_0009);
				}
				(value as RemotingObjectReference)?.Dispose();
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.Flush();
		}

		/// <summary>
		/// Sends DrawingUpdated to each remote subscriber with its two arguments, written in the
		/// same order for every subscriber.
		/// </summary>
		private void OnEvent_0009(Drawing arg0, global::GarlaDor.Drawing.Events.DrawingUpdateTypeEnum arg1)
		{
			foreach (RemotingEventDelegate eventDelegate in GetEventHandlers(_eventHandlerId0009))
			{
				using (IRemoteConnection c = eventDelegate.BeginInvocation())
				{
					// The payload is a GraphContinuation marker, the drawing as an object, an
					// ArgumentSeparator, then the update type as a raw unmanaged value. The
					// receiving side must read the parts in this order.
					c.SerializeControlData(FormatSpecifier.GraphContinuation);
					c.SerializeObject(arg0);
					c.SerializeControlData(FormatSpecifier.ArgumentSeparator);
					c.SerializeUnmanaged(arg1);
					
					c.Flush();
					eventDelegate.EndInvocation(c);
				}
			}
		}

		/// <summary>
		/// Key for the DrawingReadyForIssuingChange subscribers, shared by tokens 11 and 12.
		/// </summary>
		private static readonly Int32 _eventHandlerId0011 = 11;
		private void Invoke_0011(IRemoteConnection c, Int32 memberToken)
		{
			try
			{
				RemotingEventDelegate value = default(RemotingEventDelegate);
				c.DeserializeAny(out value, null);

				Boolean firstSubscriber;
				AddEventHandler(_eventHandlerId0011, value, out firstSubscriber);

				if (firstSubscriber)
				{
					((IEvents)RealObject).DrawingReadyForIssuingChange += new Events.DrawingReadyForIssuingChangeDelegate(OnEvent_0011);
				}
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.Flush();
		}

		private void Invoke_0012(IRemoteConnection c, Int32 memberToken)
		{
			try
			{
				RemotingEventDelegate value = default(RemotingEventDelegate);
				c.DeserializeAny(out value, null);

				Boolean lastSubscriber;
				RemoveEventHandler(_eventHandlerId0011, value, out lastSubscriber);

				if (lastSubscriber)
				{
					((IEvents)RealObject).DrawingReadyForIssuingChange -= new Events.DrawingReadyForIssuingChangeDelegate(OnEvent_0011);
				}
				(value as RemotingObjectReference)?.Dispose();
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.Flush();
		}

		/// <summary>
		/// Sends DrawingReadyForIssuingChange to each remote subscriber with its string and flag
		/// arguments.
		/// </summary>
		private void OnEvent_0011(String arg0, Boolean arg1)
		{
			foreach (RemotingEventDelegate eventDelegate in GetEventHandlers(_eventHandlerId0011))
			{
				using (IRemoteConnection c = eventDelegate.BeginInvocation())
				{
					// A Complex marker comes before the string, followed by an ArgumentSeparator
					// and the flag as an unmanaged value. This is the same leading marker
					// Invoke_0019 expects when the call comes the other way.
					c.SerializeControlData(FormatSpecifier.Complex);
					c.SerializeString(arg0);
					c.SerializeControlData(FormatSpecifier.ArgumentSeparator);
					c.SerializeUnmanaged(arg1);
					
					c.Flush();
					eventDelegate.EndInvocation(c);
				}
			}
		}

		/// <summary>
		/// Token 13: reads the HasDrawingUpdatedListeners property and returns it to the caller.
		/// </summary>
		private void Invoke_0013(IRemoteConnection c, Int32 memberToken)
		{
			Boolean hasDrawingUpdatedListeners;

			try
			{
				// The getter runs inside the try block, so an exception it throws is sent back
				// instead of a value.
				hasDrawingUpdatedListeners = ((IEvents)RealObject).HasDrawingUpdatedListeners;
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			// The result follows the header after an ArgumentSeparator. It is written only on
			// success, so an error response carries no value.
			c.SerializeControlData(FormatSpecifier.ArgumentSeparator);
			c.SerializeUnmanaged(hasDrawingUpdatedListeners);
			c.Flush();
		}

		/// <summary>
		/// Tokens 14 to 18 share one shape: they read the event name and data array, then call the
		/// matching On method on RealObject. This one handles OnDrawingInserted.
		/// </summary>
		private void Invoke_0014(IRemoteConnection c, Int32 memberToken)
		{
			try
			{
				// The incoming call must begin with a Complex marker before the string. Any other
				// marker throws inside the try block and is returned as an error response.
				c.DeserializeSpecialExpected(FormatSpecifier.Complex);
				String eventName;
				c.DeserializeString(out eventName);
				Object[] eventData;
				// The event data array is read as any serialized value.
				c.DeserializeAny(out eventData, null);

				((IEvents)RealObject).OnDrawingInserted(eventName, eventData); 
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.Flush();
		}

		private void Invoke_0015(IRemoteConnection c, Int32 memberToken)
		{
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.Complex);
				String eventName;
				c.DeserializeString(out eventName);
				Object[] eventData;
				c.DeserializeAny(out eventData, null);

				((IEvents)RealObject).OnDrawingDeleted(eventName, eventData); 
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.Flush();
		}

		private void Invoke_0016(IRemoteConnection c, Int32 memberToken)
		{
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.Complex);
				String eventName;
				c.DeserializeString(out eventName);
				Object[] eventData;
				c.DeserializeAny(out eventData, null);

				((IEvents)RealObject).OnDrawingStatusChanged(eventName, eventData); 
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.Flush();
		}

		private void Invoke_0017(IRemoteConnection c, Int32 memberToken)
		{
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.Complex);
				String eventName;
				c.DeserializeString(out eventName);
				Object[] eventData;
				c.DeserializeAny(out eventData, null);

				((IEvents)RealObject).OnDrawingChanged(eventName, eventData); 
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.Flush();
		}

		private void Invoke_0018(IRemoteConnection c, Int32 memberToken)
		{
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.Complex);
				String eventName;
				c.DeserializeString(out eventName);
				Object[] eventData;
				c.DeserializeAny(out eventData, null);

				((IEvents)RealObject).OnDrawingUpdated(eventName, eventData); 
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.Flush();
		}

		/// <summary>
		/// Token 19: forwards OnDrawingReadyForIssuingChange. It reads the same
		/// Complex-marker-then-string layout as tokens 14 to 18, but its second argument is a
		/// Boolean.
		/// </summary>
		private void Invoke_0019(IRemoteConnection c, Int32 memberToken)
		{
			try
			{
				c.DeserializeSpecialExpected(FormatSpecifier.Complex);
				String arg0;
				c.DeserializeString(out arg0);
				Boolean arg1;
				c.DeserializeAny(out arg1);

				((IEvents)RealObject).OnDrawingReadyForIssuingChange(arg0, arg1);
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.Flush();
		}

		/// <summary>
		/// Token 20: calls Register on RealObject. It reads no arguments and returns only the
		/// status header.
		/// </summary>
		private void Invoke_0020(IRemoteConnection c, Int32 memberToken)
		{
			try
			{
				((IEvents)RealObject).Register();
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.Flush();
		}

		/// <summary>
		/// Token 21: calls UnRegister on RealObject, in the same way as token 20.
		/// </summary>
		private void Invoke_0021(IRemoteConnection c, Int32 memberToken)
		{
			try
			{
				((IEvents)RealObject).UnRegister();
			}
			catch (Exception exception)
			{
				InvokeMemberResponse.SerializeHeader(c, memberToken, exception);
				c.Flush();
				
				return;
			}

			InvokeMemberResponse.SerializeHeader(c, memberToken, null);
			c.Flush();
		}

		/// <summary>
		/// Dispatches on the token alone. The Invoke_ methods handle their own exceptions and write
		/// their own responses.
		/// </summary>
		protected override void InvokeMemberCore(IRemoteConnection c, Int32 memberToken)
		{
			switch (memberToken)
			{
				case 1: Invoke_0001(c, memberToken); break;
				case 2: Invoke_0002(c, memberToken); break;
				case 3: Invoke_0003(c, memberToken); break;
				case 4: Invoke_0004(c, memberToken); break;
				case 5: Invoke_0005(c, memberToken); break;
				case 6: Invoke_0006(c, memberToken); break;
				case 7: Invoke_0007(c, memberToken); break;
				case 8: Invoke_0008(c, memberToken); break;
				case 9: Invoke_0009(c, memberToken); break;
				case 10: Invoke_0010(c, memberToken); break;
				case 11: Invoke_0011(c, memberToken); break;
				case 12: Invoke_0012(c, memberToken); break;
				case 13: Invoke_0013(c, memberToken); break;
				case 14: Invoke_0014(c, memberToken); break;
				case 15: Invoke_0015(c, memberToken); break;
				case 16: Invoke_0016(c, memberToken); break;
				case 17: Invoke_0017(c, memberToken); break;
				case 18: Invoke_0018(c, memberToken); break;
				case 19: Invoke_0019(c, memberToken); break;
				case 20: Invoke_0020(c, memberToken); break;
				case 21: Invoke_0021(c, memberToken); break;
				// Tokens outside 1 to 21 throw from here. No response header is written in this
				// method, so the exception goes to the base class caller.
				default: throw new InvalidOperationException("Target member not found.");
			}
		}
	}
}
