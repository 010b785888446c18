/*
 * Wraps one REST client and one hub notification client behind a common base for service API
 * clients. Open builds the REST client and, when a hub name is given, a SimpleSignalRCoreClient.
 * It then maps each hub method name, given as a literal or as a constant from the model
 * namespaces, to a private handler that re-raises the typed payload as a public event with this
 * instance as sender. Subclasses reach the server only through the protected REST wrappers, which
 * forward to the REST client built by Open. Dispose tears down the hub client after the base
 * disposal and leaves the REST client assigned.
 */
using Microsoft.Extensions.Logging.Abstractions;
using System;
using System.Threading;
using System.Threading.Tasks;
using Brimerel.Xcalibur.Common.Models;
using Brimerel.Xcalibur.Common.Models.DeviceSystem.Constants;
using Brimerel.Xcalibur.Common.Models.DeviceSystem.Events;
using Brimerel.Xcalibur.Common.Models.Detectors.Constants;
using Brimerel.Xcalibur.Common.Models.Detectors.Events;
using Brimerel.Xcalibur.Common.Models.Experiment.Events;
using Brimerel.Xcalibur.Common.Models.GhCard.Events;
using Brimerel.Xcalibur.Common.Models.GhMethodDownload.Constants;
using Brimerel.Xcalibur.Common.Models.GhMethodDownload.Events;
using Brimerel.Xcalibur.Common.Models.Queue;
using Brimerel.Xcalibur.Common.Models.SequenceData.Constants;
using Brimerel.Xcalibur.Common.Models.SequenceData.Events;
using Brimerel.Xcalibur.Service.Contracts.Common.Client;
using Brimerel.Xcalibur.Service.Utilities.Net;

namespace Brimerel.Xcalibur.Service.ClientApiCore
{
    /// <summary>
    /// Base for API clients: REST calls go through the rest client, and hub notifications are
    /// re-raised as the events below. Call Open before any protected REST helper, since those
    /// dereference the rest client without a check.
    /// </summary>
    public abstract class SimpleApiClientBase : DisposableObject
    {
        /// <summary>
        /// Replaced on every Open and null before the first one; every protected REST wrapper reads
        /// it directly.
        /// </summary>
        private SimpleApiRestClient _restClient;
        /// <summary>
        /// Null until Open runs with a non-null name; it is held through the interface, so Open and
        /// Dispose reach its disposal only through the IDisposable cast.
        /// </summary>
        private IOnEventClient _signalRClient;

        #region Events

        /// <summary>
        /// Each event is raised on whatever thread the hub client delivers the message on, so
        /// handlers that touch UI state must marshal back themselves.
        /// </summary>
        public event EventHandler<JobStatusChangedEventArgs> JobStatusChanged;

        /// <summary>
        /// The eight experiment events come from hub method literals that all end in "Event"; each
        /// is wired in Open and forwarded by a matching private handler.
        /// </summary>
        public event EventHandler<ExperimentStartEventArgs> ExperimentStartEventRaised;
        public event EventHandler<ExperimentEndEventArgs> ExperimentEndEventRaised;
        public event EventHandler<ExperimentAbortedEventArgs> ExperimentAbortedEventRaised;
        public event EventHandler<ExperimentInjectionSkippedEventArgs> ExperimentInjectionSkippedEventRaised;
        public event EventHandler<ExperimentRunStatusEventArgs> ExperimentRunStatusEventRaised;
        public event EventHandler<ExperimentAcqRunStateChangedEventArgs> ExperimentAcqRunStateChangedEventRaised;
        public event EventHandler<ExperimentAcqRunEventNotifyEventArgs> ExperimentAcqRunEventNotifyEventRaised;
        public event EventHandler<ExperimentAcqPauseResumeChangedEventArgs> ExperimentAcqPauseResumeChangedEventRaised;

