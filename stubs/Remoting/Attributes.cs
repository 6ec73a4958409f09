// Stands in for the remoting library's attributes that tie a remote interface to its generated marshaler.
using System;

namespace Brimeto.Remoting
{
    /// <summary>Marks an interface as remotable by reference and names its marshaler.</summary>
    [AttributeUsage(AttributeTargets.Interface, Inherited = false)]
    public sealed class RemotingServiceAttribute : Attribute
    {
        public RemotingServiceAttribute(Type marshalerType)
        {
            MarshalerType = marshalerType;
        }

        public Type MarshalerType { get; }
    }

    /// <summary>Names the interface a generated marshaler serves.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class RemotingServiceMarshalerAttribute : Attribute
    {
        public RemotingServiceMarshalerAttribute(Type serviceType)
        {
            ServiceType = serviceType;
        }

        public Type ServiceType { get; }
    }
}
