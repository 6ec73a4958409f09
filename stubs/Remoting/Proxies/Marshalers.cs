// Stands in for the remoting library's lookup of the marshaler that makes hosts and proxies of a remotable interface.
using System;
using System.Collections.Generic;

namespace Brimeto.Remoting.Proxies.Impl
{
    internal interface IServiceMarshaler
    {
        RemotingHost CreateHost(RemotingHostSetup setup);

        object CreateProxy(RemotingProxySetup setup);
    }

    /// <summary>Finds the marshaler of a remotable interface through its RemotingService attribute.</summary>
    internal static class Marshalers
    {
        private static readonly Dictionary<Type, IServiceMarshaler> Cache = new Dictionary<Type, IServiceMarshaler>();

        public static bool IsRemotable(Type type)
        {
            return type.IsInterface && Attribute(type) != null;
        }

        public static IServiceMarshaler For(Type serviceType)
        {
            lock (Cache)
            {
                if (!Cache.TryGetValue(serviceType, out var marshaler))
                {
                    var attribute = Attribute(serviceType)
                        ?? throw new RemotingException("Type " + serviceType + " carries no RemotingService attribute.");
                    var marshalerType = attribute.MarshalerType;
                    if (marshalerType.IsGenericTypeDefinition)
                    {
                        marshalerType = marshalerType.MakeGenericType(serviceType.GetGenericArguments());
                    }
                    marshaler = (IServiceMarshaler)Activator.CreateInstance(marshalerType, true);
                    Cache[serviceType] = marshaler;
                }
                return marshaler;
            }
        }

        private static RemotingServiceAttribute Attribute(Type type)
        {
            var definition = type.IsGenericType ? type.GetGenericTypeDefinition() : type;
            return (RemotingServiceAttribute)System.Attribute.GetCustomAttribute(definition, typeof(RemotingServiceAttribute), false);
        }
    }
}