        /// <summary>
        /// Injection events use two naming styles: start, end and acquire start and end come from
        /// hub names ending in "Event", while status, error and file name changes come from names
        /// without it.
        /// </summary>
        public event EventHandler<InjectionStartEventArgs> InjectionStartEventRaised;
        public event EventHandler<InjectionEndEventArgs> InjectionEndEventRaised;
        public event EventHandler<InjectionAcquireStartEventArgs> InjectionAcquireStartEventRaised;
        public event EventHandler<InjectionAcquireEndEventArgs> InjectionAcquireEndEventRaised;
        public event EventHandler<InjectionStatusChangedEventArgs> InjectionStatusChangedEventRaised;
        public event EventHandler<InjectionErrorEventArgs> InjectionErrorEventRaised;
        public event EventHandler<InjectionFileNameChangedEventArgs> InjectionFileNameChangedEventRaised;

        /// <summary>
        /// Sample and sequence list events take their hub names from SequenceDataConstants rather
        /// than literals, so their names are changed in that constants class.
        /// </summary>
        public event EventHandler<SampleChangedEventArgs> SampleChangedEventRaised;
        public event EventHandler<SequenceListChangedEventArgs> SequenceListChangedEventRaised;

        /// <summary>
        /// These three events take their hub names from DeviceSystemConstants; the DeviceStatus
        /// event is fed by the device status stream constant registered in Open.
        /// </summary>
        public event EventHandler<AcquisitionStateChangedEventArgs> AcquisitionStateChangedEventRaised;
        public event EventHandler<DeviceStatusChangedEventArgs> DeviceStatusChangedEventRaised;
        public event EventHandler<AcquisitionServiceStateChangedEventArgs> AcquisitionServiceStateChangedEventRaised;

        /// <summary>
        /// GhCard and GH device source events are registered from literals; the optimization status
        /// event is fed by a hub name that differs from its own name.
        /// </summary>
        public event EventHandler<GhCardInsertedEventArgs> GhCardInsertedEventRaised;
        public event EventHandler<GhCardOptimizeCompletedEventArgs> GhCardOptimizeCompletedEventRaised;
        public event EventHandler<GhCardFailureEventArgs> GhCardFailureEventRaised;
        public event EventHandler<GhCardOptimizationStatusEventArgs> GhCardOptimizationStatusEventRaised;
        public event EventHandler<GhDeviceSourceChangedEventArgs> GhDeviceSourceChangedEventRaised;
        public event EventHandler<GhDeviceSourceDetectedEventArgs> GhDeviceSourceDetectedEventRaised;

        /// <summary>
        /// One event for progress plus one for each session outcome; all four hub names come from
        /// GhMethodDownloadConstants.
        /// </summary>
        public event EventHandler<GhMethodDownloadSessionProgressEventArgs> GhMethodDownloadSessionProgressEventRaised;
        public event EventHandler<GhMethodDownloadSessionCompletedEventArgs> GhMethodDownloadSessionCompletedEventRaised;
        public event EventHandler<GhMethodDownloadSessionErrorEventArgs> GhMethodDownloadSessionErrorEventRaised;
        public event EventHandler<GhMethodDownloadSessionCancelledEventArgs> GhMethodDownloadSessionCancelledEventRaised;

        /// <summary>
        /// The flow gradient hub name comes from DetectorConstants, while the equilibrate
        /// completion uses a literal.
        /// </summary>
        public event EventHandler<NominalFlowGradientEventArgs> NominalFlowGradientEventRaised;
        public event EventHandler<GhEquilibrateRequestCompletedEventArgs> GhEquilibrateRequestCompletedEventRaised;

        #endregion Events

        #region Open

