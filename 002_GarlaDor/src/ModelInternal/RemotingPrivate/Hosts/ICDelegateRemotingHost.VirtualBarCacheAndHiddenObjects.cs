/*
 * Answers two remote member calls on the wrapped object: each handler decodes any arguments from
 * the connection, invokes the call, then writes a response header followed by tagged results. If
 * decoding or the call throws, only a header carrying the exception is written, and the connection
 * is flushed either way.
 */
using System;
using System.Collections.Generic;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Channels.Messages;


namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
    internal partial class ICDelegateRemotingHost : RemotingHost
    {
        // ClearVirtualBarCache
        private void  Invoke_0505(IRemoteConnection c, int  memberToken)
        {
            int result = 0;
            try
            {
                result = ((ICDelegate) RealObject).ClearVirtualBarCache();
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            // A null exception in the header marks success, and each value after it is preceded by
            // a format tag.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // 'int' type ('System.Int32')
            c.SerializeControlData(FormatSpecifier.Primitive);            
            c.SerializeUnmanaged<int>(ref  result);
            c.Flush();
        }

        // GetHiddenObjects
        private void  Invoke_0506(IRemoteConnection c, int  memberToken)
        {
            int result = 0;
            List<Int32> handles = null;
            try
            {
                // The list arrives from the caller and is passed by ref, so the method may change
                // or replace it before it is sent back.
                c.DeserializeAny<List<Int32> >(out handles);
                result = ((ICDelegate) RealObject).GetHiddenObjects(ref handles);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }

            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            // 'int' type ('System.Int32')
            c.SerializeControlData(FormatSpecifier.Primitive);            
            c.SerializeUnmanaged<int>(ref  result);
            // 'handles' parameter type ('List<Int32>')
            c.SerializeControlData(FormatSpecifier.Object);            
            // The list is written after the int result, so the two values reach the caller in that
            // order.
            c.SerializeObject<List<Int32> >(ref handles);
            c.Flush();
        }
    }
}
