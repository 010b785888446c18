using Microsoft.AspNetCore.SignalR.Client;
using Polly;
using Polly.Retry;
using System;
using System.Threading.Tasks;
using Brimerel.Xcalibur.Common.Models;
using Brimerel.Xcalibur.Service.Contracts.Common.Client;

namespace Brimerel.Xcalibur.Service.ClientApiCore
{
    // https://github.com/dotnet/aspnetcore/issues/5138
    internal class SimpleSignalRCoreClient : DisposableObject, IOnEventClient
    {
        private HubConnection _hubConnection;
        private AsyncRetryPolicy _retryPolicy;

        public event EventHandler<Exception> Error;

        /// <summary>
        /// The retry policy must exist before SetupConnection runs, because the Closed handler
        /// captures it.
        /// </summary>
        public SimpleSignalRCoreClient(string address, string hubName)
        {
            // Retries until disposed with a random wait of 0 to 4 whole seconds; Random.Next excludes
            // the upper bound of 5, so a zero-second retry is possible. Each failure is reported
            // through Error.
            _retryPolicy = Policy.Handle<Exception>(_ => !IsDisposed).WaitAndRetryForeverAsync(attempt =>
            {
                // A new Random per attempt can repeat the same value when attempts fall within the
                // same clock tick.
                var rnd = new Random();
                return TimeSpan.FromSeconds(rnd.Next(0, 5));
            }, (exception, timespan) => Error?.Invoke(this, exception));

            // Fire and forget: a failed first start is retried like a lost connection, because
            // Closed is raised only after a connection has been open.
            _ = SetupConnection(hubName, address);
        }

        private async Task<HubConnection> SetupConnection(string hubName, string address)
        {
            var url = address + "/" + hubName;

            _hubConnection = new HubConnectionBuilder().WithUrl(url).Build();

            // Only a close with an error reconnects; a close with null error, such as a deliberate
            // stop, leaves the connection down.
            _hubConnection.Closed += async (error) =>
            {

                if (error != null)
                {
                    await _retryPolicy.ExecuteAsync(async () =>
                    {
                        await _hubConnection.StartAsync();
                    });
                }
            };

            try
            {
                await _retryPolicy.ExecuteAsync(() => _hubConnection.StartAsync());
                Console.WriteLine("Connection established.");
            }
            catch (Exception ex)
            {
                var prevColor = Console.ForegroundColor;
                Console.ForegroundColor = ConsoleColor.Red;
                Console.WriteLine(ex.ToString());
                Console.ForegroundColor = prevColor;
            }

            return _hubConnection;
        }

        /// <summary>
        /// A null connection makes registration a silent no-op. Exceptions from On are reported
        /// through Error rather than thrown to Open.
        /// </summary>
        public void On<T>(string eventName, Action<T> onData)
        {
            try
            {
                _ = _hubConnection?.On<T>(eventName, onData);
            }
            catch (Exception e)
            {
                Error?.Invoke(this, e);
            }
        }

        /// <summary>
        /// Closes the hub connection, so no handler is called after Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _hubConnection?.DisposeAsync().GetAwaiter().GetResult();
            }
            base.Dispose(disposing);
        }
    }
}