        /// <summary>
        /// Calling Open again replaces both clients; a new hub client disposes the previous one
        /// first. The core flag is not read here.
        /// </summary>
        public void Open(string address, string name, bool core = false)
        {
            // The rest client is created before the name check, so REST helpers work even when no
            // notifications are wanted.
            _restClient = new SimpleApiRestClient(address);

            // A null name means REST only: no hub client is built, the events are never raised,
            // and Dispose has nothing to close.
            if (name == null)
            {
                // Returning here skips the disposal below, so a hub client from an earlier Open
                // with a name stays connected and keeps raising these events; only the REST client
                // is replaced.
                return;
            }

            (_signalRClient as IDisposable)?.Dispose();
            // The constructor starts connecting without waiting, so the handlers below are
            // registered while the connection may still be starting.
            _signalRClient = new SimpleSignalRCoreClient(address, name);

            // Job
            _signalRClient.On<JobStatusChangedEventArgs>("OnJobStatusChanged", OnJobStatusChanged);

            // Experiment
            _signalRClient.On<ExperimentStartEventArgs>("OnExperimentStartEvent", OnExperimentStartEvent);
            // Method names must match the strings the server sends exactly; a mismatch gives no
            // error, the event just never fires.
            _signalRClient.On<ExperimentEndEventArgs>("OnExperimentEndEvent", OnExperimentEndEvent);
            // SimpleSignalRCoreClient builds its hub connection before its first await, so these
            // registrations attach to a real connection object even though starting it is still
            // pending.
            _signalRClient.On<ExperimentAbortedEventArgs>("OnExperimentAbortedEvent", OnExperimentAbortedEvent);
            _signalRClient.On<ExperimentInjectionSkippedEventArgs>("OnExperimentInjectionSkippedEvent", OnExperimentInjectionSkippedEvent);
            _signalRClient.On<ExperimentRunStatusEventArgs>("OnExperimentRunStatusEvent", OnExperimentRunStatusEvent);
            _signalRClient.On<ExperimentAcqRunStateChangedEventArgs>("OnExperimentAcqRunStateChangedEvent", OnExperimentAcqRunStateChangedEvent);
            _signalRClient.On<ExperimentAcqRunEventNotifyEventArgs>("OnExperimentAcqRunEventNotifyEvent", OnExperimentAcqRunEventNotifyEvent);
            _signalRClient.On<ExperimentAcqPauseResumeChangedEventArgs>("OnExperimentAcqPauseResumeChangedEvent", OnExperimentAcqPauseResumeChangedEvent);

            // Injection
            _signalRClient.On<InjectionStartEventArgs>("OnInjectionStartEvent", OnInjectionStartEvent);
            // Connection failures are retried inside the hub client and reported through its Error
            // event, not through Open, so Open returns normally while the hub is unreachable.
            _signalRClient.On<InjectionEndEventArgs>("OnInjectionEndEvent", OnInjectionEndEvent);
            _signalRClient.On<InjectionAcquireStartEventArgs>("OnInjectionAcquireStartEvent", OnInjectionAcquireStartEvent);
            _signalRClient.On<InjectionAcquireEndEventArgs>("OnInjectionAcquireEndEvent", OnInjectionAcquireEndEvent);
            // Unlike the Experiment group, these injection names carry no "Event" suffix, so don't
            // normalise them.
            _signalRClient.On<InjectionStatusChangedEventArgs>("OnInjectionStatusChanged", OnInjectionStatusChanged);
            _signalRClient.On<InjectionErrorEventArgs>("OnInjectionError", OnInjectionError);
            _signalRClient.On<InjectionFileNameChangedEventArgs>("OnInjectionFileNameChanged", OnInjectionFileNameChanged);

            // GhCard
            _signalRClient.On<GhCardInsertedEventArgs>("OnGhCardInserted", OnGhCardInserted);
            _signalRClient.On<GhCardOptimizeCompletedEventArgs>("OnGhCardOptimizeCompleted", OnGhCardOptimizeCompleted);
            _signalRClient.On<GhCardFailureEventArgs>("OnGhCardFailure", OnGhCardFailure);
            // Hub name and local handler name differ here ("OptimizeStatusChanged" versus
            // "OptimizationStatus"); the hub string is what must match the server.
            _signalRClient.On<GhCardOptimizationStatusEventArgs>("OnGhCardOptimizeStatusChanged", OnOptimizeStatusChanged);
            _signalRClient.On<GhDeviceSourceChangedEventArgs>("OnGhDeviceSourceChanged", OnGhDeviceSourceChanged);
            _signalRClient.On<GhDeviceSourceDetectedEventArgs>("OnGhDeviceSourceDetected", OnGhDeviceSourceDetected);


            // Acquisition
            _signalRClient.On<AcquisitionStateChangedEventArgs>(DeviceSystemConstants.AcquisitionStateChangedStreamName, OnAcquisitionStateChanged);

            // The hub method is named for the device system while the handler and event use
            // DeviceStatus; keep the name as the server sends it.
            _signalRClient.On<DeviceStatusChangedEventArgs>(DeviceSystemConstants.DeviceStatusChangedStreamName, OnDeviceStatusChanged);
            // Service state shares DeviceSystemConstants with the two lines above; if a constant's
            // value differs from the server's method name, this registration fails as silently as
            // a wrong literal.
            _signalRClient.On<AcquisitionServiceStateChangedEventArgs>(DeviceSystemConstants.AcquisitionServiceStateChangedStreamName, OnAcquisitionServiceStateChanged);

            // Sequence
            _signalRClient.On<SampleChangedEventArgs>(SequenceDataConstants.SampleChangedStreamName, OnSampleChanged);
            _signalRClient.On<SequenceListChangedEventArgs>(SequenceDataConstants.SequenceListChangedStreamName, OnSequenceListChanged);

            // GH Method Download
            _signalRClient.On<GhMethodDownloadSessionProgressEventArgs>(GhMethodDownloadConstants.DownloadSessionProgressStreamName, OnGhMethodDownloadSessionProgressEvent);
            // The type argument of On decides how each payload is read, so it must match what the
            // server sends under that constant; a different shape shows up when a message is
            // delivered, not at registration.
            _signalRClient.On<GhMethodDownloadSessionCompletedEventArgs>(GhMethodDownloadConstants.DownloadSessionCompletedStreamName, OnGhMethodDownloadSessionCompletedEvent);
            _signalRClient.On<GhMethodDownloadSessionErrorEventArgs>(GhMethodDownloadConstants.DownloadSessionErrorStreamName, OnGhMethodDownloadSessionErrorEvent);
            _signalRClient.On<GhMethodDownloadSessionCancelledEventArgs>(GhMethodDownloadConstants.DownloadSessionCancelledStreamName, OnGhMethodDownloadSessionCancelledEvent);

            // Inline Flow and Composition
            _signalRClient.On<NominalFlowGradientEventArgs>(DetectorConstants.NominalFlowGradientEventStreamName, OnNominalFlowGradientEvent);
            // The equilibrate completion is registered by literal, even though its neighbour uses
            // a DetectorConstants stream name.
            _signalRClient.On<GhEquilibrateRequestCompletedEventArgs>("OnGhEquilibrateRequestCompleted", OnGhEquilibrateRequestCompleted);

        }

