/*
 * Listens on a named pipe in the background and turns each JSON message read from it into a
 * GhCardTrayEventArgs raised through GhCardTrayEventRaised. The constructor starts the listening
 * task at once, so callers need no separate start call. Dispose cancels the shared token source,
 * which ends both connecting and reading. Failures while connecting or reading are logged, and the
 * task reconnects with a new stream until it is cancelled.
 */
using System;
using System.IO;
using System.IO.Pipes;
using System.Runtime.Serialization.Json;
using System.Security.Principal;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;
using Brimerel.Xcalibur.Common.Models.GhCard;
using Brimerel.Xcalibur.Common.Models.GhCard.Events;
using Brimerel.Xcalibur.Service.Utilities;

namespace Brimerel.Xcalibur.Service.ClientApiCore
{
    public class NamedPipeClient : IDisposable
    {
        private bool _disposed;
        private CancellationTokenSource _cts;
        private readonly string _pipeName;
        private readonly ILogger _logger;

        public event EventHandler<GhCardTrayEventArgs> GhCardTrayEventRaised;

        public NamedPipeClient(string pipeName = GhCardConstants.GhCardPipeName, ILoggerFactory loggerFactory = null)
        {
            _pipeName = pipeName;
            // The logger stays null when no factory is given, and every log call uses ?. so
            // logging is then skipped.
            _logger = loggerFactory?.CreateLogger(typeof(NamedPipeClient).Namespace);
            _cts = new CancellationTokenSource();
            Start();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;
            try
            {
                // Passing true stops at the first exception thrown by a registered cancellation
                // callback; that exception is logged here, and the object is still marked
                // disposed.
                this._cts.Cancel(true);
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, @"Dispose error");
            }
            this._disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        private void Start()
        {
            var token = _cts.Token;
            // Handlers of GhCardTrayEventRaised run on this thread-pool task, not on the thread
            // that created the client.
            Task.Run(() =>
            {
                var loop = true;
                while (!token.IsCancellationRequested && loop)
                {
                    NamedPipeClientStream pipeStream = null;
                    try
                    {
                        pipeStream = new NamedPipeClientStream(".", _pipeName, PipeDirection.InOut, PipeOptions.Asynchronous, TokenImpersonationLevel.Impersonation);
                        // Waits until the server creates the pipe, or until Dispose cancels the
                        // token.
                        pipeStream.ConnectAsync(token).GetAwaiter().GetResult();

                        var streamString = new StreamString(pipeStream);

                        while (!token.IsCancellationRequested)
                        {
                            var pipeContent = streamString.ReadString(token);

                            if(!string.IsNullOrWhiteSpace(pipeContent))
                            {
                                using (var m = new MemoryStream(Encoding.UTF8.GetBytes(pipeContent)))
                                {
                                    try
                                    {
                                        var raisedEvent = new DataContractJsonSerializer(typeof(GhCardTrayEventArgs)).ReadObject(m);
                                        if (raisedEvent != null)
                                        {
                                            if (raisedEvent is GhCardTrayEventArgs e)
                                                GhCardTrayEventRaised?.Invoke(this, e);
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // An exception thrown by an event handler also lands here,
                                        // so one bad message or failing handler is logged and
                                        // reading continues.
                                        _logger?.LogError(ex, @"Raising event error");
                                    }
                                }
                            }
                        }
                        // Reached only when the inner loop ends through cancellation. An exception
                        // skips this line, so the outer loop opens a new stream and connects
                        // again.
                        loop = false;
                    }
                    catch (Exception ex)
                    {
                        _logger?.LogError(ex, @"Task external loop error");
                    }
                    finally
                    {
                        // Each attempt releases its stream before the next one is created.
                        pipeStream?.Close();
                        pipeStream?.Dispose();
                    }
                }
            }, token);
        }
    }
}
