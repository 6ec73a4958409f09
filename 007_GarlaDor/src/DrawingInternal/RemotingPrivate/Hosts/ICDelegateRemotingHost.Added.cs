/*
 * Serves two delegate calls on the host side of the channel. Each reads the record the client
 * sent, runs the matching handler of the real ICDelegate on it by reference, and writes a
 * response. If reading or the handler throws, the response carries only the exception in its
 * header. Otherwise the header is followed by the result and then the record as the handler left
 * it. The two methods share no state.
 */
namespace GarlaDor.DrawingInternal.RemotingPrivate.Hosts
{
    using Brimeto.Remoting;
    using Brimeto.Remoting.Channels.Messages;

    // The two handlers that the interface gained after the rest was generated: the record goes
    // in and comes back as one value of its type, after the result.
    internal partial class ICDelegateRemotingHost
    {
        private void Invoke_0154(IRemoteConnection c, int memberToken)
        {
            int result;
            dotGrExtendedColorsHandler_t handler;
            try
            {
                // Reading the record sits inside the try, so a malformed record is answered with
                // its exception in the same way as a failing handler.
                c.DeserializeAny(out handler);
                result = ((ICDelegate)this.RealObject).ExportExtendedColorsHandler(ref handler);
            }
            catch (System.Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception)null);
            // A format marker goes before each value, and the proxy reads the result and then the
            // record in this order, so both sides must change together.
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(result);
            c.SerializeControlData(FormatSpecifier.SpecialByRef);
            c.SerializeUnmanaged(handler);
            c.Flush();
        }

        private void Invoke_0155(IRemoteConnection c, int memberToken)
        {
            ReturnValuesEnum result;
            dotGrCoreInternalCalls_t calls;
            try
            {
                c.DeserializeAny(out calls);
                result = ((ICDelegate)this.RealObject).ExportCoreInternalCallsHandler(ref calls);
            }
            catch (System.Exception ex)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, ex);
                c.Flush();
                return;
            }
            InvokeMemberResponse.SerializeHeader(c, memberToken, (System.Exception)null);
            c.SerializeControlData(FormatSpecifier.Int32);
            c.SerializeUnmanaged(result);
            c.SerializeControlData(FormatSpecifier.SpecialByRef);
            c.SerializeUnmanaged(calls);
            c.Flush();
        }
    }
}
