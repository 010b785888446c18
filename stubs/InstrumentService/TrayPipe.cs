// Plain stand-in for the instrument service: the writer end of the GH card tray pipe. It keeps one
// client connected at a time and writes each message framed as StreamString reads it: a 2-byte
// big-endian byte count, then that many bytes of UTF-8 text.
using System.IO.Pipes;
using System.Text;
using Brimerel.Xcalibur.Common.Models.GhCard;

namespace InstrumentService
{
    public class TrayPipe
    {
        private readonly object _lock = new object();
        private NamedPipeServerStream _connected;
        private TaskCompletionSource<bool> _broken;

        /// <summary>Accepts clients on the card-tray pipe until the token is cancelled.</summary>
        public async Task Serve(CancellationToken token)
        {
            while (!token.IsCancellationRequested)
            {
                using (var server = new NamedPipeServerStream(GhCardConstants.GhCardPipeName, PipeDirection.InOut, 1,
                    PipeTransmissionMode.Byte, PipeOptions.Asynchronous))
                {
                    try
                    {
                        await server.WaitForConnectionAsync(token);
                        var broken = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
                        lock (_lock)
                        {
                            _connected = server;
                            _broken = broken;
                        }
                        await broken.Task.WaitAsync(token);
                    }
                    catch (OperationCanceledException)
                    {
                    }
                }
            }
        }

        /// <summary>Writes one message to the connected client; false when none is connected.</summary>
        public bool Write(string message)
        {
            var bytes = Encoding.UTF8.GetBytes(message);
            lock (_lock)
            {
                if (_connected == null)
                {
                    return false;
                }
                try
                {
                    _connected.Write(new[] { (byte)(bytes.Length >> 8), (byte)bytes.Length }, 0, 2);
                    _connected.Write(bytes, 0, bytes.Length);
                    _connected.Flush();
                    return true;
                }
                catch (IOException)
                {
                    _connected = null;
                    _broken.TrySetResult(true);
                    return false;
                }
            }
        }
    }
}
