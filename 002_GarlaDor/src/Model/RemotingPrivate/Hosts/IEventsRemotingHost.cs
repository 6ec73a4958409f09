/*
 * Exposes an object implementing GarlaDor.Model.IEvents to remote callers. InvokeMemberCore takes
 * a member token from 1 to 71 and passes it to one Invoke_ method. That method reads its arguments
 * in a fixed order, subscribes or calls on RealObject, and ends by writing a response header for
 * the same token. Tokens 1 to 42 are add/remove pairs for 21 events; each pair shares one handler
 * list keyed by the odd add token. The real event is hooked to its OnEvent_ relay when
 * AddEventHandler sets firstHandler and unhooked when RemoveEventHandler sets lastHandler. The
 * relay pushes the event's arguments to every remote delegate in the list, and tokens 43 to 71
 * forward plain method calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Permissions;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Channels;

namespace GarlaDor.Model.RemotingPrivate.Hosts
{
  internal class IEventsRemotingHost : RemotingHost
  {
    /// <summary>
    /// Handler-list keys, one per event. Each key equals the token of that event's add member, so
    /// token 1 (SelectionChange add) and token 2 (its remove) both use key 1, and no even number is
    /// ever a key. A new event needs its own key here, used the same way in its add method, its
    /// remove method and its OnEvent_ relay.
    /// </summary>
    private static readonly int _eventHandlerId0001 = 1;
    private static readonly int _eventHandlerId0003 = 3;
    private static readonly int _eventHandlerId0005 = 5;
    private static readonly int _eventHandlerId0007 = 7;
    private static readonly int _eventHandlerId0009 = 9;
    private static readonly int _eventHandlerId0011 = 11;
    private static readonly int _eventHandlerId0013 = 13;
    private static readonly int _eventHandlerId0015 = 15;
    private static readonly int _eventHandlerId0017 = 17;
    private static readonly int _eventHandlerId0019 = 19;
    private static readonly int _eventHandlerId0021 = 21;
    private static readonly int _eventHandlerId0023 = 23;
    private static readonly int _eventHandlerId0025 = 25;
    private static readonly int _eventHandlerId0027 = 27;
    private static readonly int _eventHandlerId0029 = 29;
    private static readonly int _eventHandlerId0031 = 31;
    private static readonly int _eventHandlerId0033 = 33;
    private static readonly int _eventHandlerId0035 = 35;
    private static readonly int _eventHandlerId0037 = 37;
    private static readonly int _eventHandlerId0039 = 39;
    /// <summary>
    /// Key 41 is the last list, shared by tokens 41 and 42 for ClipPlaneChanged; the 21 keys run 1,
    /// 3, 5 up to 41.
    /// </summary>
    private static readonly int _eventHandlerId0041 = 41;
    /// <summary>
    /// Member descriptions by token: entry n, counting from 1, names the member that Invoke_n
    /// reaches, so the 71 entries line up with the 71 cases of the switch at the end. Event entries
    /// read name`add or name`remove, then the delegate type with its parameter types, then the
    /// declaring interface. Method entries read the name with parameter types, then the return
    /// type, then the interface. ModelUnloading is listed with ModelLoadDelegate, the same delegate
    /// type its add and remove methods construct. Adding or removing an entry without the same
    /// change in the switch misaligns every later token.
    /// </summary>
    static string[] _Signatures = new string[]{"SelectionChange`add;GarlaDor.Model.Events+SelectionChangeDelegate();GarlaDor.Model.IEvents",
      "SelectionChange`remove;GarlaDor.Model.Events+SelectionChangeDelegate();GarlaDor.Model.IEvents",
      "CommandStatusChange`add;GarlaDor.Model.Events+CommandStatusChangeDelegate(System.String,System.String,System.Boolean);GarlaDor.Model.IEvents",
      "CommandStatusChange`remove;GarlaDor.Model.Events+CommandStatusChangeDelegate(System.String,System.String,System.Boolean);GarlaDor.Model.IEvents",
      "TrackEvent`add;GarlaDor.Model.Events+TrackEventDelegate(System.String,System.String,System.String);GarlaDor.Model.IEvents",
      "TrackEvent`remove;GarlaDor.Model.Events+TrackEventDelegate(System.String,System.String,System.String);GarlaDor.Model.IEvents",
      "PointInputChanged`add;GarlaDor.Model.Events+PointInputChangedDelegate(System.Collections.Generic.List<GarlaDor.Geometry3d.Point>);GarlaDor.Model.IEvents",
      "PointInputChanged`remove;GarlaDor.Model.Events+PointInputChangedDelegate(System.Collections.Generic.List<GarlaDor.Geometry3d.Point>);GarlaDor.Model.IEvents",
      "ModelSave`add;GarlaDor.Model.Events+ModelSaveDelegate();GarlaDor.Model.IEvents",
      "ModelSave`remove;GarlaDor.Model.Events+ModelSaveDelegate();GarlaDor.Model.IEvents",
      "ModelSaveInfo`add;GarlaDor.Model.Events+ModelSaveInfoDelegate(System.String);GarlaDor.Model.IEvents",
      "ModelSaveInfo`remove;GarlaDor.Model.Events+ModelSaveInfoDelegate(System.String);GarlaDor.Model.IEvents",
      "ModelSaveAs`add;GarlaDor.Model.Events+ModelSaveAsDelegate();GarlaDor.Model.IEvents",
      "ModelSaveAs`remove;GarlaDor.Model.Events+ModelSaveAsDelegate();GarlaDor.Model.IEvents",
      "ModelLoad`add;GarlaDor.Model.Events+ModelLoadDelegate();GarlaDor.Model.IEvents",
      "ModelLoad`remove;GarlaDor.Model.Events+ModelLoadDelegate();GarlaDor.Model.IEvents",
      "ModelLoadInfo`add;GarlaDor.Model.Events+ModelLoadInfoDelegate(System.String);GarlaDor.Model.IEvents",
      "ModelLoadInfo`remove;GarlaDor.Model.Events+ModelLoadInfoDelegate(System.String);GarlaDor.Model.IEvents",
      "ModelUnloading`add;GarlaDor.Model.Events+ModelLoadDelegate();GarlaDor.Model.IEvents",
      "ModelUnloading`remove;GarlaDor.Model.Events+ModelLoadDelegate();GarlaDor.Model.IEvents",
      "Numbering`add;GarlaDor.Model.Events+NumberingDelegate();GarlaDor.Model.IEvents",
      "Numbering`remove;GarlaDor.Model.Events+NumberingDelegate();GarlaDor.Model.IEvents",
      "ModelChanged`add;GarlaDor.Model.Events+ModelChangedDelegate();GarlaDor.Model.IEvents",
      "ModelChanged`remove;GarlaDor.Model.Events+ModelChangedDelegate();GarlaDor.Model.IEvents",
      "ModelObjectNumbered`add;GarlaDor.Model.Events+ModelObjectNumberedDelegate(System.Collections.Generic.List<GarlaDor.Model.ModelObject>);GarlaDor.Model.IEvents",
      "ModelObjectNumbered`remove;GarlaDor.Model.Events+ModelObjectNumberedDelegate(System.Collections.Generic.List<GarlaDor.Model.ModelObject>);GarlaDor.Model.IEvents",
      "ModelObjectChanged`add;GarlaDor.Model.Events+ModelObjectChangedDelegate(System.Collections.Generic.List<GarlaDor.Model.ChangeData>);GarlaDor.Model.IEvents",
      "ModelObjectChanged`remove;GarlaDor.Model.Events+ModelObjectChangedDelegate(System.Collections.Generic.List<GarlaDor.Model.ChangeData>);GarlaDor.Model.IEvents",
      "GarlaDorExit`add;GarlaDor.Model.Events+GarlaDorExitDelegate();GarlaDor.Model.IEvents",
      "GarlaDorExit`remove;GarlaDor.Model.Events+GarlaDorExitDelegate();GarlaDor.Model.IEvents",
      "ClashCheckDone`add;GarlaDor.Model.Events+ClashCheckDoneDelegate(System.Int32);GarlaDor.Model.IEvents",
      "ClashCheckDone`remove;GarlaDor.Model.Events+ClashCheckDoneDelegate(System.Int32);GarlaDor.Model.IEvents",
      "ClashDetected`add;GarlaDor.Model.Events+ClashDetectedDelegate(GarlaDor.Model.ClashCheckData);GarlaDor.Model.IEvents",
      "ClashDetected`remove;GarlaDor.Model.Events+ClashDetectedDelegate(GarlaDor.Model.ClashCheckData);GarlaDor.Model.IEvents",
      "Interrupted`add;GarlaDor.Model.Events+InterruptedDelegate();GarlaDor.Model.IEvents",
      "Interrupted`remove;GarlaDor.Model.Events+InterruptedDelegate();GarlaDor.Model.IEvents",
      "ProjectInfoChanged`add;GarlaDor.Model.Events+ProjectInfoChangedDelegate();GarlaDor.Model.IEvents",
      "ProjectInfoChanged`remove;GarlaDor.Model.Events+ProjectInfoChangedDelegate();GarlaDor.Model.IEvents",
      "ViewCameraChanged`add;GarlaDor.Model.Events+ViewCameraChangedDelegate(GarlaDor.Identifier);GarlaDor.Model.IEvents",
      "ViewCameraChanged`remove;GarlaDor.Model.Events+ViewCameraChangedDelegate(GarlaDor.Identifier);GarlaDor.Model.IEvents",
      "ClipPlaneChanged`add;GarlaDor.Model.Events+ClipPlaneChangedDelegate(System.Int32,System.Int32,GarlaDor.Model.ChangeData+ChangeTypeEnum);GarlaDor.Model.IEvents",
      "ClipPlaneChanged`remove;GarlaDor.Model.Events+ClipPlaneChangedDelegate(System.Int32,System.Int32,GarlaDor.Model.ChangeData+ChangeTypeEnum);GarlaDor.Model.IEvents",
      "OnSelectionChange(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "OnAnnotationSelectionChange(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "OnCommandStatusChange(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "OnViewCameraChangedEvent(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "OnTrackEvent(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "OnPointInputChangedEvent(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "OnModelSave(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "OnModelSaveInfo(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "OnModelSaveAs(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "OnModelLoad(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "OnModelLoadInfo(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "OnModelUnloading(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "OnModelUnloadingSync(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "OnNumbering(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "OnModelObjectNumbered(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "OnModelObjectChanged(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "OnDbCommit(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "OnGarlaDorExit(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "OnClashCheckDone(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "OnClashDetected(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "OnInterrupted();void;GarlaDor.Model.IEvents",
      "OnUndoClicked();void;GarlaDor.Model.IEvents",
      "OnHiddenObjectsChanged();void;GarlaDor.Model.IEvents",
      "OnTemporaryStatesChanged();void;GarlaDor.Model.IEvents",
      "OnClipPlaneChanged(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "OnViewClosed(System.Int32);void;GarlaDor.Model.IEvents",
      "OnProjectInfoChanged(System.String,System.Object[]);void;GarlaDor.Model.IEvents",
      "Register();void;GarlaDor.Model.IEvents",
      "UnRegister();void;GarlaDor.Model.IEvents"};
    /// <summary>
    /// Gives the base class the table above. The getter returns the static array itself rather than
    /// a copy, so every instance of this host shares one table.
    /// </summary>
    protected override string[] Signatures
    {
      get
      {
        return _Signatures;
      }
    }
    /// <summary>
    /// Holds no state of its own. The setup goes to RemotingHost, and everything below relies on
    /// the inherited members RealObject, AddEventHandler, RemoveEventHandler and GetEventHandlers.
    /// </summary>
    public IEventsRemotingHost(Brimeto.Remoting.Proxies.RemotingHostSetup setup) : base(setup)
    {
    }
    #region Dispatch
    /// <summary>
    /// Token 1, SelectionChange add. The request body is one remote delegate, which goes into list
    /// 1. SelectionChange on RealObject is hooked to OnEvent_0001 only on the request where
    /// AddEventHandler sets firstHandler, so every client in the list is reached through that one
    /// hook.
    /// </summary>
    private void Invoke_0001(IRemoteConnection c, int memberToken)
    {
      try{
        // This is the only argument on the wire. If it cannot be read, control jumps to the catch,
        // the caller gets the exception, and AddEventHandler is never called.
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool firstHandler;
        // Ownership of the deserialized reference passes to AddEventHandler; unlike the remove
        // path, nothing in this method disposes it.
        AddEventHandler(_eventHandlerId0001, (RemotingEventDelegate)handler, out firstHandler);
        // If the hook were added on every request, SelectionChange would hold one OnEvent_0001 per
        // client. Each raise would then run the relay that many times, and every client would get
        // each event n times.
        if(firstHandler){
          ((GarlaDor.Model.IEvents)RealObject).SelectionChange += new GarlaDor.Model.Events.SelectionChangeDelegate(OnEvent_0001);
        }
      }catch(Exception ex){
        // Covers failures while reading the delegate, InvalidCastException when RealObject does
        // not implement IEvents, and anything thrown while subscribing. The failure travels back
        // in the response header for this token, and the return keeps the success header below
        // from being written as well.
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      // The success reply is only a header, because an event add has no result to send back.
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 2, SelectionChange remove. It works on list 1, the key of the matching add token, not
    /// on a list 2.
    /// </summary>
    private void Invoke_0002(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool lastHandler;
        // The out flag decides whether the real event is unhooked below; the list is updated
        // either way.
        RemoveEventHandler(_eventHandlerId0001, (RemotingEventDelegate)handler, out lastHandler);
        // The -= builds a new delegate, yet it matches the one added in Invoke_0001. Delegate
        // equality compares target and method, and both are this host and OnEvent_0001.
        if(lastHandler){
          ((GarlaDor.Model.IEvents)RealObject).SelectionChange -= new GarlaDor.Model.Events.SelectionChangeDelegate(OnEvent_0001);
        }
        // Disposes the reference read for this request once removal is done. The as cast yields
        // null if the handler is not a RemotingObjectReference, and using on null skips Dispose.
        // If RemoveEventHandler or the unhook throws, control jumps to the catch and this line is
        // not reached.
        using(handler as RemotingObjectReference){}
      }catch(Exception ex){
        // The same failure reply as in the add method: one header carrying the exception, then
        // return.
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      // A remove also returns nothing, so the success reply is only the header.
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Relay for SelectionChange, run on whatever thread raises the real event. The event has no
    /// arguments, so each client's invocation writes nothing before the flush.
    /// </summary>
    private void OnEvent_0001()
    {
      // The list is walked in the order GetEventHandlers yields it, one client at a time. Nothing
      // catches here, so an exception for one client leaves the loop, skips the rest, and reaches
      // the code that raised SelectionChange.
      foreach(RemotingEventDelegate remoteDelegate in GetEventHandlers(_eventHandlerId0001)){
        // Each client gets its own connection from BeginInvocation. The using block disposes it
        // after EndInvocation, and also when EndInvocation throws.
        using(IRemoteConnection rc = remoteDelegate.BeginInvocation()){
          rc.Flush();
          // EndInvocation gets the same connection after the flush and before the using block
          // disposes it; every relay keeps this order.
          remoteDelegate.EndInvocation(rc);
        }
      }
    }
    /// <summary>
    /// Token 3, CommandStatusChange add, into list 3. The request shape is the same as for token 1:
    /// one remote delegate.
    /// </summary>
    private void Invoke_0003(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool firstHandler;
        AddEventHandler(_eventHandlerId0003, (RemotingEventDelegate)handler, out firstHandler);
        // The real CommandStatusChange gets a single OnEvent_0003 hook, no matter how many clients
        // list 3 holds.
        if(firstHandler){
          ((GarlaDor.Model.IEvents)RealObject).CommandStatusChange += new GarlaDor.Model.Events.CommandStatusChangeDelegate(OnEvent_0003);
        }
      }catch(Exception ex){
        // A failed add sends the exception back, and the success header below is then skipped.
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 4, CommandStatusChange remove, on list 3.
    /// </summary>
    private void Invoke_0004(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool lastHandler;
        RemoveEventHandler(_eventHandlerId0003, (RemotingEventDelegate)handler, out lastHandler);
        // OnEvent_0003 stays attached while the flag is false, so the clients still in list 3 keep
        // receiving the event.
        if(lastHandler){
          ((GarlaDor.Model.IEvents)RealObject).CommandStatusChange -= new GarlaDor.Model.Events.CommandStatusChangeDelegate(OnEvent_0003);
        }
        // The reference read for this request is released here, after it has left the list.
        using(handler as RemotingObjectReference){}
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Sends (string, string, bool) to every client in list 3. Each value is preceded by a control
    /// marker naming its format: Any for the two strings and Unmanaged for the bool. The wire order
    /// is marker, value, marker, value, marker, value.
    /// </summary>
    private void OnEvent_0003(System.String arg0, System.String arg1, System.Boolean arg2)
    {
      foreach(RemotingEventDelegate remoteDelegate in GetEventHandlers(_eventHandlerId0003)){
        using(IRemoteConnection rc = remoteDelegate.BeginInvocation()){
          // Any is the marker written before every string in this class, and the Invoke_ methods
          // for tokens 43 onward expect the same marker before their string.
          rc.SerializeControlData(FormatSpecifier.Any);
          rc.SerializeString(arg0);
          rc.SerializeControlData(FormatSpecifier.Any);
          rc.SerializeString(arg1);
          rc.SerializeControlData(FormatSpecifier.Unmanaged);
          // Passing arg2 by ref touches only this method's copy of the bool parameter, never a
          // value held by the code that raised the event.
          rc.SerializeUnmanaged(ref arg2);
          rc.Flush();
          remoteDelegate.EndInvocation(rc);
        }
      }
    }
    /// <summary>
    /// Token 5, TrackEvent add, into list 5.
    /// </summary>
    private void Invoke_0005(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool firstHandler;
        AddEventHandler(_eventHandlerId0005, (RemotingEventDelegate)handler, out firstHandler);
        // The hook onto the real TrackEvent is set up once for list 5; the clients added after it
        // share that hook.
        if(firstHandler){
          ((GarlaDor.Model.IEvents)RealObject).TrackEvent += new GarlaDor.Model.Events.TrackEventDelegate(OnEvent_0005);
        }
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 6, TrackEvent remove, on list 5.
    /// </summary>
    private void Invoke_0006(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool lastHandler;
        RemoveEventHandler(_eventHandlerId0005, (RemotingEventDelegate)handler, out lastHandler);
        if(lastHandler){
          ((GarlaDor.Model.IEvents)RealObject).TrackEvent -= new GarlaDor.Model.Events.TrackEventDelegate(OnEvent_0005);
        }
        // As with the other removes, an exception earlier in the try leaves this reference
        // undisposed, because control goes straight to the catch.
        using(handler as RemotingObjectReference){}
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// TrackEvent carries three strings. Each is written as an Any marker followed by the string,
    /// in argument order, so a client reads arg0, arg1, then arg2.
    /// </summary>
    private void OnEvent_0005(System.String arg0, System.String arg1, System.String arg2)
    {
      foreach(RemotingEventDelegate remoteDelegate in GetEventHandlers(_eventHandlerId0005)){
        using(IRemoteConnection rc = remoteDelegate.BeginInvocation()){
          rc.SerializeControlData(FormatSpecifier.Any);
          rc.SerializeString(arg0);
          rc.SerializeControlData(FormatSpecifier.Any);
          rc.SerializeString(arg1);
          rc.SerializeControlData(FormatSpecifier.Any);
          rc.SerializeString(arg2);
          rc.Flush();
          remoteDelegate.EndInvocation(rc);
        }
      }
    }
    /// <summary>
    /// Token 7, PointInputChanged add, into list 7.
    /// </summary>
    private void Invoke_0007(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool firstHandler;
        AddEventHandler(_eventHandlerId0007, (RemotingEventDelegate)handler, out firstHandler);
        if(firstHandler){
          ((GarlaDor.Model.IEvents)RealObject).PointInputChanged += new GarlaDor.Model.Events.PointInputChangedDelegate(OnEvent_0007);
        }
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 8, PointInputChanged remove, on list 7.
    /// </summary>
    private void Invoke_0008(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool lastHandler;
        RemoveEventHandler(_eventHandlerId0007, (RemotingEventDelegate)handler, out lastHandler);
        if(lastHandler){
          ((GarlaDor.Model.IEvents)RealObject).PointInputChanged -= new GarlaDor.Model.Events.PointInputChangedDelegate(OnEvent_0007);
        }
        using(handler as RemotingObjectReference){}
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// The whole List&lt;Point&gt; goes through a single SerializeObject call after a Serializable
    /// marker. The point count is not written as a separate value; it travels inside that object.
    /// </summary>
    private void OnEvent_0007(System.Collections.Generic.List<GarlaDor.Geometry3d.Point> arg0)
    {
      foreach(RemotingEventDelegate remoteDelegate in GetEventHandlers(_eventHandlerId0007)){
        using(IRemoteConnection rc = remoteDelegate.BeginInvocation()){
          rc.SerializeControlData(FormatSpecifier.Serializable);
          rc.SerializeObject(arg0);
          rc.Flush();
          remoteDelegate.EndInvocation(rc);
        }
      }
    }
    /// <summary>
    /// Token 9, ModelSave add, into list 9.
    /// </summary>
    private void Invoke_0009(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool firstHandler;
        AddEventHandler(_eventHandlerId0009, (RemotingEventDelegate)handler, out firstHandler);
        if(firstHandler){
          ((GarlaDor.Model.IEvents)RealObject).ModelSave += new GarlaDor.Model.Events.ModelSaveDelegate(OnEvent_0009);
        }
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 10, ModelSave remove, on list 9.
    /// </summary>
    private void Invoke_0010(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool lastHandler;
        RemoveEventHandler(_eventHandlerId0009, (RemotingEventDelegate)handler, out lastHandler);
        if(lastHandler){
          ((GarlaDor.Model.IEvents)RealObject).ModelSave -= new GarlaDor.Model.Events.ModelSaveDelegate(OnEvent_0009);
        }
        using(handler as RemotingObjectReference){}
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Relay for ModelSave. It has no arguments, so each client's invocation is just flush and end.
    /// </summary>
    private void OnEvent_0009()
    {
      foreach(RemotingEventDelegate remoteDelegate in GetEventHandlers(_eventHandlerId0009)){
        using(IRemoteConnection rc = remoteDelegate.BeginInvocation()){
          rc.Flush();
          remoteDelegate.EndInvocation(rc);
        }
      }
    }
    /// <summary>
    /// Token 11, ModelSaveInfo add, into list 11.
    /// </summary>
    private void Invoke_0011(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool firstHandler;
        AddEventHandler(_eventHandlerId0011, (RemotingEventDelegate)handler, out firstHandler);
        if(firstHandler){
          ((GarlaDor.Model.IEvents)RealObject).ModelSaveInfo += new GarlaDor.Model.Events.ModelSaveInfoDelegate(OnEvent_0011);
        }
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 12, ModelSaveInfo remove, on list 11.
    /// </summary>
    private void Invoke_0012(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool lastHandler;
        RemoveEventHandler(_eventHandlerId0011, (RemotingEventDelegate)handler, out lastHandler);
        if(lastHandler){
          ((GarlaDor.Model.IEvents)RealObject).ModelSaveInfo -= new GarlaDor.Model.Events.ModelSaveInfoDelegate(OnEvent_0011);
        }
        using(handler as RemotingObjectReference){}
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// ModelSaveInfo carries one string, framed like every string here: an Any marker, then the
    /// string.
    /// </summary>
    private void OnEvent_0011(System.String arg0)
    {
      foreach(RemotingEventDelegate remoteDelegate in GetEventHandlers(_eventHandlerId0011)){
        using(IRemoteConnection rc = remoteDelegate.BeginInvocation()){
          rc.SerializeControlData(FormatSpecifier.Any);
          rc.SerializeString(arg0);
          rc.Flush();
          remoteDelegate.EndInvocation(rc);
        }
      }
    }
    /// <summary>
    /// Token 13, ModelSaveAs add, into list 13.
    /// </summary>
    private void Invoke_0013(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool firstHandler;
        AddEventHandler(_eventHandlerId0013, (RemotingEventDelegate)handler, out firstHandler);
        if(firstHandler){
          ((GarlaDor.Model.IEvents)RealObject).ModelSaveAs += new GarlaDor.Model.Events.ModelSaveAsDelegate(OnEvent_0013);
        }
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 14, ModelSaveAs remove, on list 13.
    /// </summary>
    private void Invoke_0014(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool lastHandler;
        RemoveEventHandler(_eventHandlerId0013, (RemotingEventDelegate)handler, out lastHandler);
        if(lastHandler){
          ((GarlaDor.Model.IEvents)RealObject).ModelSaveAs -= new GarlaDor.Model.Events.ModelSaveAsDelegate(OnEvent_0013);
        }
        using(handler as RemotingObjectReference){}
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Relay for ModelSaveAs, with no arguments to write.
    /// </summary>
    private void OnEvent_0013()
    {
      foreach(RemotingEventDelegate remoteDelegate in GetEventHandlers(_eventHandlerId0013)){
        using(IRemoteConnection rc = remoteDelegate.BeginInvocation()){
          rc.Flush();
          remoteDelegate.EndInvocation(rc);
        }
      }
    }
    /// <summary>
    /// Token 15, ModelLoad add, into list 15.
    /// </summary>
    private void Invoke_0015(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool firstHandler;
        AddEventHandler(_eventHandlerId0015, (RemotingEventDelegate)handler, out firstHandler);
        if(firstHandler){
          ((GarlaDor.Model.IEvents)RealObject).ModelLoad += new GarlaDor.Model.Events.ModelLoadDelegate(OnEvent_0015);
        }
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 16, ModelLoad remove, on list 15.
    /// </summary>
    private void Invoke_0016(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool lastHandler;
        RemoveEventHandler(_eventHandlerId0015, (RemotingEventDelegate)handler, out lastHandler);
        if(lastHandler){
          ((GarlaDor.Model.IEvents)RealObject).ModelLoad -= new GarlaDor.Model.Events.ModelLoadDelegate(OnEvent_0015);
        }
        using(handler as RemotingObjectReference){}
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Relay for ModelLoad. It reaches list 15 only, not the ModelUnloading clients in list 19,
    /// even though both events use ModelLoadDelegate.
    /// </summary>
    private void OnEvent_0015()
    {
      foreach(RemotingEventDelegate remoteDelegate in GetEventHandlers(_eventHandlerId0015)){
        using(IRemoteConnection rc = remoteDelegate.BeginInvocation()){
          rc.Flush();
          remoteDelegate.EndInvocation(rc);
        }
      }
    }
    /// <summary>
    /// Token 17, ModelLoadInfo add, into list 17.
    /// </summary>
    private void Invoke_0017(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool firstHandler;
        AddEventHandler(_eventHandlerId0017, (RemotingEventDelegate)handler, out firstHandler);
        if(firstHandler){
          ((GarlaDor.Model.IEvents)RealObject).ModelLoadInfo += new GarlaDor.Model.Events.ModelLoadInfoDelegate(OnEvent_0017);
        }
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 18, ModelLoadInfo remove, on list 17.
    /// </summary>
    private void Invoke_0018(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool lastHandler;
        RemoveEventHandler(_eventHandlerId0017, (RemotingEventDelegate)handler, out lastHandler);
        if(lastHandler){
          ((GarlaDor.Model.IEvents)RealObject).ModelLoadInfo -= new GarlaDor.Model.Events.ModelLoadInfoDelegate(OnEvent_0017);
        }
        using(handler as RemotingObjectReference){}
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// ModelLoadInfo carries one string, written as an Any marker plus the string.
    /// </summary>
    private void OnEvent_0017(System.String arg0)
    {
      foreach(RemotingEventDelegate remoteDelegate in GetEventHandlers(_eventHandlerId0017)){
        using(IRemoteConnection rc = remoteDelegate.BeginInvocation()){
          rc.SerializeControlData(FormatSpecifier.Any);
          rc.SerializeString(arg0);
          rc.Flush();
          remoteDelegate.EndInvocation(rc);
        }
      }
    }
    /// <summary>
    /// Token 19, ModelUnloading add. The delegate built below is a ModelLoadDelegate, matching the
    /// table entry, but the client goes into list 19 and the hook is OnEvent_0019. A client
    /// subscribed only to ModelLoad therefore never receives ModelUnloading.
    /// </summary>
    private void Invoke_0019(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool firstHandler;
        AddEventHandler(_eventHandlerId0019, (RemotingEventDelegate)handler, out firstHandler);
        if(firstHandler){
          ((GarlaDor.Model.IEvents)RealObject).ModelUnloading += new GarlaDor.Model.Events.ModelLoadDelegate(OnEvent_0019);
        }
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 20, ModelUnloading remove, on list 19. The -= names the same ModelLoadDelegate type
    /// and target method as the += in Invoke_0019, so it removes that hook.
    /// </summary>
    private void Invoke_0020(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool lastHandler;
        RemoveEventHandler(_eventHandlerId0019, (RemotingEventDelegate)handler, out lastHandler);
        if(lastHandler){
          ((GarlaDor.Model.IEvents)RealObject).ModelUnloading -= new GarlaDor.Model.Events.ModelLoadDelegate(OnEvent_0019);
        }
        using(handler as RemotingObjectReference){}
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Relay for ModelUnloading, with no arguments.
    /// </summary>
    private void OnEvent_0019()
    {
      foreach(RemotingEventDelegate remoteDelegate in GetEventHandlers(_eventHandlerId0019)){
        using(IRemoteConnection rc = remoteDelegate.BeginInvocation()){
          rc.Flush();
          remoteDelegate.EndInvocation(rc);
        }
      }
    }
    /// <summary>
    /// Token 21, Numbering add, into list 21.
    /// </summary>
    private void Invoke_0021(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool firstHandler;
        AddEventHandler(_eventHandlerId0021, (RemotingEventDelegate)handler, out firstHandler);
        if(firstHandler){
          ((GarlaDor.Model.IEvents)RealObject).Numbering += new GarlaDor.Model.Events.NumberingDelegate(OnEvent_0021);
        }
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 22, Numbering remove, on list 21.
    /// </summary>
    private void Invoke_0022(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool lastHandler;
        RemoveEventHandler(_eventHandlerId0021, (RemotingEventDelegate)handler, out lastHandler);
        if(lastHandler){
          ((GarlaDor.Model.IEvents)RealObject).Numbering -= new GarlaDor.Model.Events.NumberingDelegate(OnEvent_0021);
        }
        using(handler as RemotingObjectReference){}
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Relay for Numbering, with no arguments.
    /// </summary>
    private void OnEvent_0021()
    {
      foreach(RemotingEventDelegate remoteDelegate in GetEventHandlers(_eventHandlerId0021)){
        using(IRemoteConnection rc = remoteDelegate.BeginInvocation()){
          rc.Flush();
          remoteDelegate.EndInvocation(rc);
        }
      }
    }
    /// <summary>
    /// Token 23, ModelChanged add, into list 23.
    /// </summary>
    private void Invoke_0023(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool firstHandler;
        AddEventHandler(_eventHandlerId0023, (RemotingEventDelegate)handler, out firstHandler);
        if(firstHandler){
          ((GarlaDor.Model.IEvents)RealObject).ModelChanged += new GarlaDor.Model.Events.ModelChangedDelegate(OnEvent_0023);
        }
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 24, ModelChanged remove, on list 23.
    /// </summary>
    private void Invoke_0024(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool lastHandler;
        RemoveEventHandler(_eventHandlerId0023, (RemotingEventDelegate)handler, out lastHandler);
        if(lastHandler){
          ((GarlaDor.Model.IEvents)RealObject).ModelChanged -= new GarlaDor.Model.Events.ModelChangedDelegate(OnEvent_0023);
        }
        using(handler as RemotingObjectReference){}
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Relay for ModelChanged, with no arguments.
    /// </summary>
    private void OnEvent_0023()
    {
      foreach(RemotingEventDelegate remoteDelegate in GetEventHandlers(_eventHandlerId0023)){
        using(IRemoteConnection rc = remoteDelegate.BeginInvocation()){
          rc.Flush();
          remoteDelegate.EndInvocation(rc);
        }
      }
    }
    /// <summary>
    /// Token 25, ModelObjectNumbered add, into list 25.
    /// </summary>
    private void Invoke_0025(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool firstHandler;
        AddEventHandler(_eventHandlerId0025, (RemotingEventDelegate)handler, out firstHandler);
        if(firstHandler){
          ((GarlaDor.Model.IEvents)RealObject).ModelObjectNumbered += new GarlaDor.Model.Events.ModelObjectNumberedDelegate(OnEvent_0025);
        }
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 26, ModelObjectNumbered remove, on list 25.
    /// </summary>
    private void Invoke_0026(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool lastHandler;
        RemoveEventHandler(_eventHandlerId0025, (RemotingEventDelegate)handler, out lastHandler);
        if(lastHandler){
          ((GarlaDor.Model.IEvents)RealObject).ModelObjectNumbered -= new GarlaDor.Model.Events.ModelObjectNumberedDelegate(OnEvent_0025);
        }
        using(handler as RemotingObjectReference){}
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Sends the List&lt;ModelObject&gt; as one Serializable object, so every client gets the whole
    /// list in one value.
    /// </summary>
    private void OnEvent_0025(System.Collections.Generic.List<GarlaDor.Model.ModelObject> arg0)
    {
      foreach(RemotingEventDelegate remoteDelegate in GetEventHandlers(_eventHandlerId0025)){
        using(IRemoteConnection rc = remoteDelegate.BeginInvocation()){
          rc.SerializeControlData(FormatSpecifier.Serializable);
          rc.SerializeObject(arg0);
          rc.Flush();
          remoteDelegate.EndInvocation(rc);
        }
      }
    }
    /// <summary>
    /// Token 27, ModelObjectChanged add, into list 27.
    /// </summary>
    private void Invoke_0027(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool firstHandler;
        AddEventHandler(_eventHandlerId0027, (RemotingEventDelegate)handler, out firstHandler);
        if(firstHandler){
          ((GarlaDor.Model.IEvents)RealObject).ModelObjectChanged += new GarlaDor.Model.Events.ModelObjectChangedDelegate(OnEvent_0027);
        }
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 28, ModelObjectChanged remove, on list 27.
    /// </summary>
    private void Invoke_0028(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool lastHandler;
        RemoveEventHandler(_eventHandlerId0027, (RemotingEventDelegate)handler, out lastHandler);
        if(lastHandler){
          ((GarlaDor.Model.IEvents)RealObject).ModelObjectChanged -= new GarlaDor.Model.Events.ModelObjectChangedDelegate(OnEvent_0027);
        }
        using(handler as RemotingObjectReference){}
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Sends the List&lt;ChangeData&gt; as one Serializable object, with the same framing as the
    /// ModelObject list for token 25.
    /// </summary>
    private void OnEvent_0027(System.Collections.Generic.List<GarlaDor.Model.ChangeData> arg0)
    {
      foreach(RemotingEventDelegate remoteDelegate in GetEventHandlers(_eventHandlerId0027)){
        using(IRemoteConnection rc = remoteDelegate.BeginInvocation()){
          rc.SerializeControlData(FormatSpecifier.Serializable);
          rc.SerializeObject(arg0);
          rc.Flush();
          remoteDelegate.EndInvocation(rc);
        }
      }
    }
    /// <summary>
    /// Token 29, GarlaDorExit add, list 29. The real event is attached only for the first
    /// client.
    /// </summary>
    private void Invoke_0029(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool firstHandler;
        AddEventHandler(_eventHandlerId0029, (RemotingEventDelegate)handler, out firstHandler);
        // Example: if client A's request sets the flag and client B's does not, GarlaDorExit holds
        // one OnEvent_0029, and both A and B are reached through the loop in that relay.
        if(firstHandler){
          ((GarlaDor.Model.IEvents)RealObject).GarlaDorExit += new GarlaDor.Model.Events.GarlaDorExitDelegate(OnEvent_0029);
        }
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 30, GarlaDorExit remove, list 29. It detaches when the last client leaves.
    /// </summary>
    private void Invoke_0030(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool lastHandler;
        RemoveEventHandler(_eventHandlerId0029, (RemotingEventDelegate)handler, out lastHandler);
        // While other clients remain in list 29, the flag is expected to stay false and the hook
        // stays in place.
        if(lastHandler){
          ((GarlaDor.Model.IEvents)RealObject).GarlaDorExit -= new GarlaDor.Model.Events.GarlaDorExitDelegate(OnEvent_0029);
        }
        // The reference for this request is released only after removal and the optional unhook
        // have both succeeded.
        using(handler as RemotingObjectReference){}
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Sends GarlaDorExit to list 29, with no arguments.
    /// </summary>
    private void OnEvent_0029()
    {
      // The loop covers only the clients still in list 29 at the moment the real event is raised.
      foreach(RemotingEventDelegate remoteDelegate in GetEventHandlers(_eventHandlerId0029)){
        using(IRemoteConnection rc = remoteDelegate.BeginInvocation()){
          rc.Flush();
          remoteDelegate.EndInvocation(rc);
        }
      }
    }
    /// <summary>
    /// Token 31, ClashCheckDone add, into list 31.
    /// </summary>
    private void Invoke_0031(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool firstHandler;
        AddEventHandler(_eventHandlerId0031, (RemotingEventDelegate)handler, out firstHandler);
        if(firstHandler){
          ((GarlaDor.Model.IEvents)RealObject).ClashCheckDone += new GarlaDor.Model.Events.ClashCheckDoneDelegate(OnEvent_0031);
        }
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 32, ClashCheckDone remove, on list 31.
    /// </summary>
    private void Invoke_0032(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool lastHandler;
        RemoveEventHandler(_eventHandlerId0031, (RemotingEventDelegate)handler, out lastHandler);
        if(lastHandler){
          ((GarlaDor.Model.IEvents)RealObject).ClashCheckDone -= new GarlaDor.Model.Events.ClashCheckDoneDelegate(OnEvent_0031);
        }
        using(handler as RemotingObjectReference){}
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// ClashCheckDone carries one Int32, written as an Unmanaged marker followed by the raw value.
    /// </summary>
    private void OnEvent_0031(System.Int32 arg0)
    {
      foreach(RemotingEventDelegate remoteDelegate in GetEventHandlers(_eventHandlerId0031)){
        using(IRemoteConnection rc = remoteDelegate.BeginInvocation()){
          rc.SerializeControlData(FormatSpecifier.Unmanaged);
          rc.SerializeUnmanaged(ref arg0);
          rc.Flush();
          remoteDelegate.EndInvocation(rc);
        }
      }
    }
    /// <summary>
    /// Token 33, ClashDetected add, into list 33.
    /// </summary>
    private void Invoke_0033(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool firstHandler;
        AddEventHandler(_eventHandlerId0033, (RemotingEventDelegate)handler, out firstHandler);
        if(firstHandler){
          ((GarlaDor.Model.IEvents)RealObject).ClashDetected += new GarlaDor.Model.Events.ClashDetectedDelegate(OnEvent_0033);
        }
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 34, ClashDetected remove, on list 33.
    /// </summary>
    private void Invoke_0034(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool lastHandler;
        RemoveEventHandler(_eventHandlerId0033, (RemotingEventDelegate)handler, out lastHandler);
        if(lastHandler){
          ((GarlaDor.Model.IEvents)RealObject).ClashDetected -= new GarlaDor.Model.Events.ClashDetectedDelegate(OnEvent_0033);
        }
        using(handler as RemotingObjectReference){}
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// The ClashCheckData argument is written through SerializeObject with a Serializable marker,
    /// as one object.
    /// </summary>
    private void OnEvent_0033(GarlaDor.Model.ClashCheckData arg0)
    {
      foreach(RemotingEventDelegate remoteDelegate in GetEventHandlers(_eventHandlerId0033)){
        using(IRemoteConnection rc = remoteDelegate.BeginInvocation()){
          rc.SerializeControlData(FormatSpecifier.Serializable);
          rc.SerializeObject(arg0);
          rc.Flush();
          remoteDelegate.EndInvocation(rc);
        }
      }
    }
    /// <summary>
    /// Token 35, Interrupted add, into list 35.
    /// </summary>
    private void Invoke_0035(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool firstHandler;
        AddEventHandler(_eventHandlerId0035, (RemotingEventDelegate)handler, out firstHandler);
        if(firstHandler){
          ((GarlaDor.Model.IEvents)RealObject).Interrupted += new GarlaDor.Model.Events.InterruptedDelegate(OnEvent_0035);
        }
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 36, Interrupted remove, on list 35.
    /// </summary>
    private void Invoke_0036(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool lastHandler;
        RemoveEventHandler(_eventHandlerId0035, (RemotingEventDelegate)handler, out lastHandler);
        if(lastHandler){
          ((GarlaDor.Model.IEvents)RealObject).Interrupted -= new GarlaDor.Model.Events.InterruptedDelegate(OnEvent_0035);
        }
        using(handler as RemotingObjectReference){}
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Relay for the Interrupted event, with no arguments. It is separate from token 63, which
    /// calls OnInterrupted on RealObject.
    /// </summary>
    private void OnEvent_0035()
    {
      foreach(RemotingEventDelegate remoteDelegate in GetEventHandlers(_eventHandlerId0035)){
        using(IRemoteConnection rc = remoteDelegate.BeginInvocation()){
          rc.Flush();
          remoteDelegate.EndInvocation(rc);
        }
      }
    }
    /// <summary>
    /// Token 37, ProjectInfoChanged add, into list 37.
    /// </summary>
    private void Invoke_0037(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool firstHandler;
        AddEventHandler(_eventHandlerId0037, (RemotingEventDelegate)handler, out firstHandler);
        if(firstHandler){
          ((GarlaDor.Model.IEvents)RealObject).ProjectInfoChanged += new GarlaDor.Model.Events.ProjectInfoChangedDelegate(OnEvent_0037);
        }
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 38, ProjectInfoChanged remove, on list 37.
    /// </summary>
    private void Invoke_0038(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool lastHandler;
        RemoveEventHandler(_eventHandlerId0037, (RemotingEventDelegate)handler, out lastHandler);
        if(lastHandler){
          ((GarlaDor.Model.IEvents)RealObject).ProjectInfoChanged -= new GarlaDor.Model.Events.ProjectInfoChangedDelegate(OnEvent_0037);
        }
        using(handler as RemotingObjectReference){}
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Relay for ProjectInfoChanged, with no arguments.
    /// </summary>
    private void OnEvent_0037()
    {
      foreach(RemotingEventDelegate remoteDelegate in GetEventHandlers(_eventHandlerId0037)){
        using(IRemoteConnection rc = remoteDelegate.BeginInvocation()){
          rc.Flush();
          remoteDelegate.EndInvocation(rc);
        }
      }
    }
    /// <summary>
    /// Token 39, ViewCameraChanged add, into list 39.
    /// </summary>
    private void Invoke_0039(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool firstHandler;
        AddEventHandler(_eventHandlerId0039, (RemotingEventDelegate)handler, out firstHandler);
        if(firstHandler){
          ((GarlaDor.Model.IEvents)RealObject).ViewCameraChanged += new GarlaDor.Model.Events.ViewCameraChangedDelegate(OnEvent_0039);
        }
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 40, ViewCameraChanged remove, on list 39.
    /// </summary>
    private void Invoke_0040(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool lastHandler;
        RemoveEventHandler(_eventHandlerId0039, (RemotingEventDelegate)handler, out lastHandler);
        if(lastHandler){
          ((GarlaDor.Model.IEvents)RealObject).ViewCameraChanged -= new GarlaDor.Model.Events.ViewCameraChangedDelegate(OnEvent_0039);
        }
        using(handler as RemotingObjectReference){}
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// The Identifier goes out as a Serializable object, not as an Unmanaged value like the Int32
    /// arguments.
    /// </summary>
    private void OnEvent_0039(GarlaDor.Identifier arg0)
    {
      foreach(RemotingEventDelegate remoteDelegate in GetEventHandlers(_eventHandlerId0039)){
        using(IRemoteConnection rc = remoteDelegate.BeginInvocation()){
          rc.SerializeControlData(FormatSpecifier.Serializable);
          rc.SerializeObject(arg0);
          rc.Flush();
          remoteDelegate.EndInvocation(rc);
        }
      }
    }
    /// <summary>
    /// Token 41, ClipPlaneChanged add, into list 41, the last event pair.
    /// </summary>
    private void Invoke_0041(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool firstHandler;
        AddEventHandler(_eventHandlerId0041, (RemotingEventDelegate)handler, out firstHandler);
        if(firstHandler){
          ((GarlaDor.Model.IEvents)RealObject).ClipPlaneChanged += new GarlaDor.Model.Events.ClipPlaneChangedDelegate(OnEvent_0041);
        }
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 42, ClipPlaneChanged remove, on list 41. It is the last of the add/remove tokens; the
    /// plain calls start at 43.
    /// </summary>
    private void Invoke_0042(IRemoteConnection c, int memberToken)
    {
      try{
        RemotingEventDelegate handler; c.DeserializeAny<RemotingEventDelegate>(out handler);
        bool lastHandler;
        RemoveEventHandler(_eventHandlerId0041, (RemotingEventDelegate)handler, out lastHandler);
        if(lastHandler){
          ((GarlaDor.Model.IEvents)RealObject).ClipPlaneChanged -= new GarlaDor.Model.Events.ClipPlaneChangedDelegate(OnEvent_0041);
        }
        using(handler as RemotingObjectReference){}
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Sends two Int32 values and a ChangeTypeEnum, each behind its own Unmanaged marker. The enum
    /// goes through SerializeUnmanaged like the integers rather than being written by name.
    /// </summary>
    private void OnEvent_0041(System.Int32 arg0, System.Int32 arg1, GarlaDor.Model.ChangeData.ChangeTypeEnum arg2)
    {
      foreach(RemotingEventDelegate remoteDelegate in GetEventHandlers(_eventHandlerId0041)){
        using(IRemoteConnection rc = remoteDelegate.BeginInvocation()){
          rc.SerializeControlData(FormatSpecifier.Unmanaged);
          rc.SerializeUnmanaged(ref arg0);
          rc.SerializeControlData(FormatSpecifier.Unmanaged);
          rc.SerializeUnmanaged(ref arg1);
          rc.SerializeControlData(FormatSpecifier.Unmanaged);
          // Like arg0 and arg1, this ref reaches only the relay's own copy of the parameter.
          rc.SerializeUnmanaged(ref arg2);
          rc.Flush();
          remoteDelegate.EndInvocation(rc);
        }
      }
    }
    /// <summary>
    /// Token 43, OnSelectionChange. This is a plain call: a marker expected as Any, a string, then
    /// an object array, read in that order. The call runs only after all three reads succeed.
    /// </summary>
    private void Invoke_0043(IRemoteConnection c, int memberToken)
    {
      try{
        // This read mirrors the Any marker that the relays write before each string.
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        // The array comes through DeserializeAny<object[]>, so its element types are whatever that
        // reader produces. They reach RealObject unchanged.
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnSelectionChange(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 44, OnAnnotationSelectionChange, with the same string-then-array layout as token 43.
    /// </summary>
    private void Invoke_0044(IRemoteConnection c, int memberToken)
    {
      try{
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnAnnotationSelectionChange(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 45, OnCommandStatusChange, a direct call on RealObject. It is separate from the
    /// CommandStatusChange event relayed through list 3.
    /// </summary>
    private void Invoke_0045(IRemoteConnection c, int memberToken)
    {
      try{
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnCommandStatusChange(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 46, OnViewCameraChangedEvent, with the string-then-array layout.
    /// </summary>
    private void Invoke_0046(IRemoteConnection c, int memberToken)
    {
      try{
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnViewCameraChangedEvent(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 47, OnTrackEvent, with the string-then-array layout.
    /// </summary>
    private void Invoke_0047(IRemoteConnection c, int memberToken)
    {
      try{
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnTrackEvent(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 48, OnPointInputChangedEvent. The points arrive inside the object array, not as the
    /// List&lt;Point&gt; that OnEvent_0007 sends.
    /// </summary>
    private void Invoke_0048(IRemoteConnection c, int memberToken)
    {
      try{
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnPointInputChangedEvent(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 49, OnModelSave, with the string-then-array layout.
    /// </summary>
    private void Invoke_0049(IRemoteConnection c, int memberToken)
    {
      try{
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnModelSave(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 50, OnModelSaveInfo, with the string-then-array layout.
    /// </summary>
    private void Invoke_0050(IRemoteConnection c, int memberToken)
    {
      try{
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnModelSaveInfo(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 51, OnModelSaveAs, with the string-then-array layout.
    /// </summary>
    private void Invoke_0051(IRemoteConnection c, int memberToken)
    {
      try{
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnModelSaveAs(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 52, OnModelLoad, with the string-then-array layout.
    /// </summary>
    private void Invoke_0052(IRemoteConnection c, int memberToken)
    {
      try{
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnModelLoad(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 53, OnModelLoadInfo, with the string-then-array layout.
    /// </summary>
    private void Invoke_0053(IRemoteConnection c, int memberToken)
    {
      try{
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnModelLoadInfo(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 54, OnModelUnloading. Its neighbour, token 55, calls OnModelUnloadingSync with the
    /// same arguments.
    /// </summary>
    private void Invoke_0054(IRemoteConnection c, int memberToken)
    {
      try{
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnModelUnloading(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 55, OnModelUnloadingSync. The reply is written only after the call returns, so the
    /// caller's request stays open for the whole call.
    /// </summary>
    private void Invoke_0055(IRemoteConnection c, int memberToken)
    {
      try{
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnModelUnloadingSync(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 56, OnNumbering, with the string-then-array layout.
    /// </summary>
    private void Invoke_0056(IRemoteConnection c, int memberToken)
    {
      try{
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnNumbering(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 57, OnModelObjectNumbered, with the string-then-array layout.
    /// </summary>
    private void Invoke_0057(IRemoteConnection c, int memberToken)
    {
      try{
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnModelObjectNumbered(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 58, OnModelObjectChanged, with the string-then-array layout.
    /// </summary>
    private void Invoke_0058(IRemoteConnection c, int memberToken)
    {
      try{
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnModelObjectChanged(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 59, OnDbCommit. It has no matching event among the 21 event pairs.
    /// </summary>
    private void Invoke_0059(IRemoteConnection c, int memberToken)
    {
      try{
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnDbCommit(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 60, OnGarlaDorExit, with the same string-then-array layout.
    /// </summary>
    private void Invoke_0060(IRemoteConnection c, int memberToken)
    {
      try{
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnGarlaDorExit(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 61, OnClashCheckDone. The count sent by the ClashCheckDone relay as an Int32 would
    /// arrive here only inside the object array.
    /// </summary>
    private void Invoke_0061(IRemoteConnection c, int memberToken)
    {
      try{
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnClashCheckDone(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 62, OnClashDetected, with the string-then-array layout.
    /// </summary>
    private void Invoke_0062(IRemoteConnection c, int memberToken)
    {
      try{
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnClashDetected(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 63, OnInterrupted. It takes no arguments, so nothing is read from the connection
    /// before the call.
    /// </summary>
    private void Invoke_0063(IRemoteConnection c, int memberToken)
    {
      try{
        ((GarlaDor.Model.IEvents)RealObject).OnInterrupted();
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 64, OnUndoClicked, with no arguments.
    /// </summary>
    private void Invoke_0064(IRemoteConnection c, int memberToken)
    {
      try{
        ((GarlaDor.Model.IEvents)RealObject).OnUndoClicked();
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 65, OnHiddenObjectsChanged, with no arguments.
    /// </summary>
    private void Invoke_0065(IRemoteConnection c, int memberToken)
    {
      try{
        ((GarlaDor.Model.IEvents)RealObject).OnHiddenObjectsChanged();
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 66, OnTemporaryStatesChanged, with no arguments.
    /// </summary>
    private void Invoke_0066(IRemoteConnection c, int memberToken)
    {
      try{
        ((GarlaDor.Model.IEvents)RealObject).OnTemporaryStatesChanged();
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 67, OnClipPlaneChanged. Unlike the relay for token 41, it takes its values as a string
    /// plus an object array.
    /// </summary>
    private void Invoke_0067(IRemoteConnection c, int memberToken)
    {
      try{
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnClipPlaneChanged(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 68, OnViewClosed, the only plain call whose argument is an Int32. It is read through
    /// DeserializeAny&lt;Int32&gt; with no separate marker read before it, unlike the string-first
    /// calls.
    /// </summary>
    private void Invoke_0068(IRemoteConnection c, int memberToken)
    {
      try{
        System.Int32 arg0; c.DeserializeAny<System.Int32>(out arg0);
        ((GarlaDor.Model.IEvents)RealObject).OnViewClosed(arg0);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 69, OnProjectInfoChanged, with the string-then-array layout.
    /// </summary>
    private void Invoke_0069(IRemoteConnection c, int memberToken)
    {
      try{
        c.DeserializeSpecialExpected(FormatSpecifier.Any);
        System.String arg0; c.DeserializeString(out arg0);
        System.Object[] arg1; c.DeserializeAny<System.Object[]>(out arg1);
        ((GarlaDor.Model.IEvents)RealObject).OnProjectInfoChanged(arg0, arg1);
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 70, Register, with no arguments. A failure is reported back like any other call.
    /// </summary>
    private void Invoke_0070(IRemoteConnection c, int memberToken)
    {
      try{
        ((GarlaDor.Model.IEvents)RealObject).Register();
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Token 71, UnRegister, the highest token the switch accepts.
    /// </summary>
    private void Invoke_0071(IRemoteConnection c, int memberToken)
    {
      try{
        ((GarlaDor.Model.IEvents)RealObject).UnRegister();
      }catch(Exception ex){
        InvokeMemberResponse.SerializeHeader(c, memberToken, ex); c.Flush(); return;
      }
      InvokeMemberResponse.SerializeHeader(c, memberToken); c.Flush();
    }
    /// <summary>
    /// Routes one request to its Invoke_ method by token. Every case passes the token on, so the
    /// reply header names the token that was asked for. For example, token 30 reaches Invoke_0030,
    /// which removes from list 29.
    /// </summary>
    protected override void InvokeMemberCore (Brimeto.Remoting.IRemoteConnection c, int memberToken)
    {
      // Cases 1 to 42 are the event add/remove pairs and 43 to 71 the plain calls. Each case
      // number equals the position of its entry in the Signatures table.
      switch(memberToken){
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
        case 10:
          Invoke_0010(c, memberToken);
          break;
        case 11:
          Invoke_0011(c, memberToken);
          break;
        case 12:
          Invoke_0012(c, memberToken);
          break;
        case 13:
          Invoke_0013(c, memberToken);
          break;
        case 14:
          Invoke_0014(c, memberToken);
          break;
        case 15:
          Invoke_0015(c, memberToken);
          break;
        case 16:
          Invoke_0016(c, memberToken);
          break;
        case 17:
          Invoke_0017(c, memberToken);
          break;
        case 18:
          Invoke_0018(c, memberToken);
          break;
        case 19:
          Invoke_0019(c, memberToken);
          break;
        case 20:
          Invoke_0020(c, memberToken);
          break;
        case 21:
          Invoke_0021(c, memberToken);
          break;
        case 22:
          Invoke_0022(c, memberToken);
          break;
        case 23:
          Invoke_0023(c, memberToken);
          break;
        case 24:
          Invoke_0024(c, memberToken);
          break;
        case 25:
          Invoke_0025(c, memberToken);
          break;
        case 26:
          Invoke_0026(c, memberToken);
          break;
        case 27:
          Invoke_0027(c, memberToken);
          break;
        case 28:
          Invoke_0028(c, memberToken);
          break;
        case 29:
          Invoke_0029(c, memberToken);
          break;
        case 30:
          Invoke_0030(c, memberToken);
          break;
        case 31:
          Invoke_0031(c, memberToken);
          break;
        case 32:
          Invoke_0032(c, memberToken);
          break;
        case 33:
          Invoke_0033(c, memberToken);
          break;
        case 34:
          Invoke_0034(c, memberToken);
          break;
        case 35:
          Invoke_0035(c, memberToken);
          break;
        case 36:
          Invoke_0036(c, memberToken);
          break;
        case 37:
          Invoke_0037(c, memberToken);
          break;
        case 38:
          Invoke_0038(c, memberToken);
          break;
        case 39:
          Invoke_0039(c, memberToken);
          break;
        case 40:
          Invoke_0040(c, memberToken);
          break;
        case 41:
          Invoke_0041(c, memberToken);
          break;
        case 42:
          Invoke_0042(c, memberToken);
          break;
        case 43:
          Invoke_0043(c, memberToken);
          break;
        case 44:
          Invoke_0044(c, memberToken);
          break;
        case 45:
          Invoke_0045(c, memberToken);
          break;
        case 46:
          Invoke_0046(c, memberToken);
          break;
        case 47:
          Invoke_0047(c, memberToken);
          break;
        case 48:
          Invoke_0048(c, memberToken);
          break;
        case 49:
          Invoke_0049(c, memberToken);
          break;
        case 50:
          Invoke_0050(c, memberToken);
          break;
        case 51:
          Invoke_0051(c, memberToken);
          break;
        case 52:
          Invoke_0052(c, memberToken);
          break;
        case 53:
          Invoke_0053(c, memberToken);
          break;
        case 54:
          Invoke_0054(c, memberToken);
          break;
        case 55:
          Invoke_0055(c, memberToken);
          break;
        case 56:
          Invoke_0056(c, memberToken);
          break;
        case 57:
          Invoke_0057(c, memberToken);
          break;
        case 58:
          Invoke_0058(c, memberToken);
          break;
        case 59:
          Invoke_0059(c, memberToken);
          break;
        case 60:
          Invoke_0060(c, memberToken);
          break;
        case 61:
          Invoke_0061(c, memberToken);
          break;
        case 62:
          Invoke_0062(c, memberToken);
          break;
        case 63:
          Invoke_0063(c, memberToken);
          break;
        case 64:
          Invoke_0064(c, memberToken);
          break;
        case 65:
          Invoke_0065(c, memberToken);
          break;
        case 66:
          Invoke_0066(c, memberToken);
          break;
        case 67:
          Invoke_0067(c, memberToken);
          break;
        case 68:
          Invoke_0068(c, memberToken);
          break;
        case 69:
          Invoke_0069(c, memberToken);
          break;
        case 70:
          Invoke_0070(c, memberToken);
          break;
        case 71:
          Invoke_0071(c, memberToken);
          break;
        // Tokens outside 1 to 71, such as 0 or 72, throw here before any Invoke_ method runs. No
        // response header is written in this class for them, and the exception goes to whoever
        // called InvokeMemberCore.
        default:
          throw new System.InvalidOperationException("Target member not found.");
      };
    }
    #endregion
  }
}
