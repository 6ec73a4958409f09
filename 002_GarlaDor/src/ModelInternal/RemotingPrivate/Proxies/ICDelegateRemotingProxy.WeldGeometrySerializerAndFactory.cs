/*
 * Writes a dotWeldGeometry_t onto a remoting connection, field by field, as one member of a
 * partial proxy class, and supplies the factory that creates that proxy. Each value is preceded by
 * a format marker. Scalar fields are written as raw unmanaged data, while the composite WeldId and
 * Polygon fields are handed to other Serialize overloads of the same nested class.
 */
namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
    using System.Runtime.Remoting;
    using Brimeto.Remoting;
    using Brimeto.Remoting.Channels;
    using Brimeto.Remoting.Channels.Messages;
    using Brimeto.Remoting.Formatters;
    using Brimeto.Remoting.Proxies;
    
    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
    {
        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// ApiVersion goes first, and the field order after it is the wire layout, so the
            /// reading side must take the fields in exactly this order. Reordering or adding fields
            /// changes the format on both ends.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotWeldGeometry_t value)
            {
                c.SerializeControlData(FormatSpecifier.UnmanagedData);
                c.SerializeUnmanaged(ApiVersion);
                c.SerializeControlData(FormatSpecifier.CompositeRawData);
                Serialize(c, value.WeldId);
                c.SerializeControlData(FormatSpecifier.UnmanagedData);
                c.SerializeUnmanaged(value.Position);
                c.SerializeControlData(FormatSpecifier.UnmanagedData);
                c.SerializeUnmanaged(value.NumberOfPolygons);
                c.SerializeControlData(FormatSpecifier.UnmanagedData);
                c.SerializeUnmanaged(value.PolygonIndex);
                c.SerializeControlData(FormatSpecifier.UnmanagedData);
                c.SerializeUnmanaged(value.PointIndex);
                c.SerializeControlData(FormatSpecifier.UnmanagedData);
                c.SerializeUnmanaged(value.MorePoints);
                c.SerializeControlData(FormatSpecifier.UnmanagedData);
                c.SerializeUnmanaged(value.MaxPolygonPoints);
                c.SerializeControlData(FormatSpecifier.CompositeRawData);
                Serialize(c, value.Polygon);
            }
        }
    }
    
    /// <summary>
    /// Creates the proxy from the setup passed in.
    /// </summary>
    internal sealed class ICDelegateRemotingProxyFactory : IRemotingProxyFactory
    {
        public object CreateProxy(RemotingProxySetup setup)
        {
            return new ICDelegateRemotingProxy(setup);
        }
    }
}