        #endregion Open

        #region OnEvent

        /// <summary>
        /// Each handler forwards the payload unchanged with this instance as sender. The
        /// null-conditional Invoke reads the delegate once, so an unsubscribe on another thread
        /// between check and call cannot throw.
        /// </summary>
        private void OnJobStatusChanged(JobStatusChangedEventArgs e)
        {
            JobStatusChanged?.Invoke(this, e);
        }

        private void OnGhCardInserted(GhCardInsertedEventArgs e)
        {
            // Subscribers run in order on the delivering thread; if one throws, later subscribers
            // to this event are not called and the exception leaves this handler.
            GhCardInsertedEventRaised?.Invoke(this, e);
        }

        private void OnGhCardOptimizeCompleted(GhCardOptimizeCompletedEventArgs e)
        {
            GhCardOptimizeCompletedEventRaised?.Invoke(this, e);
        }

        private void OnGhCardFailure(GhCardFailureEventArgs e)
        {
            GhCardFailureEventRaised?.Invoke(this, e);
        }

        /// <summary>
        /// Hub method OnGhCardOptimizeStatusChanged arrives here; this handler's name drops the
        /// GhCard prefix that the other card handlers keep.
        /// </summary>
        private void OnOptimizeStatusChanged(GhCardOptimizationStatusEventArgs e)
        {
            GhCardOptimizationStatusEventRaised?.Invoke(this, e);
        }

        private void OnGhDeviceSourceChanged(GhDeviceSourceChangedEventArgs e)
        {
            GhDeviceSourceChangedEventRaised?.Invoke(this, e);
        }

        private void OnGhDeviceSourceDetected(GhDeviceSourceDetectedEventArgs e)
        {
            GhDeviceSourceDetectedEventRaised?.Invoke(this, e);
        }


