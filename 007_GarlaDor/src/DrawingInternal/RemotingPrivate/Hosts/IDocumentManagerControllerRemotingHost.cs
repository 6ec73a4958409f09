/*
 * Serves remote calls against a local IDocumentManagerController held in RealObject, turning each
 * incoming member token into a call on that object and a reply on the same connection.
 * InvokeMemberCore sends tokens 1 to 9 to one private handler each. Every handler reads its
 * arguments, calls the real object inside a try, then writes a response header and flushes; on
 * failure the header carries the caught exception, and on success any result follows it. The two
 * events are bridged both ways: add and remove requests store remote delegates under an event id,
 * and OnEvent_0001 and OnEvent_0003 forward each real event to every stored delegate.
 */
using System;
using System.Collections.Generic;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;

namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts
{
  internal class IDocumentManagerControllerRemotingHost : RemotingHost
  {
    /// <summary>
    /// Keys for the stored remote delegates: 1 for DrawingChanged and 3 for ShowWindowRequested.
    /// The add handler, the remove handler and the forwarding method of one event must all use the
    /// same id.
    /// </summary>
    private static readonly int _eventHandlerId0001 = 1;
    private static readonly int _eventHandlerId0003 = 3;
    public IDocumentManagerControllerRemotingHost(RemotingHostSetup setup)
      : base(setup)
    {
    }
    
    /// <summary>
    /// Entries are in step with the tokens in InvokeMemberCore, with entry n-1 describing the
    /// member that case n calls; for example entry 4, ShowWindow, is served by token 5. Each entry
    /// holds the name, parameters, return type and declaring interface separated by semicolons, and
    /// event accessors are written as name`add or name`remove.
    /// </summary>
    protected override string[] Signatures { get; } = new string[9]
    {
      $"DrawingChanged`add;System.EventHandler<{typeof (global::GarlaDor.DrawingInternal.DocumentManagerController.DrawingChangedEventArgs).FullName}>(System.Object,{typeof (global::GarlaDor.DrawingInternal.DocumentManagerController.DrawingChangedEventArgs).FullName});{typeof (global::GarlaDor.DrawingInternal.IDocumentManagerController).FullName}",
      $"DrawingChanged`remove;System.EventHandler<{typeof (global::GarlaDor.DrawingInternal.DocumentManagerController.DrawingChangedEventArgs).FullName}>(System.Object,{typeof (global::GarlaDor.DrawingInternal.DocumentManagerController.DrawingChangedEventArgs).FullName});{typeof (global::GarlaDor.DrawingInternal.IDocumentManagerController).FullName}",
      $"ShowWindowRequested`add;System.EventHandler<System.EventArgs>(System.Object,System.EventArgs);{typeof (global::GarlaDor.DrawingInternal.IDocumentManagerController).FullName}",
      $"ShowWindowRequested`remove;System.EventHandler<System.EventArgs>(System.Object,System.EventArgs);{typeof (global::GarlaDor.DrawingInternal.IDocumentManagerController).FullName}",
      $"ShowWindow();void;{typeof (global::GarlaDor.DrawingInternal.IDocumentManagerController).FullName}",
      $"GetSelectedDrawingGuids();System.Collections.Generic.IEnumerable<System.Guid>;{typeof (global::GarlaDor.DrawingInternal.IDocumentManagerController).FullName}",
      $"SetSelectedDrawing(System.Int32);void;{typeof (global::GarlaDor.DrawingInternal.IDocumentManagerController).FullName}",
      $"GetVisibleDrawingIds();System.Collections.Generic.IEnumerable<System.Int32>;{typeof (global::GarlaDor.DrawingInternal.IDocumentManagerController).FullName}",
      $"UpdateDocumentManager(System.Boolean,System.Int32,System.Int32,System.Boolean,System.Int32,System.Int32);void;{typeof (global::GarlaDor.DrawingInternal.IDocumentManagerController).FullName}"
    };
    /// <summary>
    /// Handles an add request for DrawingChanged: the remote delegate read from the connection is
    /// stored under id 1.
    /// </summary>
    private void Invoke_0001(IRemoteConnection c, int memberToken)
    {
      try
      {
        RemotingEventDelegate handler;
        c.DeserializeAny(out handler);
        bool flag;
        AddEventHandler(_eventHandlerId0001, handler, out flag);
        // The real event is hooked only when AddEventHandler sets flag, and that single
        // OnEvent_0001 subscription then serves every delegate stored under id 1.
        if (flag)
          ((global::GarlaDor.DrawingInternal.IDocumentManagerController) RealObject).DrawingChanged += new EventHandler<global::GarlaDor.DrawingInternal.DocumentManagerController.DrawingChangedEventArgs>(OnEvent_0001);
      }
      catch (Exception ex)
      {
        // On failure the exception travels back in the response header and nothing else is
        // written, so the caller reads no result.
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      // A header without an exception tells the caller the subscription finished.
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.Flush();
    }
    /// <summary>
    /// Handles a remove request for DrawingChanged, the mirror of Invoke_0001.
    /// </summary>
    private void Invoke_0002(IRemoteConnection c, int memberToken)
    {
      try
      {
        RemotingEventDelegate handler;
        c.DeserializeAny(out handler);
        bool flag;
        RemoveEventHandler(_eventHandlerId0001, handler, out flag);
        // The real event is unhooked only when RemoveEventHandler sets flag. Without that check,
        // one removal would cut off every other delegate under id 1, because they all share one
        // subscription.
        if (flag)
          ((global::GarlaDor.DrawingInternal.IDocumentManagerController) RealObject).DrawingChanged -= new EventHandler<global::GarlaDor.DrawingInternal.DocumentManagerController.DrawingChangedEventArgs>(OnEvent_0001);
        // The delegate read for this request is disposed whether or not flag was set, and the null
        // check covers a null handler read from the stream.
        handler?.Dispose();
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.Flush();
    }

        /// <summary>
        /// Forwards a DrawingChanged event to each remote delegate under id 1, opening a separate
        /// invocation for each one. Sender and event args are each written with an Identifier tag,
        /// the connection is flushed, and EndInvocation completes that call before the next
        /// delegate. A throw from one delegate ends the loop, so the later delegates are skipped,
        /// and the exception reaches the code that raised the event.
        /// </summary>
        private void OnEvent_0001(object arg0, global::GarlaDor.DrawingInternal.DocumentManagerController.DrawingChangedEventArgs arg1)
        {
            foreach (RemotingEventDelegate eventHandler in GetEventHandlers(_eventHandlerId0001))
            {
                using (IRemoteConnection c = eventHandler.BeginInvocation())
                {
                    c.SerializeControlData(FormatSpecifier.Identifier);
                    c.SerializeObject(ref arg0);
                    c.SerializeControlData(FormatSpecifier.Identifier);
                    c.SerializeObject(ref arg1);
                    c.Flush();
                    eventHandler.EndInvocation(c);
                }
            }
        }
    /// <summary>
    /// Same add pattern as Invoke_0001, but for ShowWindowRequested, with id 3 and OnEvent_0003.
    /// </summary>
    private void Invoke_0003(IRemoteConnection c, int memberToken)
    {
      try
      {
        RemotingEventDelegate handler;
        c.DeserializeAny(out handler);
        bool flag;
        AddEventHandler(_eventHandlerId0003, handler, out flag);
        if (flag)
          ((global::GarlaDor.DrawingInternal.IDocumentManagerController) RealObject).ShowWindowRequested += new EventHandler<EventArgs>(OnEvent_0003);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.Flush();
    }
    private void Invoke_0004(IRemoteConnection c, int memberToken)
    {
      try
      {
        RemotingEventDelegate handler;
        c.DeserializeAny(out handler);
        bool flag;
        RemoveEventHandler(_eventHandlerId0003, handler, out flag);
        if (flag)
          ((global::GarlaDor.DrawingInternal.IDocumentManagerController) RealObject).ShowWindowRequested -= new EventHandler<EventArgs>(OnEvent_0003);
        handler?.Dispose();
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.Flush();
    }

        /// <summary>
        /// Forwards ShowWindowRequested in the same way as OnEvent_0001, using the delegates stored
        /// under id 3.
        /// </summary>
        private void OnEvent_0003(object arg0, EventArgs arg1)
        {
            foreach (RemotingEventDelegate eventHandler in GetEventHandlers(_eventHandlerId0003))
            {
                using (IRemoteConnection c = eventHandler.BeginInvocation())
                {
                    c.SerializeControlData(FormatSpecifier.Identifier);
                    c.SerializeObject(ref arg0);
                    c.SerializeControlData(FormatSpecifier.Identifier);
                    c.SerializeObject(ref arg1);
                    c.Flush();
                    eventHandler.EndInvocation(c);
                }
            }
        }
    
    private void Invoke_0005(IRemoteConnection c, int memberToken)
    {
      try
      {
        ((global::GarlaDor.DrawingInternal.IDocumentManagerController) RealObject).ShowWindow();
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.Flush();
    }
    /// <summary>
    /// Only the call to GetSelectedDrawingGuids is inside the try. The header is written first and
    /// the sequence follows with an Identifier tag; a throw while serializing the sequence is not
    /// turned into an error response here.
    /// </summary>
    private void Invoke_0006(IRemoteConnection c, int memberToken)
    {
      IEnumerable<Guid> arg0;
      try
      {
        arg0 = ((global::GarlaDor.DrawingInternal.IDocumentManagerController) RealObject).GetSelectedDrawingGuids();
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Identifier);
      c.SerializeObject(ref arg0);
      c.Flush();
    }
    private void Invoke_0007(IRemoteConnection c, int memberToken)
    {
      try
      {
        int arg0;
        // The drawing index is read as an int before the call, so a failed read is reported
        // through the same error header as a failure inside SetSelectedDrawing.
        c.DeserializeAny(out arg0);
        ((global::GarlaDor.DrawingInternal.IDocumentManagerController) RealObject).SetSelectedDrawing(arg0);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.Flush();
    }
    /// <summary>
    /// Same shape as Invoke_0006, for GetVisibleDrawingIds.
    /// </summary>
    private void Invoke_0008(IRemoteConnection c, int memberToken)
    {
      IEnumerable<int> arg0;
      try
      {
        arg0 = ((global::GarlaDor.DrawingInternal.IDocumentManagerController) RealObject).GetVisibleDrawingIds();
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.SerializeControlData(FormatSpecifier.Identifier);
      c.SerializeObject(ref arg0);
      c.Flush();
    }
    private void Invoke_0009(IRemoteConnection c, int memberToken)
    {
      try
      {
        // Arguments are read in signature order (bool, int, int, bool, int, int), so the caller
        // must write them in exactly that order. Swapping two ints would deserialize without error
        // and pass the wrong values.
        bool arg0;
        c.DeserializeAny(out arg0);
        int arg1;
        c.DeserializeAny(out arg1);
        int arg2;
        c.DeserializeAny(out arg2);
        bool arg3;
        c.DeserializeAny(out arg3);
        int arg4;
        c.DeserializeAny(out arg4);
        int arg5;
        c.DeserializeAny(out arg5);
        ((global::GarlaDor.DrawingInternal.IDocumentManagerController) RealObject).UpdateDocumentManager(arg0, arg1, arg2, arg3, arg4, arg5);
      }
      catch (Exception ex)
      {
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
        c.Flush();
        return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken);
      c.Flush();
    }
    protected override void InvokeMemberCore(IRemoteConnection c, int memberToken)
    {
      // Tokens match the 1-based positions in Signatures; any other token throws before a response
      // header is written.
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
        case 5:
          Invoke_0005(c, memberToken);
          break;
        case 6:
          Invoke_0006(c, memberToken);
          break;
        case 7:
          Invoke_0007(c, memberToken);
          break;
        case 8:
          Invoke_0008(c, memberToken);
          break;
        case 9:
          Invoke_0009(c, memberToken);
          break;
        default:
          throw new InvalidOperationException("Target member not found.");
      }
    }
  }

  /// <summary>
  /// Builds a new host for each setup it is given.
  /// </summary>
  internal sealed class IDocumentManagerControllerRemotingHostFactory : IRemotingHostFactory
  {
    public IRemotingHost CreateProxy(RemotingHostSetup setup)
    {
      return new IDocumentManagerControllerRemotingHost(setup);
    }
  }
}
