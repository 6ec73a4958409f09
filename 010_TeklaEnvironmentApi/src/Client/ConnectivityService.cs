/*
 * Tracks whether a service URL can be reached and raises ConnectivityChanged when that state
 * flips. A timer calls CheckConnectivity at once and then every pingInterval milliseconds, and a
 * change in OS network availability triggers an extra check. Both paths write through the IsOnline
 * setter, which raises the event only on a real change. Dispose unhooks the OS event and releases
 * the HTTP client and the timer.
 */
using System;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading;
using Tekla.Environment.Api.ContractTypes;

namespace Tekla.Environment.Api.Client;

public class ConnectivityService : IConnectivityService, IDisposable
{
    private readonly Timer timer;

    private readonly HttpClient httpClient;

    private readonly string url;

    private readonly int pingInterval;

    private readonly int requestTimeout;

    private bool isOnline = false;

    public event EventHandler<ConnectivityChangedEventArgs>? ConnectivityChanged;

    public ConnectivityService(string url, int pingInterval = 5000, int requestTimeout = 5000)
    {
        this.url = url;
        this.pingInterval = pingInterval;
        this.requestTimeout = requestTimeout;

        NetworkChange.NetworkAvailabilityChanged += OnNetworkAvailabilityChanged;

        httpClient = new HttpClient()
        {
            Timeout = TimeSpan.FromMilliseconds(requestTimeout)
        };

        // Due time 0 runs the first check at once, so a 401 reply on that check moves isOnline
        // from its false start to true and raises the event.
        timer = new Timer(CheckConnectivity, null, 0, pingInterval);
    }

    public bool IsOnline
    {
        get => isOnline;
        private set
        {
            if (isOnline != value)
            {
                isOnline = value;
                OnConnectivityChanged();
            }
        }
    }

    private async void CheckConnectivity(object state)
    {
        if (!NetworkInterface.GetIsNetworkAvailable())
        {
            IsOnline = false;
            return;
        }

        try
        {
            var response = await httpClient.GetAsync(url);

            // Only a 401 Unauthorized reply counts as online. Any other status, including success,
            // sets IsOnline to false, and so does a thrown error or a timeout.
            IsOnline = response.StatusCode == System.Net.HttpStatusCode.Unauthorized;
        }
        catch (Exception)
        {
            IsOnline = false;
        }
    }

    private void OnConnectivityChanged()
    {
        ConnectivityChanged?.Invoke(this, new ConnectivityChangedEventArgs(IsOnline));
    }

    private void OnNetworkAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
    {
        CheckConnectivity(null);
    }

    public void Dispose()
    {
        NetworkChange.NetworkAvailabilityChanged -= OnNetworkAvailabilityChanged;
        httpClient.Dispose();
        timer.Dispose();
    }
}
