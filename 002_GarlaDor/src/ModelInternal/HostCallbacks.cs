using System;
using GarlaDor.Model.Internal;

namespace GarlaDor.ModelInternal
{
    /// <summary>The host library reports the progress of an export through this.</summary>
    public delegate void ProgressReportFunctionPtr(string exportPhase, int progressPercentage);

    /// <summary>The host library calls this when a macro started with a callback has run.</summary>
    public delegate void MacroCallback();

    /// <summary>The host library hands each change set made while sharing live through this (data and its size).</summary>
    public delegate void LiveSharingChangeSetFunctionPtr(IntPtr data, int size);

    /// <summary>The host library reports an assert through this.</summary>
    public delegate void AssertEventFunctionPtr(dotAssertEvent_t assertEvent);
}

namespace GarlaDor.ModelInternal
{
    /// <summary>An entry point called on the synchronization thread with two arguments and a completion callback.</summary>
    internal delegate int ExportSyncedHandlerDelegate<T1, T2, T3>(T1 first, T2 second, T3 callback);
}

namespace GarlaDor.ModelInternal
{
    /// <summary>
    /// The picker's synchronization callback handed to the host: like the plain picker's default
    /// callback it has nothing to do.
    /// </summary>
    internal sealed class SyncWrapper : MarshalByRefObject, ISyncWrapper
    {
        public void Sync()
        {
        }
    }
}
