/*
 * Forces an invoker AppDomain to unload when an event fires, unless Disable has cleared the
 * reference first. AutomaticShutdownEventHandler clears it after any attempt, so each guard tries
 * at most one unload.
 */
using System;

namespace Tekla.Technology.Scripting
{
  /// <summary>
  /// Tries to ensure that the AppDomain is properly unloaded.
  /// </summary>
  internal class AppDomainGuard
  {
    internal AppDomainGuard(InvokerAppDomain invokerAppDomain) 
      : this(invokerAppDomain, invokerAppDomain.AppDomainFriendlyName)
    {
    }

    #region Non-public fields

    private InvokerAppDomain _invokerAppDomain = null;
    private string _appDomainName = null;

    #endregion

    #region Non-public constructors

    internal AppDomainGuard(InvokerAppDomain invokerAppDomain, string domainName)
    {
      _invokerAppDomain = invokerAppDomain;
        _appDomainName = domainName;
    }

    #endregion

    #region Non-public methods

    internal void Disable()
    {
      // Once cleared, a later AutomaticShutdownEventHandler call does nothing.
      _invokerAppDomain = null;
    }

    #endregion

    internal void AutomaticShutdownEventHandler(object o, EventArgs e)
    {
      if (_invokerAppDomain != null)
      {
        try
        {
          // Force the unload.
          Console.WriteLine ("AppDomainGuard forces AppDomain unload: {0}", _appDomainName);
          InvokerAppDomain.UnloadAppDomain(_invokerAppDomain);
        }
        catch (Exception) 
        {
          Console.WriteLine ("AppDomainGuard received an exception while forcing AppDomain unload: {0}", _appDomainName);
        }
        finally
        {
          // Cleared even when the unload throws, so a second event does not try again.
          _invokerAppDomain = null;
        }
      }
    }
  }
}
