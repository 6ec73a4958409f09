/*
 * Serves the PrintingController interface to remote callers: the base host picks out an incoming
 * invocation, InvokeMemberCore routes it by member token, and the one handler reads the argument,
 * runs PrintReportToPdf on the wrapped real object and writes the reply to the same connection. A
 * reply is a response header carrying either the thrown exception or null, followed on success by
 * a format marker and the serialized result, then a flush. The factory builds a host from a setup
 * object.
 */
using System;
using System.Runtime.Remoting;
using GarlaDor.ModelInternal;
using Brimeto.Remoting;
using Brimeto.Remoting.Channels;
using Brimeto.Remoting.Channels.Messages;
using Brimeto.Remoting.Formatters;
using Brimeto.Remoting.Proxies;
using Brimeto.Remoting.Proxies.Impl;

namespace GarlaDor.ModelInternal.RemotingPrivate.Hosts
{
    internal class IPrintingControllerRemotingHost : RemotingHost
    {
        public IPrintingControllerRemotingHost(RemotingHostSetup setup) : 
                base(setup)
        {
        }

        /// <summary>
        /// Reads the argument from the connection and calls the real object. Reading and the call
        /// share one try block, so a failure in either goes back to the caller inside the response
        /// header, and no result is written.
        /// </summary>
        private void Invoke_0001(IRemoteConnection c, int memberToken)
        {
            GarlaDor.ModelInternal.PrintingController.PrintReportToPdfResult __result;
            try
            {
                GarlaDor.ModelInternal.PrintingController.PrintReportToPdfArgs __p0;
                c.DeserializeAny<GarlaDor.ModelInternal.PrintingController.PrintReportToPdfArgs>(out __p0);
                __result = ((IPrintingController)this.RealObject).PrintReportToPdf(__p0);
            }
            catch (Exception e)
            {
                InvokeMemberResponse.SerializeHeader(c, memberToken, e);
                c.Flush();
                return;
            }
            // A null exception in the header marks success. The format marker must come before the
            // result so the reader knows how to decode it.
            InvokeMemberResponse.SerializeHeader(c, memberToken, null);
            c.SerializeControlData(FormatSpecifier.MemberArgumentEncrypted);
            c.SerializeObject(ref __result);
            c.Flush();
        }

        /// <summary>
        /// Token 1 is the only member handled here. Any other token throws
        /// InvalidOperationException.
        /// </summary>
        protected override void InvokeMemberCore(IRemoteConnection c, int memberToken)
        {
            if ((memberToken == 1))
            {
                this.Invoke_0001(c, memberToken);
                return;
            }
            throw new System.InvalidOperationException("Target member not found.");
        }

        /// <summary>
        /// Each entry joins the method name with its parameter types, the result type and the
        /// declaring interface, separated by semicolons.
        /// </summary>
        protected override string[] Signatures { get; } = new string[] { 
                "PrintReportToPdf(GarlaDor.ModelInternal.PrintingController+PrintReportToPdfArgs);GarlaDor.ModelInternal.PrintingController" +
                "+PrintReportToPdfResult;GarlaDor.M" +
                "odelInternal.IPrintingController"};
    }
    
    internal sealed class IPrintingControllerRemotingHostFactory : IRemotingHostFactory
    {
        public IRemotingHost CreateProxy(RemotingHostSetup setup)
        {
            return new IPrintingControllerRemotingHost(setup);
        }
    }
}
