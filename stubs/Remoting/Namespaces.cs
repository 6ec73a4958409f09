// Stands in for namespaces of the remoting library that generated files import (using directives) but call nothing from.
// Each holds one empty internal type, only so that the namespace exists for those using directives.

namespace Brimeto.Remoting.Advanced
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Brimeto.Remoting.Attributes
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Brimeto.Remoting.Directory
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Brimeto.Remoting.Exceptions
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Brimeto.Remoting.Helpers
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Brimeto.Remoting.Invocation
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Brimeto.Remoting.Marshaling
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Brimeto.Remoting.Messaging
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Brimeto.Remoting.MetaData.Attributes
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Brimeto.Remoting.Parsing
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Brimeto.Remoting.Providers.Dispatch
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Brimeto.Remoting.Proxies.Builders
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Brimeto.Remoting.Proxies.Emit
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Brimeto.Remoting.Proxies.Interfaces
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Brimeto.Remoting.Proxies.Utility
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Brimeto.Remoting.Runtime.CompilerServices
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Brimeto.Remoting.Runtime.Serialization
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Brimeto.Remoting.Security.RemoteConnectionSecurityValidators
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Brimeto.Remoting.Serialization
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Brimeto.Remoting.Services
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Brimeto.Remoting.Transfer
{
    internal static class NamespaceAnchor
    {
    }
}

namespace Brimeto.Remoting.Utils
{
    internal static class NamespaceAnchor
    {
    }
}
