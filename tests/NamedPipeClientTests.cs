/*
 * Checks NamedPipeClient against a separate process that writes text messages to the pipe named by
 * GhCardConstants.GhCardPipeName. Each valid message comes out as a GhCardTrayEventArgs through
 * GhCardTrayEventRaised. A fresh process is started for each test instance and disposed afterward,
 * and the xUnit collection keeps tests sharing it from running in parallel.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;
using Brimerel.Xcalibur.Common.Models.GhCard;
using Brimerel.Xcalibur.Common.Models.GhCard.Events;
using Brimerel.Xcalibur.Service.ClientApiCore;
using Xunit;

namespace Brimerel.Xcalibur.Tests
{
    [Collection("StandIn")]
    public sealed class NamedPipeClientTests : System.IDisposable
    {
        /// <summary>
        /// xUnit constructs the class once per test, so the process is started here by blocking on
        /// the async start.
        /// </summary>
        private readonly StandInProcess _standIn = StandInProcess.StartAsync().GetAwaiter().GetResult();

        public void Dispose() => _standIn.Dispose();

        /// <summary>
        /// Builds the JSON text of one tray event with DataContractJsonSerializer, encoded as
        /// UTF-8.
        /// </summary>
        private static string TrayMessage(int cardId, GhCardEventTypes type, bool inserted, bool optimized)
        {
            var message = new GhCardTrayEventArgs { CardId = cardId, EventType = type, IsInserted = inserted, IsOptimized = optimized };
            using (var stream = new MemoryStream())
            {
                new DataContractJsonSerializer(typeof(GhCardTrayEventArgs)).WriteObject(stream, message);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        [Fact]
        public async Task TrayMessages_RaiseEvents_BadOnesAreSkipped_AndDisposeStops()
        {
            // A concurrent queue lets the handler enqueue while the test polls Count.
            var events = new ConcurrentQueue<GhCardTrayEventArgs>();
            var client = new NamedPipeClient(GhCardConstants.GhCardPipeName);
            client.GhCardTrayEventRaised += (s, e) => events.Enqueue(e);

            // A blank message raises nothing: it only tells when the client is connected.
            await StandInProcess.Until(() => _standIn.WriteToTrayPipe(" "));
            Assert.True(await _standIn.WriteToTrayPipe(TrayMessage(1, GhCardEventTypes.Inserted, true, false)));
            // Malformed JSON is still written successfully, but the client skips it and keeps
            // reading: only two events arrive.
            Assert.True(await _standIn.WriteToTrayPipe("{ not a tray message"));
            Assert.True(await _standIn.WriteToTrayPipe(TrayMessage(2, GhCardEventTypes.Ejected, false, true)));
            await StandInProcess.Until(() => Task.FromResult(events.Count == 2));

            Assert.Collection(events,
                e =>
                {
                    Assert.Equal(1, e.CardId);
                    Assert.Equal(GhCardEventTypes.Inserted, e.EventType);
                    Assert.True(e.IsInserted);
                    Assert.False(e.IsOptimized);
                },
                e =>
                {
                    Assert.Equal(2, e.CardId);
                    Assert.Equal(GhCardEventTypes.Ejected, e.EventType);
                    Assert.False(e.IsInserted);
                    Assert.True(e.IsOptimized);
                });

            // After disposal the first client must receive nothing more. The test writes until a
            // second client sees a message, proving delivery continued, and then checks that the
            // first queue still holds two.
            client.Dispose();
            var witnessed = 0;
            using (var witness = new NamedPipeClient(GhCardConstants.GhCardPipeName))
            {
                witness.GhCardTrayEventRaised += (s, e) => witnessed++;
                await StandInProcess.Until(async () => await _standIn.WriteToTrayPipe(TrayMessage(1, GhCardEventTypes.Failure, false, false)) && witnessed > 0);
            }
            Assert.Equal(2, events.Count);
        }
    }
}
