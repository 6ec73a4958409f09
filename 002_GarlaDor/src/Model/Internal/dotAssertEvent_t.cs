using System;
using Brimeto.Remoting;

namespace GarlaDor.Model.Internal
{
    /// <summary>
    /// Delegate for an assert event notification
    /// </summary>
    /// <param name="assertEvent"> Bookkeeping information of an assert event</param>
    public delegate void AssertEventDelegate(dotAssertEvent_t assertEvent);

    /// <summary>
    /// Represents a remote method for receiving assert event notifications.
    /// </summary>
    [RemotingService(typeof(IAssertEventCallbackMarshaler))]
    public interface IAssertEventCallback
    {
        /// <summary>
        /// Method is used when an assert event occurs
        /// </summary>
        /// <param name="assertEvent">Bookkeeping information of an assert event.</param>
        void OnAssertOccured(dotAssertEvent_t assertEvent);
    }

    /// <summary>
    /// Represents a remote method for receiving change set created notifications.
    /// </summary>
    [RemotingService(typeof(IChangeSetCreatedCallbackMarshaler))]
    public interface IChangeSetCreatedCallback
    {
        /// <summary>
        /// Method is used when a changeset occurs. Changesets are created when user stops editing in GarlaDor and model contains saved changes.
        /// </summary>
        /// <param name="data">Zip-archived changeset data.</param>
        void OnChangeSetCreated(byte[] data);
    }

    /// <summary>
    /// Delegate for receiving change set data
    /// </summary>
    public delegate void LiveSharingChangeSetDelegate(byte[] bytes);

    /// <summary>
    /// Delegate called to report the progress of the export operation
    /// </summary>
    /// <param name="exportPhase">Phase of the export being performed (createPaths, createQuantity,...)</param>
    /// <param name="progressPercentage">Percentage of the progress (0-100)</param>
    public delegate void ProgressReportDelegate(string exportPhase, int progressPercentage);

    /// <summary>
    /// Represents a remote method for receiving progress report notifications
    /// </summary>
    [RemotingService(typeof(IProgressReportCallbackMarshaler))]
    public interface IProgressReportCallback
    {
        /// <summary>
        /// Method is used when percentage of progress has changed
        /// </summary>
        /// <param name="exportPhase">Phase of the export being performed (createPaths, createQuantity,...)</param>
        /// <param name="progressPercentage">Percentage of the progress (0-100)</param>
        void OnProgressChanged(string exportPhase, int progressPercentage);
    }

    /// <summary>
    /// Details of an assert event
    /// </summary>
    [Serializable]
    public struct dotAssertEvent_t
    {
        /// <summary>
        /// Type of the event
        /// </summary>
        public string EventName;

        /// <summary>
        /// Detailed message about the problem
        /// </summary>
        public string EventMessage;

        /// <summary>
        /// Time GarlaDor has been running when the error occured
        /// </summary>
        public uint UpTime;

        /// <summary>
        /// Contents of a call stack the point of the problem
        /// </summary>
        public string CallStack;

        /// <summary>
        /// A list of GarlaDor modules when the error occured
        /// </summary>
        public string Modules;

        /// <summary>
        /// The latest user interface command before the error
        /// </summary>
        public string LastCommand;

        /// <summary>
        /// A list of crash handlers as strings
        /// </summary>
        public string CrashHandlers;

        /// <summary>
        /// The latest entries in the GarlaDor log
        /// </summary>
        public string LastLogEntries;
    }
}
