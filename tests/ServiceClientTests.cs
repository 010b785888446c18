/*
 * Drives ServiceClient from end to end against a StandInProcess, one per test. xUnit creates a new
 * class instance for each test, and the assertions rely on each test starting with no jobs,
 * experiments or queued sequences. The tests cover the hub connection's lifecycle, workflow jobs,
 * experiments and run state, the acquisition service, GH cards, method validation and
 * equilibration, devices, the sequence queue and method download sessions. Calls that control
 * something mostly report an unknown target with false, while reads of a missing item throw
 * XcWebClientException-type errors carrying the HTTP status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using Brimerel.Xcalibur.Common.Models;
using Brimerel.Xcalibur.Common.Models.DeviceSystem.Constants;
using Brimerel.Xcalibur.Common.Models.Exceptions;
using Brimerel.Xcalibur.Common.Models.Experiment;
using Brimerel.Xcalibur.Common.Models.GhCard;
using Brimerel.Xcalibur.Common.Models.GhMethodDownload.Model;
using Brimerel.Xcalibur.Common.Models.Queue;
using Brimerel.Xcalibur.Service.ClientApiCore;
using Xunit;

namespace Brimerel.Xcalibur.Tests
{
    [Collection("StandIn")]
    public sealed class ServiceClientTests : IDisposable
    {
        private readonly StandInProcess _standIn;
        private readonly ServiceClient _client = new ServiceClient();

        public ServiceClientTests()
        {
            // A constructor can't await, so it blocks until the process is up, then opens the
            // client on its Address.
            _standIn = StandInProcess.StartAsync().GetAwaiter().GetResult();
            _client.Open(_standIn.Address);
        }

        public void Dispose()
        {
            _client.Dispose();
            _standIn.Dispose();
        }

        /// <summary>
        /// Submits an experiment built from the given injection names and returns the job id.
        /// </summary>
        private Task<string> Submit(params string[] injectionNames) =>
            _client.RunWorkflow("AcquireXWorkflow", ModelTests.NewExperiment(injectionNames));

        [Fact]
        public async Task Open_ConnectsRestAndHub_AndDisposeClosesTheHub()
        {
            var received = 0;
            _client.ExperimentStartEventRaised += (s, e) => received++;
            Assert.True(await _client.GetHealthCheck());
            // The wait ends once the handler has counted at least one event.
            await _standIn.NotifyUntil("OnExperimentStartEvent", new { JobId = "j1" }, () => received > 0);

            // A second client opened after this Dispose must see the next notification. That
            // proves the notification was really sent, so an unchanged count for the disposed
            // client means it no longer receives, not that nothing was sent.
            _client.Dispose();
            var before = received;
            var witness = new ServiceClient();
            var witnessed = false;
            witness.ExperimentStartEventRaised += (s, e) => witnessed = true;
            witness.Open(_standIn.Address);
            await _standIn.NotifyUntil("OnExperimentStartEvent", new { JobId = "j2" }, () => witnessed);
            witness.Dispose();

            Assert.Equal(before, received);

            // A client opened before the service is up connects once it is.
            var address = "http://127.0.0.1:" + StandInProcess.FreePort();
            using (var early = new ServiceClient())
            {
                var heard = false;
                early.ExperimentStartEventRaised += (s, e) => heard = true;
                // Open is called while nothing is listening. Hearing the event after the later
                // start shows the client connects once the service comes up.
                early.Open(address);
                using (var late = await StandInProcess.StartAsync(address))
                {
                    await late.NotifyUntil("OnExperimentStartEvent", new { JobId = "j3" }, () => heard);
                }
            }
        }

        [Fact]
        public async Task Jobs_AreSubmittedListedAndControlled()
        {
            var first = await Submit("one", "two");
            var second = await Submit("three");

            // Jobs are listed in submission order.
            Assert.Equal(new[] { first, second }, await _client.GetCurrentJobs());
            // A job stays Submitted until it is paused and resumed, and afterwards reports
            // Running.
            Assert.Equal(JobItemStatus.Submitted, (await _client.GetJobItem(first)).Status);
            Assert.True(await _client.Pause(first));
            Assert.True(await _client.Resume(first));
            Assert.Equal(JobItemStatus.Running, (await _client.GetJobItem(first)).Status);
            Assert.True(await _client.Stop(first));
            Assert.Equal(JobItemStatus.Cancelled, (await _client.GetJobItem(first)).Status);
            Assert.True(await _client.Delete(first));
            Assert.Equal(new[] { second }, await _client.GetCurrentJobs());

            // Control calls report an unknown job, or a job that was already deleted, with false
            // rather than an exception.
            Assert.False(await _client.Stop("unknown"));
            Assert.False(await _client.Pause("unknown"));
            Assert.False(await _client.Resume("unknown"));
            Assert.False(await _client.Delete(first));
        }

        [Fact]
        public async Task Experiments_AreReadBackWithTheirRunState()
        {
            // With nothing submitted, there is no current experiment.
            Assert.Null(await _client.GetCurrentExperiment());
            var jobId = await Submit("one", "two");

            var current = await _client.GetCurrentExperiment();
            var byJob = await _client.GetExperimentByJobId(jobId);
            // Read before pausing: the run is Pending and CanPause is true. After Pause, CanResume
            // is true and CanPause is false.
            var pending = await _client.GetCurrentRunStatus();
            await _client.Pause(jobId);
            var paused = await _client.GetCurrentRunStatus();
            await _client.PauseExperimentAcqService();
            var runState = await _client.GetExperimentAcqRunStateInfo();

            Assert.Equal(jobId, current.JobId);
            Assert.Equal(new[] { "one", "two" }, current.Injections.Select(i => i.InjectionName));
            Assert.Equal("Full Name", byJob.AuditData.FullName);
            Assert.Equal("full", byJob.GroupParametersDictionary["g1"].FullScanMethod);
            Assert.Equal(jobId, pending.JobId);
            Assert.Equal(WorkflowRunStatus.Pending, pending.RunStatus);
            Assert.True(pending.CanPause);
            Assert.Equal(WorkflowRunStatus.Paused, paused.RunStatus);
            Assert.True(paused.CanResume);
            Assert.False(paused.CanPause);
            Assert.Equal(jobId, runState.JobId);
            Assert.True(runState.IsPaused);
            // The run state refers to the single sequence the submit put in the queue.
            Assert.Equal((await _client.GetSequenceQueue()).Single(), runState.SequenceId);
            // Unlike the control calls above, reading an unknown job's experiment throws.
            await Assert.ThrowsAsync<XcsWebClientException>(() => _client.GetExperimentByJobId("unknown"));
        }

        [Fact]
        public async Task AcquisitionService_IsPausedResumedStoppedAndStarted()
        {
            // Stop leaves the service reporting paused, and Start clears it, just as Resume does
            // after Pause.
            Assert.False(await _client.IsPausedExperimentAcqService());
            Assert.True(await _client.PauseExperimentAcqService());
            Assert.True(await _client.IsPausedExperimentAcqService());
            Assert.True(await _client.ResumeExperimentAcqService());
            Assert.False(await _client.IsPausedExperimentAcqService());
            Assert.True(await _client.StopRunExperimentAcqService());
            Assert.True(await _client.IsPausedExperimentAcqService());
            Assert.True(await _client.StartRunExperimentAcqService());
            Assert.False(await _client.IsPausedExperimentAcqService());
        }

        [Fact]
        public async Task GhCards_StatusAndConfiguration()
        {
            var cards = await _client.GetGhCardStatusAll();

            // Left and right cards are listed in that order.
            Assert.Equal(new[] { GhCardConstants.LeftGhCardId, GhCardConstants.RightGhCardId }, cards.Keys);
            Assert.True(cards[GhCardConstants.LeftGhCardId].IsCardInserted);
            Assert.Equal(GhCardConstants.RightGhCardId, cards[GhCardConstants.RightGhCardId].Location);
            Assert.True(await _client.IsAnyGhCardInserted());
            Assert.True((await _client.GatesheadConfigurationResponse()).IsFullGatesheadConfiguration);
            Assert.Equal("DirectInjection", (await _client.GatesheadConfigurationResponse(10000)).AsModuleInfo.InjectionWorkflow);
        }

        [Fact]
        public async Task Methods_AreValidatedAndCardsEquilibrated()
        {
            // Only the names that are not defaults come back: "Default_DI.meth" is dropped and
            // "mine.meth" is kept.
            var defaults = await _client.ValidateDefaultMethod(new[] { "Default_DI.meth", "mine.meth" });
            var valid = await _client.ValidateEquilibrateMethod(GhCardConstants.LeftGhCardId, "method.meth");
            // For the unknown card "9", the LC response is invalid and the MS response carries the
            // error id.
            var unknownCard = await _client.ValidateEquilibrateMethod("9", "method.meth");

            Assert.Equal(new[] { "mine.meth" }, defaults.ModifiedDefaultInstrumentMethods);
            Assert.True(valid.LcMethodValidationResponse.IsValid);
            Assert.True(valid.MsMethodValidationResponse.IsValid);
            Assert.False(unknownCard.LcMethodValidationResponse.IsValid);
            Assert.Equal("1503", unknownCard.MsMethodValidationResponse.ErrorId);

            // Starting fails for an unknown card or an empty method name. The second stop fails
            // because nothing is equilibrating by then.
            Assert.False(await _client.StartEquilibration("9", "method.meth"));
            Assert.False(await _client.StartEquilibration(GhCardConstants.LeftGhCardId, ""));
            Assert.True(await _client.StartEquilibration(GhCardConstants.LeftGhCardId, "method.meth"));
            Assert.True(await _client.StopEquilibration(GhCardConstants.LeftGhCardId));
            Assert.False(await _client.StopEquilibration(GhCardConstants.LeftGhCardId));
        }

        [Fact]
        public async Task SystemMonitor_DevicesAndSystem()
        {
            // All devices go to Standby, then LC alone goes to Off. The status list therefore
            // reads Standby, Off, Standby, with LC second.
            await _client.SetAllDevicesOperatingMode(DeviceOperatingModeEnum.Standby);
            await _client.SetDeviceOperatingMode("LC", DeviceOperatingModeEnum.Off);
            var devices = await _client.GetAllDevicesStatus();
            var system = await _client.GetSystemInformation();

            Assert.Equal(new[] { "Standby", "Off", "Standby" }, devices.Select(d => d.Status));
            Assert.Equal(DeviceStatusEnum.Off, devices.Single(d => d.Name == "LC").DeviceStatus);
            Assert.Equal("MS", system.DefaultInstrument);
            Assert.Equal(3, system.Instruments.Single().Devices.Count);
            Assert.True(await _client.GetHealthCheck());
            // An unknown device throws with NotFound instead of returning false.
            var ex = await Assert.ThrowsAsync<XcsWebClientException>(() => _client.SetDeviceOperatingMode("nothing", DeviceOperatingModeEnum.On));
            Assert.Equal(HttpStatusCode.NotFound, ex.StatusCode);
        }

        [Fact]
        public async Task SequenceQueue_IsReadAndTrimmed()
        {
            // Three injection names become one queued sequence with three samples in the same
            // order.
            await Submit("one", "two", "three");
            var sequenceId = (await _client.GetSequenceQueue()).Single();
            var samples = (await _client.GetSequenceDetails(sequenceId)).AcquisitionSamples;

            Assert.Equal(new[] { "one", "two", "three" }, samples.Select(s => s.SampleName));
            Assert.Equal("two", (await _client.GetSample(sequenceId, samples[1].Id)).SampleName);
            Assert.True(await _client.RemoveSample(sequenceId, samples[0].Id));
            // The sample is already gone, so a second removal returns false.
            Assert.False(await _client.RemoveSample(sequenceId, samples[0].Id));
            // The batch holds an unknown id and returns false. The next line removes samples[1]
            // successfully, so the failed batch left it in place.
            Assert.False(await _client.RemoveSamples(sequenceId, new[] { samples[1].Id, Guid.NewGuid() }));
            Assert.True(await _client.RemoveSamples(sequenceId, new[] { samples[1].Id, samples[2].Id }));
            Assert.Empty((await _client.GetSequenceDetails(sequenceId)).AcquisitionSamples);
            // A removed sample can no longer be read: the read throws with NotFound.
            var missing = await Assert.ThrowsAsync<XcsWebClientException>(() => _client.GetSample(sequenceId, samples[1].Id));
            Assert.Equal(HttpStatusCode.NotFound, missing.StatusCode);
            Assert.True(await _client.RemoveSequence(sequenceId));
            Assert.False(await _client.RemoveSequence(sequenceId));
            Assert.Empty(await _client.GetSequenceQueue());
        }

        /// <summary>
        /// Builds a new dictionary on each call, with one entry for the left card.
        /// </summary>
        private static Dictionary<string, GhMatchedMethodTemplate> Pairs() => new Dictionary<string, GhMatchedMethodTemplate>
        {
            { GhCardConstants.LeftGhCardId, new GhMatchedMethodTemplate(new InstrumentMethodMetadata(templateMethodName: "lc"), new InstrumentMethodMetadata(templateMethodName: "ms")) },
        };

        [Fact]
        public async Task MethodDownload_RunsASessionAndUpdatesTemplates()
        {
            // The session moves Idle, then Downloading with the returned id, then Cancelling after
            // cancel, then Downloading again after retry.
            Assert.Equal(GhMethodDownloadSessionState.Idle, (await _client.GetStatus()).State);
            var sessionId = await _client.StartDownloadSession(Pairs());
            Assert.Equal(new GhMethodDownloadSessionStatus(GhMethodDownloadSessionState.Downloading, sessionId), await _client.GetStatus());
            await _client.CancelDownloadSession(sessionId);
            Assert.Equal(GhMethodDownloadSessionState.Cancelling, (await _client.GetStatus()).State);
            await _client.RetryDownloadSession(sessionId);
            Assert.Equal(GhMethodDownloadSessionState.Downloading, (await _client.GetStatus()).State);

            await _client.StartLatestTemplatesUpdate(Pairs());
            Assert.Equal(Pairs(), await _client.GetDetectedMatchedMethodTemplates());
            Assert.Equal(Pairs(), await _client.GetMatchedLatestTemplates("templates.zip"));
        }

        [Fact]
        public async Task MethodDownload_FailuresCarryTheServersErrorId()
        {
            // Awaits the expected XcsWebClientIdException and returns the ErrorId it carries.
            async Task<int> ErrorId(Func<Task> call) => (await Assert.ThrowsAsync<XcsWebClientIdException>(call)).ErrorId;

            // An empty pair set, a session id that doesn't match, an empty zip name and an empty
            // update each map to their own ErrorMessageContainer constant.
            Assert.Equal(ErrorMessageContainer.NothingToDownload, await ErrorId(() => _client.StartDownloadSession(new Dictionary<string, GhMatchedMethodTemplate>())));
            Assert.Equal(ErrorMessageContainer.CancelSessionError, await ErrorId(() => _client.CancelDownloadSession("other")));
            Assert.Equal(ErrorMessageContainer.RetrySessionError, await ErrorId(() => _client.RetryDownloadSession("other")));
            Assert.Equal(ErrorMessageContainer.MethodEmptyZipFileName, await ErrorId(() => _client.GetMatchedLatestTemplates("")));
            Assert.Equal(ErrorMessageContainer.MethodNothingToUpdate, await ErrorId(() => _client.StartLatestTemplatesUpdate(new Dictionary<string, GhMatchedMethodTemplate>())));
            var ex = await Assert.ThrowsAsync<XcsWebClientIdException>(() => _client.CancelDownloadSession("other"));
            Assert.Equal(HttpStatusCode.BadRequest, ex.StatusCode);
            // ResponseContent keeps the server's message, including the session id it rejected.
            Assert.Contains("invalid session during cancel - session id: other", ex.ResponseContent);

            using (var misplaced = new ServiceClient())
            {
                // The base address has an extra path segment, so requests reach a missing route.
                // The failure still arrives as XcsWebClientIdException, with NotFound as its
                // status.
                misplaced.Open(_standIn.Address + "/missing/", null);
                var empty = await Assert.ThrowsAsync<XcsWebClientIdException>(() => misplaced.GetStatus());
                Assert.Equal(HttpStatusCode.NotFound, empty.StatusCode);
            }

            using (var unreachable = new ServiceClient())
            {
                // Nothing listens on a free port, so the calls fail with XcalServiceAccessError
                // instead of an HTTP status.
                unreachable.Open("http://127.0.0.1:" + StandInProcess.FreePort(), null);
                Assert.Equal(ErrorMessageContainer.XcalServiceAccessError, await ErrorId(() => unreachable.GetStatus()));
                Assert.Equal(ErrorMessageContainer.XcalServiceAccessError, await ErrorId(() => unreachable.StartDownloadSession(Pairs())));
            }
        }
    }
}
