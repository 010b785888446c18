using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Xunit;

namespace Brimerel.Xcalibur.Tests
{
    /// <summary>
    /// The stand-in of the instrument service, started as its own process on a free loopback port:
    /// it runs on ASP.NET Core's own SignalR assemblies, which must not meet the client's 1.2 ones.
    /// </summary>
    public sealed class StandInProcess : IDisposable
    {
        private static readonly HttpClient Http = new HttpClient();
        private readonly Process _process;

        private StandInProcess(Process process, string address)
        {
            _process = process;
            Address = address;
        }

        public string Address { get; }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static async Task<StandInProcess> StartAsync(string address = null)
        {
            // tests/bin/<Configuration>/net10.0 -> stubs/InstrumentService/bin/<Configuration>/net10.0
            var output = new DirectoryInfo(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
            var configuration = output.Parent.Name;
            var root = output.Parent.Parent.Parent.Parent.FullName;
            var dll = Path.Combine(root, "stubs", "InstrumentService", "bin", configuration, output.Name, "InstrumentService.dll");
            address = address ?? "http://127.0.0.1:" + FreePort();
            var process = Process.Start(new ProcessStartInfo("dotnet")
            {
                ArgumentList = { dll, "--urls", address },
                UseShellExecute = false,
            });
            var standIn = new StandInProcess(process, address);
            for (var attempt = 0; attempt < 150; attempt++)
            {
                try
                {
                    if ((await Http.GetAsync(address + "/api/system/healthCheck")).IsSuccessStatusCode)
                    {
                        return standIn;
                    }
                }
                catch (HttpRequestException)
                {
                }
                Assert.False(process.HasExited, "the stand-in exited");
                await Task.Delay(200);
            }
            standIn.Dispose();
            throw new TimeoutException("the stand-in did not answer");
        }

        /// <summary>Makes the stand-in post this to one of its own routes, as JSON.</summary>
        public async Task PostAsync(string route, object payload)
        {
            var content = new StringContent(JsonConvert.SerializeObject(payload), Encoding.UTF8, "application/json");
            (await Http.PostAsync(Address + route, content)).EnsureSuccessStatusCode();
        }

        /// <summary>Sends payload again and again, as the named hub message, until received says so.</summary>
        public Task NotifyUntil(string method, object payload, Func<bool> received) =>
            Until(async () =>
            {
                if (received())
                {
                    return true;
                }
                await PostAsync("/standin/notify/" + method, payload);
                return false;
            }, method + " was not received");

        /// <summary>Has the stand-in write the text to the card-tray pipe; false when no client is connected.</summary>
        public async Task<bool> WriteToTrayPipe(string message) =>
            (await Http.PostAsync(Address + "/standin/ghcard/tray", new StringContent(message))).IsSuccessStatusCode;

        /// <summary>Runs step every 100 ms until it returns true, for about ten seconds at most.</summary>
        public static async Task Until(Func<Task<bool>> step, string failure = "timed out")
        {
            for (var attempt = 0; attempt < 100; attempt++)
            {
                if (await step())
                {
                    return;
                }
                await Task.Delay(100);
            }
            Assert.Fail(failure);
        }

        public void Dispose()
        {
            if (!_process.HasExited)
            {
                _process.Kill(true);
                _process.WaitForExit();
            }
            _process.Dispose();
        }
    }

    [CollectionDefinition("StandIn", DisableParallelization = true)]
    public class StandInCollection
    {
    }
}
