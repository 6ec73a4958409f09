using System;
using System.Runtime.Remoting;

namespace GarlaDor.Internal
{
    internal partial class StructuresPluginDescriptor
    {
        /// <summary>
        /// A local object is always alive; a remote one (a plug-in or its Magic in the invoker's
        /// domain or process) is alive while a call to it still reaches it.
        /// </summary>
        private static bool IsAlive(object o)
        {
            if (o == null)
            {
                return false;
            }
            if (!RemotingServices.IsTransparentProxy(o))
            {
                return true;
            }
            try
            {
                ((MarshalByRefObject)o).GetLifetimeService();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