        /// <summary>
        /// These three handlers, without an Event suffix, pair with the injection hub names that
        /// also lack it.
        /// </summary>
        private void OnInjectionStatusChanged(InjectionStatusChangedEventArgs e)
        {
            InjectionStatusChangedEventRaised?.Invoke(this, e);
        }

        private void OnInjectionError(InjectionErrorEventArgs e)
        {
            InjectionErrorEventRaised?.Invoke(this, e);
        }

        private void OnInjectionFileNameChanged(InjectionFileNameChangedEventArgs e)
        {
            InjectionFileNameChangedEventRaised?.Invoke(this, e);
        }

        /// <summary>
        /// Injection handlers with the Event suffix; their names follow the hub strings rather than
        /// the public event names.
        /// </summary>
        private void OnInjectionStartEvent(InjectionStartEventArgs e)
        {
            InjectionStartEventRaised?.Invoke(this, e);
        }

        private void OnInjectionEndEvent(InjectionEndEventArgs e)
        {
            InjectionEndEventRaised?.Invoke(this, e);
        }

        private void OnInjectionAcquireStartEvent(InjectionAcquireStartEventArgs e)
        {
            InjectionAcquireStartEventRaised?.Invoke(this, e);
        }

        private void OnInjectionAcquireEndEvent(InjectionAcquireEndEventArgs e)
        {
            InjectionAcquireEndEventRaised?.Invoke(this, e);
        }

        private void OnExperimentStartEvent(ExperimentStartEventArgs e)
        {
            ExperimentStartEventRaised?.Invoke(this, e);
        }

        private void OnExperimentEndEvent(ExperimentEndEventArgs e)
        {
            ExperimentEndEventRaised?.Invoke(this, e);
        }

        private void OnExperimentAbortedEvent(ExperimentAbortedEventArgs e)
        {
            ExperimentAbortedEventRaised?.Invoke(this, e);
        }

        private void OnExperimentInjectionSkippedEvent(ExperimentInjectionSkippedEventArgs e)
        {
            ExperimentInjectionSkippedEventRaised?.Invoke(this, e);
        }

        private void OnExperimentRunStatusEvent(ExperimentRunStatusEventArgs e)
        {
            ExperimentRunStatusEventRaised?.Invoke(this, e);
        }

        private void OnExperimentAcqRunStateChangedEvent(ExperimentAcqRunStateChangedEventArgs e)
        {
            ExperimentAcqRunStateChangedEventRaised?.Invoke(this, e);
        }

        private void OnExperimentAcqRunEventNotifyEvent(ExperimentAcqRunEventNotifyEventArgs e)
        {
            ExperimentAcqRunEventNotifyEventRaised?.Invoke(this, e);
        }

        private void OnExperimentAcqPauseResumeChangedEvent(ExperimentAcqPauseResumeChangedEventArgs e)
        {
            ExperimentAcqPauseResumeChangedEventRaised?.Invoke(this, e);
        }

        private void OnSampleChanged(SampleChangedEventArgs e)
        {
            SampleChangedEventRaised?.Invoke(this, e);
        }

        private void OnSequenceListChanged(SequenceListChangedEventArgs e)
        {
            SequenceListChangedEventRaised?.Invoke(this, e);
        }

        private void OnAcquisitionStateChanged(AcquisitionStateChangedEventArgs e)
        {
            AcquisitionStateChangedEventRaised?.Invoke(this, e);
        }

        /// <summary>
        /// Fed by DeviceSystemConstants.DeviceStatusChangedStreamName; the payload passes through
        /// unchanged.
        /// </summary>
        private void OnDeviceStatusChanged(DeviceStatusChangedEventArgs e)
        {
            DeviceStatusChangedEventRaised?.Invoke(this, e);
        }

        private void OnAcquisitionServiceStateChanged(AcquisitionServiceStateChangedEventArgs e)
        {
            AcquisitionServiceStateChangedEventRaised?.Invoke(this, e);
        }

        /// <summary>
        /// Progress and the three session outcomes below use separate handlers, so a subscriber
        /// waiting for a session to end must listen to completed, error and cancelled.
        /// </summary>
        private void OnGhMethodDownloadSessionProgressEvent(GhMethodDownloadSessionProgressEventArgs e)
        {
            GhMethodDownloadSessionProgressEventRaised?.Invoke(this, e);
        }

