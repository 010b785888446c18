/*
 * Calls SimpleApiRestClient directly on a StandInProcess. xUnit creates a new instance of the
 * class for each test, so each test gets its own process, started in the field initializer and
 * ended in Dispose. One test chains GET, POST, DELETE and file-stream calls, each using an earlier
 * result. The other test makes one failing call per verb and overload and checks the fields that
 * XcsWebClientException carries.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Brimerel.Xcalibur.Common.Models.Exceptions;
using Brimerel.Xcalibur.Common.Models.Queue;
using Brimerel.Xcalibur.Service.Utilities.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brimerel.Xcalibur.Tests
{
    [Collection("StandIn")]
    public sealed class RestClientTests : IDisposable
    {
        /// <summary>
        /// The field initializer runs before the constructor body, so the process and its Address
        /// are ready when _rest is created.
        /// </summary>
        private readonly StandInProcess _standIn = StandInProcess.StartAsync().GetAwaiter().GetResult();
        private readonly SimpleApiRestClient _rest;

        public RestClientTests()
        {
            _rest = new SimpleApiRestClient(_standIn.Address);
        }

        /// <summary>
        /// Ends the process started for this test.
        /// </summary>
        public void Dispose() => _standIn.Dispose();

        [Fact]
        public async Task Verbs_SendAndReadJson()
        {
            // The returned job id feeds the later get, stop and by-job calls, so this call must
            // come first.
            var jobId = await _rest.PostAsyncMethod<string>("api/workflow/acquireX", "submit",
                new { Workflow = "AcquireXWorkflow", AcqXExperiment = ModelTests.NewExperiment("one", "two") });

            // The path is a format string whose "{0}" is filled with jobId. The second argument is
            // a label, which the failure test below shows becoming the exception's Message.
            var header = await _rest.GetAsyncMethod<JobItemHeader>("api/workflow/getJobItem/{0}", "get", jobId);
            // This overload takes a CancellationToken before the format arguments.
            var stopped = await _rest.GetAsyncMethod<bool>("api/workflow/stop?jobId={0}", "stop", CancellationToken.None, jobId);
            dynamic experiment = await _rest.PostAsyncReturnDynamic("api/workflow/getExperimentByJobId", "by job", new { JobId = jobId });
            await _rest.PostAsyncMethod("api/system/devices/operatingMode?mode=Off", "mode", null);
            var sequences = await _rest.GetAsyncMethod<Guid[]>("api/queue/sequences", "queue");
            // Indexing with [0] assumes the queue holds at least one sequence by this point.
            var removed = await _rest.DeleteAsyncMethod<bool>($"api/queue/sequences/{sequences[0]}/remove", "remove");
            string devices;
            // Unlike the other calls, which take paths relative to the base address, GetFileStream
            // takes the full URL. The body is read as raw text and parsed at the end.
            using (var reader = new StreamReader(await _rest.GetFileStream(_standIn.Address + "/api/system/devices/status")))
            {
                devices = await reader.ReadToEndAsync();
            }

            Assert.Equal(jobId, header.Id);
            Assert.True(stopped);
            Assert.Equal(jobId, (string)experiment.JobId);
            Assert.Equal("Exp", (string)experiment.ExperimentName);
            Assert.True(removed);
            // Every device must report "Off", the mode set by the call to operatingMode?mode=Off.
            Assert.All(JArray.Parse(devices), d => Assert.Equal("Off", (string)d["Status"]));
        }

        [Fact]
        public async Task FailedCalls_ThrowWithMessageStatusReasonAndBody()
        {
            // Each failing call uses a different verb or overload, so each code path's exception
            // is checked.
            var post = await Assert.ThrowsAsync<XcsWebClientException>(() =>
                _rest.PostAsyncMethod<string>("api/ghcard/method/download/start", "start failed", new { SelectedPairs = new { } }));
            var get = await Assert.ThrowsAsync<XcsWebClientException>(() => _rest.GetAsyncMethod<JobItemHeader>("api/workflow/getJobItem/{0}", "no job", "unknown"));
            var postOk = await Assert.ThrowsAsync<XcsWebClientException>(() => _rest.PostAsyncMethod("api/system/devices/none/operatingMode?mode=On", "no device", null));
            var dynamicPost = await Assert.ThrowsAsync<XcsWebClientException>(() => _rest.PostAsyncReturnDynamic("api/ghcard/method/download/manual/Start", "no pairs", new { }));
            var delete = await Assert.ThrowsAsync<XcsWebClientException>(() => _rest.DeleteAsyncMethod<bool>("api/queue/sequences/not-a-guid/remove", "bad id"));
            // An unknown route through the token overload still gives an XcsWebClientException,
            // with NotFound as its status.
            var token = await Assert.ThrowsAsync<XcsWebClientException>(() => _rest.GetAsyncMethod<bool>("api/nothing/{0}", "nothing", CancellationToken.None, 1));

            // The label passed as the second argument becomes both Message and ErrorMessage.
            Assert.Equal("start failed", post.Message);
            Assert.Equal("start failed", post.ErrorMessage);
            Assert.Equal(HttpStatusCode.BadRequest, post.StatusCode);
            Assert.Equal("Bad Request", post.ReasonPhrase);
            // ResponseContent keeps the raw response body, so the server's ErrorId can be read out
            // of its JSON.
            Assert.Equal(1004, (int)JObject.Parse(post.ResponseContent)["ErrorId"]);
            Assert.Equal(HttpStatusCode.NotFound, get.StatusCode);
            Assert.Equal("Not Found", get.ReasonPhrase);
            Assert.Equal(HttpStatusCode.NotFound, postOk.StatusCode);
            Assert.Equal(1400, (int)JObject.Parse(dynamicPost.ResponseContent)["ErrorId"]);
            Assert.Equal(HttpStatusCode.BadRequest, delete.StatusCode);
            Assert.Equal(HttpStatusCode.NotFound, token.StatusCode);
        }
    }
}
