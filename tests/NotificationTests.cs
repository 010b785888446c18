/*
 * Checks that each notification the hub can push reaches the matching ServiceClient event with an
 * equivalent payload. HubFixture starts one StandInProcess and opens one ServiceClient on it, and
 * every theory row shares them. Each row gives the hub method to send, the ServiceClient event
 * that should fire and a payload with non-default values. The theory attaches a handler of the
 * right type to that event through reflection. It then has the process send the payload until the
 * handler completes a TaskCompletionSource, and compares the received arguments with the sent ones
 * by exact type and by JSON form.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Brimerel.Xcalibur.Common.Models;
using Brimerel.Xcalibur.Common.Models.Detectors.Events;
using Brimerel.Xcalibur.Common.Models.DeviceSystem.Constants;
using Brimerel.Xcalibur.Common.Models.DeviceSystem.Events;
using Brimerel.Xcalibur.Common.Models.DeviceSystem.Models;
using Brimerel.Xcalibur.Common.Models.Experiment.Constants;
using Brimerel.Xcalibur.Common.Models.Experiment.Events;
using Brimerel.Xcalibur.Common.Models.GhCard;
using Brimerel.Xcalibur.Common.Models.GhCard.Events;
using Brimerel.Xcalibur.Common.Models.GhMethodDownload.Events;
using Brimerel.Xcalibur.Common.Models.Global;
using Brimerel.Xcalibur.Common.Models.Queue;
using Brimerel.Xcalibur.Common.Models.SequenceData.Events;
using Brimerel.Xcalibur.Common.Models.SequenceData.Models;
using Brimerel.Xcalibur.Service.ClientApiCore;
using Newtonsoft.Json;
using TNGVIExtDataContracts;
using Xunit;

namespace Brimerel.Xcalibur.Tests
{
    /// <summary>One stand-in and one client, connected to the hub, for every notification.</summary>
    public sealed class HubFixture : IDisposable
    {
        /// <summary>
        /// A constructor can't await, so it blocks on StartAsync. The process must be running
        /// before Client.Open reads its Address.
        /// </summary>
        public HubFixture()
        {
            StandIn = StandInProcess.StartAsync().GetAwaiter().GetResult();
            Client.Open(StandIn.Address);
        }

        public StandInProcess StandIn { get; }

        /// <summary>
        /// The property initializer runs before the constructor body, so Client already exists when
        /// the constructor calls Open on it.
        /// </summary>
        public ServiceClient Client { get; } = new ServiceClient();

        /// <summary>
        /// Disposal runs in reverse order of creation: first the client, then the process it is
        /// connected to.
        /// </summary>
        public void Dispose()
        {
            Client.Dispose();
            StandIn.Dispose();
        }
    }

    /// <summary>
    /// xUnit never runs tests of the same collection in parallel, so this class and the other
    /// classes marked "StandIn" don't run their processes at the same time.
    /// </summary>
    [Collection("StandIn")]
    public class NotificationTests : IClassFixture<HubFixture>
    {
        /// <summary>
        /// Static, so every row carries the same Guid and the nested ids that match across payloads
        /// keep the same value in the JSON comparison.
        /// </summary>
        private static readonly Guid Id = Guid.NewGuid();
        /// <summary>
        /// A fixed value rather than the current time, so the payload's time fields are known
        /// before the test runs.
        /// </summary>
        private static readonly DateTime Time = new DateTime(2026, 12, 14, 10, 30, 0);
        private readonly HubFixture _hub;

        public NotificationTests(HubFixture hub)
        {
            _hub = hub;
        }

        /// <summary>
        /// Each call builds a new GhCardStatus, so no two rows share one instance. The set
        /// properties are non-default values, so a field dropped on the way shows up as a JSON
        /// difference.
        /// </summary>
        private static GhCardStatus CardStatus() => new GhCardStatus("1") { IsCardInserted = true, LcError = "lc", MsStateBeforeError = MsOptimizeState.Optimizing };

        /// <summary>
        /// The values are of type object, so the comparison also covers a string and a numeric
        /// entry inside a loosely typed dictionary.
        /// </summary>
        private static IDictionary<string, object> RuntimeData() => new Dictionary<string, object> { { "errorDetails", "detail" }, { "count", 2L } };

        public static IEnumerable<object[]> Notifications()
        {
            // This payload is built before the list because SetFailedDeviceNames is a method call
            // and can't appear in an object initializer.
            var notify = new ExperimentAcqRunEventNotifyEventArgs("job", default)
            {
                InstrumentMessageString = "text", IsError = true, SampleId = Id, DeviceMessage = new DeviceMessage(true, 7, "m", 1, 2, 3),
            };
            notify.SetFailedDeviceNames(new List<string> { "LC" });
            // The AcqRunStateChanged, SampleChanged and SequenceListChanged rows share this
            // sequence. Its one sample puts a nested collection, and the array inside it, into the
            // comparison.
            var sequence = new AcquisitionSequenceInfo { Id = Id, SequenceFileName = "seq" };
            sequence.AcquisitionSamples.Add(new SampleInformationModel { Id = Id, SampleName = "s", UserText = new[] { "u" } });

            // Packs the three theory arguments in the order the theory method's parameters take
            // them: hub method, event name, payload.
            object[] Row(string method, string eventName, object payload) => new[] { method, eventName, payload };
            return new List<object[]>
            {
                Row("OnJobStatusChanged", "JobStatusChanged", new JobStatusChangedEventArgs("job", JobItemStatus.Running, Time, "msg", 40)),
                Row("OnExperimentStartEvent", "ExperimentStartEventRaised", new ExperimentStartEventArgs("job")),
                Row("OnExperimentEndEvent", "ExperimentEndEventRaised", new ExperimentEndEventArgs("job")),
                Row("OnExperimentAbortedEvent", "ExperimentAbortedEventRaised", new ExperimentAbortedEventArgs("job", 3)),
                Row("OnExperimentInjectionSkippedEvent", "ExperimentInjectionSkippedEventRaised", new ExperimentInjectionSkippedEventArgs("job", 4)),
                Row("OnExperimentRunStatusEvent", "ExperimentRunStatusEventRaised", new ExperimentRunStatusEventArgs("job", WorkflowRunStatus.Paused, true, true, false)),
                Row("OnExperimentAcqRunStateChangedEvent", "ExperimentAcqRunStateChangedEventRaised",
                    new ExperimentAcqRunStateChangedEventArgs("job", default) { SampleId = Id, AcqRunStateAlias = "alias", IsPaused = true, SequenceInfo = sequence }),
                Row("OnExperimentAcqRunEventNotifyEvent", "ExperimentAcqRunEventNotifyEventRaised", notify),
                Row("OnExperimentAcqPauseResumeChangedEvent", "ExperimentAcqPauseResumeChangedEventRaised", new ExperimentAcqPauseResumeChangedEventArgs("job", AcquisitionPauseResume.Resumed)),
                Row("OnInjectionStartEvent", "InjectionStartEventRaised", new InjectionStartEventArgs("job", Id, 1)),
                Row("OnInjectionEndEvent", "InjectionEndEventRaised", new InjectionEndEventArgs("job", Id, 2, RuntimeData())),
                Row("OnInjectionAcquireStartEvent", "InjectionAcquireStartEventRaised", new InjectionAcquireStartEventArgs("job", Id, 3) { SequenceId = Id, AcqRunStateAlias = "a" }),
                Row("OnInjectionAcquireEndEvent", "InjectionAcquireEndEventRaised", new InjectionAcquireEndEventArgs("job", Id, 4)),
                Row("OnInjectionStatusChanged", "InjectionStatusChangedEventRaised", new InjectionStatusChangedEventArgs("job", Id, 5, InjectionStatus.Acquiring, RuntimeData())),
                Row("OnInjectionError", "InjectionErrorEventRaised", new InjectionErrorEventArgs("job", "Exp", "Inj", "G", Id, 6, WorkflowTiming.Acquiring, "m", "d")),
                Row("OnInjectionFileNameChanged", "InjectionFileNameChangedEventRaised", new InjectionFileNameChangedEventArgs("job", Id, 7, "file.raw")),
                Row("OnGhCardInserted", "GhCardInsertedEventRaised", new GhCardInsertedEventArgs("1", CardStatus())),
                Row("OnGhCardOptimizeCompleted", "GhCardOptimizeCompletedEventRaised", new GhCardOptimizeCompletedEventArgs("1", CardStatus())),
                Row("OnGhCardFailure", "GhCardFailureEventRaised", new GhCardFailureEventArgs("2", CardStatus())),
                Row("OnGhCardOptimizeStatusChanged", "GhCardOptimizationStatusEventRaised", new GhCardOptimizationStatusEventArgs("1", CardStatus())),
                Row("OnGhDeviceSourceChanged", "GhDeviceSourceChangedEventRaised", new GhDeviceSourceChangedEventArgs("2", CardStatus())),
                Row("OnGhDeviceSourceDetected", "GhDeviceSourceDetectedEventRaised", new GhDeviceSourceDetectedEventArgs("1", CardStatus())),
                Row("OnAcquisitionStateChanged", "AcquisitionStateChangedEventRaised", new AcquisitionStateChangedEventArgs { Status = new StatusStruct { IsBusy = true } }),
                Row("OnDeviceSystemStatusChangedEvent", "DeviceStatusChangedEventRaised",
                    new DeviceStatusChangedEventArgs { DeviceStatus = new DeviceDetailStatus { Name = "LC", DeviceStatus = DeviceStatusEnum.Running, DeviceType = DeviceTypes.LC } }),
                Row("OnAcquisitionServiceStateChangedEvent", "AcquisitionServiceStateChangedEventRaised", new AcquisitionServiceStateChangedEventArgs { State = AcquisitionServiceState.Paused }),
                Row("OnSequenceDataSampleChangedEvent", "SampleChangedEventRaised", new SampleChangedEventArgs { SequenceGuid = Id, AcqSequenceInfo = sequence }),
                Row("OnSequenceDataListChangedEvent", "SequenceListChangedEventRaised",
                    new SequenceListChangedEventArgs { InstrumentName = "MS", SequenceIds = new[] { Id }, sequenceInfoList = new List<(Guid, AcquisitionSequenceInfo)> { (Id, sequence) } }),
                Row("OnDownloadSessionProgressEvent", "GhMethodDownloadSessionProgressEventRaised", new GhMethodDownloadSessionProgressEventArgs("s1", 42.5)),
                Row("OnDownloadSessionCompletedEvent", "GhMethodDownloadSessionCompletedEventRaised", new GhMethodDownloadSessionCompletedEventArgs("s1", Time)),
                Row("OnDownloadSessionErrorEvent", "GhMethodDownloadSessionErrorEventRaised", new GhMethodDownloadSessionErrorEventArgs("s1", "failed")),
                Row("OnDownloadSessionCancelledEvent", "GhMethodDownloadSessionCancelledEventRaised", new GhMethodDownloadSessionCancelledEventArgs("s1")),
                Row("OnNominalFlowGradientEvent", "NominalFlowGradientEventRaised",
                    new NominalFlowGradientEventArgs { Points = new List<FlowGradient> { new FlowGradient { Time = 1.5, PercentB = 20, Curve = 5 } } }),
                Row("OnGhEquilibrateRequestCompleted", "GhEquilibrateRequestCompletedEventRaised",
                    new GhEquilibrateRequestCompletedEventArgs("1", true, "error", "1504", EquilibrateRequestType.Stop)),
            };
        }

        /// <summary>
        /// Builds an EventHandler&lt;T&gt; that completes the source with e. TrySetResult keeps the
        /// first result and doesn't throw if the event is raised again before the handler is
        /// removed.
        /// </summary>
        private static Delegate Handler<T>(TaskCompletionSource<object> received) =>
            new EventHandler<T>((sender, e) => received.TrySetResult(e));

        /// <summary>
        /// MemberData runs this once per row returned by Notifications.
        /// </summary>
        [Theory]
        [MemberData(nameof(Notifications))]
        public async Task EachHubMessage_RaisesItsEventWithThePayloadsValues(string method, string eventName, object payload)
        {
            // GetEvent looks up a public event by name. A misspelled eventName gives null, and the
            // row then fails at AddEventHandler.
            var evt = typeof(ServiceClient).GetEvent(eventName);
            // RunContinuationsAsynchronously keeps the code after the await from running inline on
            // the thread that raises the event.
            var received = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
            // The event's delegate type depends on the payload's runtime type, so Handler is found
            // by reflection and closed over that type. The JobStatusChanged row, for example, gets
            // an EventHandler<JobStatusChangedEventArgs>.
            var handler = (Delegate)typeof(NotificationTests).GetMethod(nameof(Handler), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)
                .MakeGenericMethod(payload.GetType()).Invoke(null, new object[] { received });
            // The client is shared by every row. Removing the handler in finally keeps handlers
            // from earlier rows off the fixture's client, even when sending fails.
            evt.AddEventHandler(_hub.Client, handler);
            try
            {
                // The predicate becomes true once the handler has completed the source, so the
                // await ends only after this row's event has fired.
                await _hub.StandIn.NotifyUntil(method, payload, () => received.Task.IsCompleted);
            }
            finally
            {
                evt.RemoveEventHandler(_hub.Client, handler);
            }

            // The task has already completed by this point, so the await just yields the event
            // arguments.
            var args = await received.Task;
            // IsType needs the exact runtime type; a derived type would fail.
            Assert.IsType(payload.GetType(), args);
            // Comparing the serialized forms covers every serialized property, nested ones
            // included, without relying on Equals overrides in the payload types.
            Assert.Equal(JsonConvert.SerializeObject(payload), JsonConvert.SerializeObject(args));
        }
    }
}