        private void OnGhMethodDownloadSessionCompletedEvent(GhMethodDownloadSessionCompletedEventArgs e)
        {
            GhMethodDownloadSessionCompletedEventRaised?.Invoke(this, e);
        }

        private void OnGhMethodDownloadSessionErrorEvent(GhMethodDownloadSessionErrorEventArgs e)
        {
            GhMethodDownloadSessionErrorEventRaised?.Invoke(this, e);
        }

        private void OnGhMethodDownloadSessionCancelledEvent(GhMethodDownloadSessionCancelledEventArgs e)
        {
            GhMethodDownloadSessionCancelledEventRaised?.Invoke(this, e);
        }

        private void OnNominalFlowGradientEvent(NominalFlowGradientEventArgs e)
        {
            NominalFlowGradientEventRaised?.Invoke(this, e);
        }

        /// <summary>
        /// Every handler here is bound in Open; a handler added without a matching On call there is
        /// never reached.
        /// </summary>
        private void OnGhEquilibrateRequestCompleted(GhEquilibrateRequestCompletedEventArgs e)
        {
            GhEquilibrateRequestCompletedEventRaised?.Invoke(this, e);
        }
        #endregion OnEvent

        #region RestClients

        /// <summary>
        /// The REST wrappers add nothing but hide the rest client from subclasses; each throws a
        /// NullReferenceException if Open has not run yet.
        /// </summary>
        protected async Task<T> GetAsyncMethod<T>(string url, string errorMessage, params object[] parameters)
        {
            // Without a token the call goes to the rest client's overload that takes none; the
            // parameters array is handed on as it arrived.
            return await _restClient.GetAsyncMethod<T>(url, errorMessage, parameters);
        }

        /// <summary>
        /// A CancellationToken given as the third argument binds to this overload, since its
        /// identity conversion beats boxing it into the params array of the overload above.
        /// </summary>
        protected async Task<T> GetAsyncMethod<T>(string url, string errorMessage, CancellationToken token, params object[] parameters)
        {
            return await _restClient.GetAsyncMethod<T>(url, errorMessage, token, parameters);
        }

        /// <summary>
        /// Giving a type argument picks this overload and returns the rest client's typed result;
        /// parameter is a single body object, not a params list.
        /// </summary>
        protected async Task<T> PostAsyncMethod<T>(string url, string errorMessage, object parameter)
        {
            return await _restClient.PostAsyncMethod<T>(url, errorMessage, parameter);
        }

        /// <summary>
        /// The non-generic overload returns no value; callers that need the response use the
        /// generic one.
        /// </summary>
        protected async Task PostAsyncMethod(string url, string errorMessage, object parameter)
        {
            await _restClient.PostAsyncMethod(url, errorMessage, parameter);
        }

        /// <summary>
        /// The result of PostAsyncReturnDynamic is cast to Task&lt;object&gt;, so an
        /// InvalidCastException follows if it returns any other task type.
        /// </summary>
        protected async Task<object> PostAsyncReturnDynamic(string url, string errorMessage, object parameter)
        {
            // The cast runs inside the async method, so an InvalidCastException is stored in the
            // returned task and surfaces when the caller awaits it.
            return await (Task<object>)_restClient.PostAsyncReturnDynamic(url, errorMessage, parameter);
        }

        /// <summary>
        /// Delete takes no body or parameters argument, so anything identifying the target must
        /// already be in url.
        /// </summary>
        protected async Task<T> DeleteAsyncMethod<T>(string url, string errorMessage)
        {
            return await _restClient.DeleteAsyncMethod<T>(url, errorMessage);
        }
        #endregion RestClients

        #region Dispose
        /// <summary>
        /// The base is disposed first, then the hub client; it is disposed only when it implements
        /// IDisposable, and the rest client is never disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The hub client is disposed whatever the value of disposing, and only after base
            // disposal has run; the REST field is left assigned.
            base.Dispose(disposing);

            (_signalRClient as IDisposable)?.Dispose();
        }
        #endregion Dispose
    }
}
