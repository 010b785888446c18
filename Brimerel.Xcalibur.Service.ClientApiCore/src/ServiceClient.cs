/*
 * Implements a set of client interfaces as one HTTP client of the service, and each method maps to
 * one route. Each call passes its route, a short description text and an optional body or argument
 * to the request helpers of SimpleApiClientBase, then returns the decoded answer. Some results are
 * reshaped first: job headers are reduced to their ids, and only the first current experiment is
 * kept. The method download calls turn both web and transport failures into
 * XcsWebClientIdException through the two ToIdException overloads, so their callers deal with one
 * exception type carrying a numeric id.
 */
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Brimerel.Xcalibur.Common.Models;
using Brimerel.Xcalibur.Common.Models.DeviceSystem.Constants;
using Brimerel.Xcalibur.Common.Models.DeviceSystem.Models;
using Brimerel.Xcalibur.Common.Models.Exceptions;
using Brimerel.Xcalibur.Common.Models.Experiment;
using Brimerel.Xcalibur.Common.Models.Experiment.Events;
using Brimerel.Xcalibur.Common.Models.GatesheadConfiguration;
using Brimerel.Xcalibur.Common.Models.GhCard;
using Brimerel.Xcalibur.Common.Models.GhMethodDownload.Model;
using Brimerel.Xcalibur.Common.Models.Queue;
using Brimerel.Xcalibur.Common.Models.SequenceData.Models;
using Brimerel.Xcalibur.Service.Contracts.Common.Client;

namespace Brimerel.Xcalibur.Service.ClientApiCore
{

