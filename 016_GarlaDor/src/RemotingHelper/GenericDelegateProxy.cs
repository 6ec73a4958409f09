/*
 * Holds a remote object of type T created over a named channel and exposes it as interface I,
 * either directly or through a wrapper built by an optional WrapDelegate. Both references are kept
 * side by side, and each read of Delegate chooses between them.
 */
using System;
using GarlaDor.Internal;
using Brimeto.Remoting;

namespace GarlaDor.RemotingHelper
{
  [Serializable]
  public class GenericDelegateProxy<I, T> where T : MarshalByRefObject, I, new() where I : class
  {
    public GenericDelegateProxy(string channelName, WrapDelegate wrapDelegate, bool WeAreUnitTesting = false)
    {
      this.wrapDelegate = wrapDelegate;
      // In unit tests no connection is made, and both references stay null until the Delegate
      // setter is used.
      if (WeAreUnitTesting)
      {
        return;
      }
      try
      {
        instance = RemotingProxyHelper.CreateNewInstance<I, T>(channelName);
        formWrapperInstance = Wrap(instance);
      }
      catch (Exception e)
      {
        Console.WriteLine("Connection failed : " + e);
        throw new RemotingException(
        String.Format("Remote connection to GarlaDor channel {0} failed", channelName), e);
      }
    }

    public I Delegate
    {
      get
      {
        // Checked on every read, so the reference returned can change between calls.
        if (RemotingProxyHelper.IsFormWrapperRequired())
          return formWrapperInstance;
        else
          return instance;
      }
      set
      {
        instance = value;
        formWrapperInstance = Wrap(instance);
      }
    }

    private I Wrap(I wrappee)
    {
      if (wrapDelegate != null)
      {
        return wrapDelegate(wrappee, new FormWrapperFunctionality());
      }
      return wrappee;
    }

    public delegate I WrapDelegate(I wrappee, FormWrapperFunctionality wrapperFunctionality);
    private readonly WrapDelegate wrapDelegate;

    private I formWrapperInstance;
    private I instance;
  }
}
