using System;

namespace Tekla.Environment.Api.ContractTypes;

/// <summary>
/// Carries the new online state.
/// </summary>
public class ConnectivityChangedEventArgs : EventArgs
{
    public ConnectivityChangedEventArgs(bool isOnline)
    {
        IsOnline = isOnline;
    }

    public bool IsOnline { get; }
}
