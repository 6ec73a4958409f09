using System;

namespace GarlaDor.Internal
{
    /// <summary>
    /// Made in the application domain that loads plug-ins and handed to the domain that runs one
    /// (RemotingProxyHelper.SetRemotingProxyFactory), so that the API objects a plug-in asks for
    /// there are made by the loading domain.
    /// </summary>
    public sealed class RemotingProxyFactory : MarshalByRefObject
    {
        public static readonly RemotingProxyFactory Default = new RemotingProxyFactory();

        public I CreateNewInstance<I, T>(string channelName) where T : MarshalByRefObject, I, new() where I : class
        {
            return RemotingProxyHelper.CreateNewInstance<I, T>(channelName);
        }

        public override object InitializeLifetimeService()
        {
            return null;
        }
    }
}
