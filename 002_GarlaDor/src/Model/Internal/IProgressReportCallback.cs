/*
 * Registers a remoting marshaler that ties IProgressReportCallback to its host and proxy
 * factories. It also supplies a client object that passes each progress update, made of a phase
 * name and a percentage, to the delegate given at construction.
 */
namespace GarlaDor.Model.Internal
{
    using System;

    using GarlaDor.Model.Internal.RemotingPrivate.Hosts;
    using GarlaDor.Model.Internal.RemotingPrivate.Proxies;

    using Brimeto.Remoting;
    using Brimeto.Remoting.CodeGeneration;

    [RemotingServiceMarshaler(typeof(IProgressReportCallback))]
    internal class IProgressReportCallbackMarshaler : GeneratedRemotingServiceMarshaler<IProgressReportCallback, IProgressReportCallbackRemotingHostFactory, IProgressReportCallbackRemotingProxyFactory>
    {
    }

    internal class ProgressReportCallbackClient : MarshalByRefObject, IProgressReportCallback
    {
        private event ProgressReportDelegate callback;

        public ProgressReportCallbackClient(ProgressReportDelegate callback)
        {
            this.callback = callback;
        }

        /// <summary>
        /// If no delegate was supplied, the progress update is dropped.
        /// </summary>
        public void OnProgressChanged(string exportPhase, int progressPercentage)
        {
            if (callback != null)
            {
                callback(exportPhase, progressPercentage);
            }
        }
    }
}
