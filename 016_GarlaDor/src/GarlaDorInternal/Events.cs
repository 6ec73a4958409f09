/*
 * Acts as a remotable listener: the constructor takes the handler from the proxy, Register adds
 * this object once, and UnRegister, Dispose or the finalizer remove it again; incoming
 * notifications fan out to subscribers.
 */
using System;
using GarlaDor.GarlaDorInternal.RemotingPrivate.Hosts;
using GarlaDor.GarlaDorInternal.RemotingPrivate.Proxies;
using Brimeto.Remoting;

namespace GarlaDor.GarlaDorInternal;
public sealed class Events : MarshalByRefObject, IEvents, IDisposable
{
  private readonly IEventHandler eventHandler;
  private bool eventsRegistered;

  public event GarlaDorExitDelegate GarlaDorExit;
  public event ModuleManagerUpdateDelegate ModuleManagerUpdate;

  public void OnGarlaDorExit(string EventName, params object[] Parameters)
  {
    if (GarlaDorExit != null)
    {
      // Each subscriber starts on its own asynchronous call, so a slow handler does not block the
      // caller; EventName and Parameters are not passed on.
      foreach (GarlaDorExitDelegate handler in GarlaDorExit.GetInvocationList())
      {
        handler.BeginInvoke(null, null);
      }
    }
  }

  public void OnModuleManagerUpdate()
  {
    if (ModuleManagerUpdate != null)
    {
      foreach (ModuleManagerUpdateDelegate handler in ModuleManagerUpdate.GetInvocationList())
      {
        handler.BeginInvoke(null, null);
      }
    }
  }

  /// <summary>
  /// Returning null gives this remoted object an infinite lease.
  /// </summary>
  public override object InitializeLifetimeService()
  {
    return null;
  }

  public Events()
  {
    eventHandler = EventHandlerProxy.EventHandler;
  }

  public void Register()
  {
    if (!eventsRegistered)
    {
      eventHandler.AddListener(this);

      eventsRegistered = true;
    }
  }

  public void UnRegister()
  {
    if (eventsRegistered)
    {
      // A RemotingIOException is ignored, and the finally step clears the flag anyway, so Register
      // can add the listener again.
      try
      {
        eventHandler.RemoveListener(this);
      }
      catch (RemotingIOException)
      {
      }
      finally
      {
        eventsRegistered = false;
      }
    }
  }

  public void Dispose()
  {
    UnRegister();
    GC.SuppressFinalize(this);
  }

  ~Events()
  {
    UnRegister();
  }

  public delegate void GarlaDorExitDelegate();
  public delegate void ModuleManagerUpdateDelegate();
}