    public class ServiceClient : SimpleApiClientBase, IExperimentClient, IGhCardClient, IJobManagementClient,
        ISequenceDataClient, ISystemMonitorClient, IGhMethodDownloadClient, IDetectorDataClient
    {
        /// <summary>
        /// Connects through the base overload with the fixed hub name "notificationHub" and true as
        /// the third argument, so callers only supply the address.
        /// </summary>
        public void Open(string address)
        {
            Open(address, "notificationHub", true);
        }

        /// <inheritdoc />
        public async Task<string> RunWorkflow(string workflow, IExperiment experiment)
        {
            // ExpandoObject builds the request body on the spot, without a dedicated type, with
            // exactly two members: Workflow and AcqXExperiment.
            dynamic jsonObj = new System.Dynamic.ExpandoObject();
            jsonObj.Workflow = workflow;
            jsonObj.AcqXExperiment = experiment;

            // The description text depends on the workflow. Workflows.StandardWorkflow gets
            // "Sequence submission failed.", and any other value, including null, gets "AcquireX
            // workflow".
            string kind = workflow == Workflows.StandardWorkflow ? "Sequence submission failed." : "AcquireX workflow";

            return await PostAsyncMethod<string>("api/workflow/acquireX", kind, jsonObj);
        }

        /// <inheritdoc />
        public async Task<bool> Stop(string jobId)
        {
            // The route holds a {0} placeholder, and the job id is passed after the description.
            // Pause, Resume, Delete and GetJobItem below use the same pattern.
            return await GetAsyncMethod<bool>("api/workflow/stop?jobId={0}", "stop job item", jobId);
        }

        /// <inheritdoc />
        public async Task<bool> Pause(string jobId)
        {
            return await GetAsyncMethod<bool>("api/workflow/pause?jobId={0}", "pause job item", jobId);
        }

        /// <inheritdoc />
        public async Task<bool> Resume(string jobId)
        {
            return await GetAsyncMethod<bool>("api/workflow/resume?jobId={0}", "resume job item", jobId);
        }

        /// <inheritdoc />
        public async Task<bool> Delete(string jobId)
        {
            return await GetAsyncMethod<bool>("api/workflow/delete?jobId={0}", "delete job item", jobId);
        }

        /// <inheritdoc />
        public async Task<JobItemHeader> GetJobItem(string jobId)
        {
            return await GetAsyncMethod<JobItemHeader>("api/workflow/getJobItem/{0}", "get job item", jobId);
        }

        /// <inheritdoc />
        public async Task<string[]> GetCurrentJobs()
        {
            // This is a POST with a null body rather than a GET, although it only reads data.
            var current = await PostAsyncMethod<JobItemHeader[]>("api/workflow/getCurrentJobs", "get job item", null);
            // Only the ids of the returned headers are kept. A null answer gives null rather than
            // an empty array, and an empty answer gives an empty array.
            return current?.Select(j => j.Id).ToArray();
        }

        /// <inheritdoc />
        public async Task<AcqXExperiment> GetCurrentExperiment()
        {
            // Only the first experiment is returned. An empty array or a null answer gives null.
            return (await PostAsyncMethod<AcqXExperiment[]>("api/workflow/getCurrentExperiments", "AcquireX workflow", null))?.FirstOrDefault();
        }

        /// <inheritdoc />
        public async Task<ExperimentRunStatusEventArgs> GetCurrentRunStatus()
        {
            return await GetAsyncMethod<ExperimentRunStatusEventArgs>("api/workflow/GetCurrentRunStatus", "get current run status");
        }

        /// <inheritdoc />
        public async Task<AcqXExperiment> GetExperimentByJobId(string jobId)
        {
            // As in RunWorkflow, the body is an ad hoc object, here with the single member JobId.
            dynamic jsonObj = new System.Dynamic.ExpandoObject();
            jsonObj.JobId = jobId;

            return await PostAsyncMethod<AcqXExperiment>("api/workflow/getExperimentByJobId", "AcquireX workflow", jsonObj);
        }

        /// <inheritdoc />
        public async Task<RunStateModelInfo> GetExperimentAcqRunStateInfo()
        {
            return await GetAsyncMethod<RunStateModelInfo>("api/workflow/getExperimentAcqRunStateInfo", "get experiment acquisition run state information");
        }

        /// <inheritdoc />
        public async Task<Dictionary<string, GhCardStatus>> GetGhCardStatusAll()
        {
            return await GetAsyncMethod<Dictionary<string, GhCardStatus>>("api/ghcard/status", "get all card status");
        }

        /// <inheritdoc />
        public async Task<bool> IsAnyGhCardInserted()
        {
            return await GetAsyncMethod<bool>("api/ghcard/anyInserted", "any card inserted");
        }

        /// <inheritdoc />
        public async Task<GatesheadConfigurationResponse> GatesheadConfigurationResponse(int millisecondsTimeout = 0)
        {
            // The token source lives in a using block around the await, so it is disposed only
            // after the request has finished or been cancelled.
            using (var token = new CancellationTokenSource())
            {
                // A timeout of zero or less leaves the token uncancelled, so the call has no
                // client-side limit. For example, 5000 cancels the token after five seconds.
                if (millisecondsTimeout > 0)
                {
                    token.CancelAfter(millisecondsTimeout);
                }

                return await GetAsyncMethod<GatesheadConfigurationResponse>("api/ghcard/configuration", "Get the gateshead configuration", token.Token);
            }
        }

        /// <inheritdoc />
        public async Task<DeviceDetailStatus[]> GetAllDevicesStatus()
        {
            return await GetAsyncMethod<DeviceDetailStatus[]>("api/system/devices/status", "Get all devices status");
        }

        /// <inheritdoc />
        public async Task SetAllDevicesOperatingMode(DeviceOperatingModeEnum mode)
        {
            // The enum is interpolated into the query by its ToString, so the member name is sent.
            // A value with no defined member would be sent as its number. No body is posted.
            await PostAsyncMethod($"api/system/devices/operatingMode?mode={mode}", "Set all devices operating mode", null);
        }

        /// <inheritdoc />
        public async Task SetDeviceOperatingMode(string deviceName, DeviceOperatingModeEnum mode)
        {
            // The device name is placed in the path as it is, without URL encoding, so a name
            // containing '/' or '?' changes the route.
            await PostAsyncMethod($"api/system/devices/{deviceName}/operatingMode?mode={mode}", "Set all devices operating mode", null);
        }

        /// <inheritdoc />
        public async Task<SystemInfo> GetSystemInformation()
        {
            return await GetAsyncMethod<SystemInfo>($"api/system", "Get the system information");
        }

        /// <inheritdoc />
        public async Task<Guid[]> GetSequenceQueue()
        {
            return await GetAsyncMethod<Guid[]>("api/queue/sequences", "Get the sequence queue");
        }

        /// <inheritdoc />
        public async Task<bool> RemoveSample(Guid sequenceId, Guid sampleId)
        {
            // A single sample is removed with DELETE, while RemoveSamples below uses POST with the
            // id array as its body.
            return await DeleteAsyncMethod<bool>($"api/queue/sequences/{sequenceId}/samples/{sampleId}/remove", "Remove a sample");
        }

        /// <inheritdoc />
        public async Task<bool> RemoveSamples(Guid sequenceId, Guid[] sampleIds)
        {
            // The array of sample ids is passed as the body itself, not wrapped in another object.
            return await PostAsyncMethod<bool>($"api/queue/sequences/{sequenceId}/samples/remove", "Remove a list of samples", sampleIds);
        }

        /// <inheritdoc />
        public async Task<bool> RemoveSequence(Guid sequenceId)
        {
            return await DeleteAsyncMethod<bool>($"api/queue/sequences/{sequenceId}/remove", "Remove a sequence");
        }

        /// <inheritdoc />
        public async Task<bool> ResumeExperimentAcqService()
        {
            return await GetAsyncMethod<bool>("api/workflow/resumeExperimentAcqService", "Not able to resume Experiment Acquisition Service");
        }

        /// <inheritdoc />
        public async Task<bool> IsPausedExperimentAcqService()
        {
            return await GetAsyncMethod<bool>("api/workflow/isPausedExperimentAcqService", "Is acquisition service currently paused");
        }

        /// <inheritdoc />
        public async Task<bool> PauseExperimentAcqService()
        {
            return await GetAsyncMethod<bool>("api/workflow/pauseExperimentAcqService", "Unable to pause the acquisition service");
        }

        /// <inheritdoc />
        public async Task<bool> StartRunExperimentAcqService()
        {
            return await GetAsyncMethod<bool>("api/workflow/startRunExperimentAcqService", "Unable to start run the acquisition service");
        }

        /// <inheritdoc />
        public async Task<bool> StopRunExperimentAcqService()
        {
            return await GetAsyncMethod<bool>("api/workflow/stopRunExperimentAcqService", "Unable to stop run the acquisition service");
        }

        /// <inheritdoc />
        public async Task<AcquisitionSequenceInfo> GetSequenceDetails(Guid sequenceId)
        {
            return await GetAsyncMethod<AcquisitionSequenceInfo>($"api/queue/sequences/{sequenceId}/details", "Unable to get sequence details");
        }

        /// <inheritdoc />
        public async Task<SampleInformationModel> GetSample(Guid sequenceId, Guid sampleId)
        {
            return await GetAsyncMethod<SampleInformationModel>($"api/queue/sequences/{sequenceId}/samples/{sampleId}", "Unable to get sample information");
        }

        /// <inheritdoc />
        public async Task<bool> GetHealthCheck()
        {
            return await GetAsyncMethod<bool>("api/system/healthCheck", "Unable to connect to Xcal Service");
        }

        /// <inheritdoc />
        public async Task<GhMethodDownloadSessionStatus> GetStatus()
        {
            // Only these two exception types are converted, and anything else passes through
            // unchanged. The same wrapping repeats in every download method down to
            // StartLatestTemplatesUpdate.
            try
            {
                return await GetAsyncMethod<GhMethodDownloadSessionStatus>("api/ghcard/method/download/status", "Unable to get download status information");
            }
            catch (XcsWebClientException ex) { throw ToIdException(ex); }
            catch (HttpRequestException ex) { throw ToIdException(ex); }
        }

        /// <inheritdoc />
        public async Task<string> StartDownloadSession(Dictionary<string, GhMatchedMethodTemplate> selectedPairs)
        {
            // The selected pairs go into the body under the member name SelectedPairs, and the
            // service answers with a string.
            dynamic jsonObj = new System.Dynamic.ExpandoObject();
            jsonObj.SelectedPairs = selectedPairs;

            try
            {
                return await PostAsyncMethod<string>("api/ghcard/method/download/start", "Unable to  download", jsonObj);
            }
            catch (XcsWebClientException ex) { throw ToIdException(ex); }
            catch (HttpRequestException ex) { throw ToIdException(ex); }
        }

        /// <inheritdoc />
        public async Task CancelDownloadSession(string sessionId)
        {
            try
            {
                // The string answer is discarded. The session id is appended to the query without
                // encoding, unlike the zip file name in GetMatchedLatestTemplates.
                await GetAsyncMethod<string>("api/ghcard/method/download/cancel?sessionId=" + sessionId, "Unable to retry download session");
            }
            catch (XcsWebClientException ex) { throw ToIdException(ex); }
            catch (HttpRequestException ex) { throw ToIdException(ex); }
        }

        /// <inheritdoc />
        public async Task RetryDownloadSession(string sessionId)
        {
            try
            {
                // This follows the same route shape as CancelDownloadSession, with retry in place
                // of cancel. The answer is ignored, so only an exception signals failure.
                await GetAsyncMethod<string>("api/ghcard/method/download/retry?sessionId=" + sessionId, "Unable to retry download session");
            }
            catch (XcsWebClientException ex) { throw ToIdException(ex); }
            catch (HttpRequestException ex) { throw ToIdException(ex); }
        }

        /// <inheritdoc />
        public async Task<Dictionary<string, GhMatchedMethodTemplate>> GetDetectedMatchedMethodTemplates()
        {
            try
            {
                // The answer maps string keys to matched templates. The shape of the keys is set
                // by the service.
                return await GetAsyncMethod<Dictionary<string, GhMatchedMethodTemplate>>("api/ghcard/method/download/templates/latest/detected", "Unable to get detected matched method templates");
            }
            catch (XcsWebClientException ex) { throw ToIdException(ex); }
            catch (HttpRequestException ex) { throw ToIdException(ex); }
        }

        /// <inheritdoc />
        public async Task<Dictionary<string, GhMatchedMethodTemplate>> GetMatchedLatestTemplates(string zipFileName)
        {
            try
            {
                // The zip file name is encoded into the query string.
                var url = "api/ghcard/method/download/manual/templates/latest/detected/?zipfilename=" + WebUtility.UrlEncode(zipFileName);
                // WebUtility.UrlEncode turns spaces into '+' and reserved characters into percent
                // escapes. For example, "my file&v2.zip" becomes "my+file%26v2.zip".
                return await GetAsyncMethod<Dictionary<string, GhMatchedMethodTemplate>>(url, "Unable to get detected matched method templates");
            }
            catch (XcsWebClientException ex) { throw ToIdException(ex); }
            catch (HttpRequestException ex) { throw ToIdException(ex); }
        }

        /// <inheritdoc />
        public async Task StartLatestTemplatesUpdate(Dictionary<string, GhMatchedMethodTemplate> selectedPairs)
        {
            dynamic jsonObj = new System.Dynamic.ExpandoObject();
            jsonObj.SelectedPairs = selectedPairs;

            try
            {
                // The non-generic PostAsyncMethod is used, so no answer is decoded. The body has
                // the same SelectedPairs shape as StartDownloadSession.
                await PostAsyncMethod("api/ghcard/method/download/manual/Start", "Unable to update", jsonObj);
            }
            catch (XcsWebClientException ex) { throw ToIdException(ex); }
            catch (HttpRequestException ex) { throw ToIdException(ex); }
        }

        /// <inheritdoc />
        public async Task<DefaultMethodValidationResponse> ValidateDefaultMethod(string[] defaultInstrumentMethods)
        {
            // The method names go out as a bare JSON array body. Unlike the download calls,
            // failures here are not converted to id exceptions.
            return await PostAsyncMethod<DefaultMethodValidationResponse>("api/ghcard/method/validation", "Validate default method", defaultInstrumentMethods);
        }

        /// <inheritdoc />
        public async Task<GhMethodValidationResponse> ValidateEquilibrateMethod(string cardId, string method)
        {
            // The card id goes into the path as it is and the method, encoded, into the query.
            return await PostAsyncMethod<GhMethodValidationResponse>("api/ghcard/equilibrate/" + cardId + "/method/validation?method=" + WebUtility.UrlEncode(method), "Equilibrate validate method", null);
        }

        /// <inheritdoc />
        public async Task<bool> StartEquilibration(string cardId, string method)
        {
            // Only the method is encoded. For example, method "a b" and card "C1" give
            // "api/ghcard/equilibrate/C1/start?method=a+b".
            return await PostAsyncMethod<bool>("api/ghcard/equilibrate/" + cardId + "/start?method=" + WebUtility.UrlEncode(method), "Equilibrate start", null);
        }

        /// <inheritdoc />
        public async Task<bool> StopEquilibration(string cardId)
        {
            // Stopping needs only the card id, placed in the path without encoding, and the POST
            // carries no body.
            return await PostAsyncMethod<bool>("api/ghcard/equilibrate/" + cardId + "/stop", "Equilibrate stop", null);
        }

        /// <summary>
        /// Reads the server's error body as JSON and takes ErrorId from it; an empty body or one
        /// that is not JSON gives ErrorId 0. The original exception becomes the inner exception,
        /// which keeps its status and response text.
        /// </summary>
        public XcsWebClientIdException ToIdException(XcsWebClientException ex)
        {
            IdExceptionDetails details = null;
            try
            {
                // Only JsonException is caught. A body such as "null" deserializes to a null
                // object, and that case also ends with id 0 on the next line.
                details = JsonConvert.DeserializeObject<IdExceptionDetails>(ex.ResponseContent);
            }
            catch (JsonException)
            {
            }
            // Either a missing object or a body without ErrorId leads to 0. For example, a body of
            // {"ErrorId":42} gives id 42, while {} gives 0 because the int property keeps its
            // default value.
            return new XcsWebClientIdException(details?.ErrorId ?? 0, ex);
        }

        /// <summary>
        /// Transport-level failures carry no server body, so every one of them gets the same id,
        /// XcalServiceAccessError, and a BadRequest status. Callers cannot tell these failures
        /// apart by id, only by message.
        /// </summary>
        public XcsWebClientIdException ToIdException(HttpRequestException ex)
        {
            // ex.Message is passed in two argument positions and the last argument is null. The
            // HttpRequestException itself is not handed over, so only its message text reaches the
            // new exception.
            return new XcsWebClientIdException(ErrorMessageContainer.XcalServiceAccessError, ex.Message, HttpStatusCode.BadRequest, ex.Message, null);
        }

        /// <summary>
        /// Mirrors the JSON error body that the service returns. Json.NET matches property names
        /// case-insensitively by default, so "errorId" in the body also fills ErrorId.
        /// </summary>
        private class IdExceptionDetails
        {
            /// <summary>
            /// Stays 0 when the body lacks the field. ToIdException cannot tell that case apart
            /// from a body that explicitly sends 0.
            /// </summary>
            public int ErrorId { get; set; }
            public string Message { get; set; }
        }
    }
}
