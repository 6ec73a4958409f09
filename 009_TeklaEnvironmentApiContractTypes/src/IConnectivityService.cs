using System;

namespace Tekla.Environment.Api.ContractTypes;

/// <summary>
/// Tells whether the service answers, and when that changes.
/// </summary>
public interface IConnectivityService
{
    bool IsOnline { get; }

    event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
}
