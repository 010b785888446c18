// Plain stand-in for the instrument service (it commands instruments, so it is not rebuilt): it
// answers every route that ServiceClient calls from in-memory state, with Newtonsoft.Json as the
// client uses it, and hosts the notification hub. Routes under /standin/ are the stand-in's own:
// they make it send what the real service would send on its own.
using Brimerel.Xcalibur.Common.Models;
using Brimerel.Xcalibur.Common.Models.DeviceSystem.Constants;
using Brimerel.Xcalibur.Common.Models.DeviceSystem.Models;
using Brimerel.Xcalibur.Common.Models.Experiment;
using Brimerel.Xcalibur.Common.Models.Experiment.Events;
using Brimerel.Xcalibur.Common.Models.GatesheadConfiguration;
using Brimerel.Xcalibur.Common.Models.GhCard;
using Brimerel.Xcalibur.Common.Models.GhMethodDownload.Model;
using Brimerel.Xcalibur.Common.Models.Queue;
using Microsoft.AspNetCore.SignalR;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace InstrumentService
{
    public class NotificationHub : Hub
    {
    }

    public class SubmitRequest
    {
        public string Workflow { get; set; }
        public AcqXExperiment AcqXExperiment { get; set; }
    }

    public class SelectedPairsRequest
    {
        public Dictionary<string, GhMatchedMethodTemplate> SelectedPairs { get; set; }
    }

    public static class StandIn
    {
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.SetMinimumLevel(LogLevel.Warning);
            builder.Services.AddSignalR().AddNewtonsoftJsonProtocol();
            var app = builder.Build();
            var state = new StandInState();
            var hub = app.Services.GetRequiredService<IHubContext<NotificationHub>>();
            app.MapHub<NotificationHub>("/notificationHub");

            MapWorkflow(app, state);
            MapQueue(app, state);
            MapGhCard(app, state);
            MapSystem(app, state);
            MapMethodDownload(app, state);

            // Writes the posted text, as it is, as one message to the card-tray pipe's client.
            var trayPipe = new TrayPipe();
            _ = trayPipe.Serve(app.Lifetime.ApplicationStopping);
            app.MapPost("/standin/ghcard/tray", async (HttpRequest request) =>
                trayPipe.Write(await ReadBody(request)) ? Results.Ok() : Results.Conflict());

            // Sends the posted JSON, as it is, as the named hub message to every client.
            app.MapPost("/standin/notify/{method}", async (string method, HttpRequest request) =>
            {
                await hub.Clients.All.SendAsync(method, JToken.Parse(await ReadBody(request)));
                return Results.Ok();
            });
            return app;
        }

        private static async Task<string> ReadBody(HttpRequest request)
        {
            using (var reader = new StreamReader(request.Body))
            {
                return await reader.ReadToEndAsync();
            }
        }

        private static async Task<T> Body<T>(HttpRequest request) => JsonConvert.DeserializeObject<T>(await ReadBody(request));

        private static IResult Json(object value) => Results.Content(JsonConvert.SerializeObject(value), "application/json");

        private static IResult Locked(StandInState state, Func<IResult> answer)
        {
            lock (state.Lock)
            {
                return answer();
            }
        }

        private static IResult IdError(int errorId, params object[] args) =>
            Results.Content(JsonConvert.SerializeObject(new
            {
                ErrorId = errorId,
                Message = string.Format(ErrorMessageContainer.ErrorMessageDictionary[errorId], args),
            }), "application/json", statusCode: StatusCodes.Status400BadRequest);

        private static void MapWorkflow(WebApplication app, StandInState state)
        {
            app.MapPost("/api/workflow/acquireX", async (HttpRequest request) =>
            {
                var submit = await Body<SubmitRequest>(request);
                return Locked(state, () => Json(state.Submit(submit.Workflow, submit.AcqXExperiment).Header.Id));
            });
            app.MapPost("/api/workflow/getCurrentJobs", () => Locked(state, () => Json(state.Jobs.Select(j => j.Header))));
            app.MapGet("/api/workflow/getJobItem/{jobId}", (string jobId) =>
                Locked(state, () => state.Find(jobId) is StandInJob job ? Json(job.Header) : Results.NotFound()));
            app.MapGet("/api/workflow/stop", (string jobId) => ChangeJob(state, jobId, WorkflowRunStatus.Stopped, JobItemStatus.Cancelled));
            app.MapGet("/api/workflow/pause", (string jobId) => ChangeJob(state, jobId, WorkflowRunStatus.Paused, null));
            app.MapGet("/api/workflow/resume", (string jobId) => ChangeJob(state, jobId, WorkflowRunStatus.Running, JobItemStatus.Running));
            app.MapGet("/api/workflow/delete", (string jobId) => Locked(state, () => Json(state.Jobs.Remove(state.Find(jobId)))));
            app.MapPost("/api/workflow/getCurrentExperiments", () => Locked(state, () => Json(state.Jobs.Select(j => j.Experiment))));
            app.MapPost("/api/workflow/getExperimentByJobId", async (HttpRequest request) =>
            {
                var jobId = (string)JObject.Parse(await ReadBody(request))["JobId"];
                return Locked(state, () => state.Find(jobId) is StandInJob job ? Json(job.Experiment) : Results.NotFound());
            });
            app.MapGet("/api/workflow/GetCurrentRunStatus", () => Locked(state, () =>
            {
                var job = state.Latest;
                if (job == null)
                {
                    return Results.NotFound();
                }
                var active = job.RunStatus == WorkflowRunStatus.Pending || job.RunStatus == WorkflowRunStatus.Running;
                return Json(new ExperimentRunStatusEventArgs(job.Header.Id, job.RunStatus,
                    active || job.RunStatus == WorkflowRunStatus.Paused, job.RunStatus == WorkflowRunStatus.Paused, active));
            }));
            app.MapGet("/api/workflow/getExperimentAcqRunStateInfo", () => Locked(state, () =>
            {
                var job = state.Latest;
                return job == null ? Results.NotFound() : Json(new RunStateModelInfo(job.Header.Id, default)
                {
                    SequenceId = job.SequenceId,
                    IsPaused = state.AcqServicePaused,
                });
            }));
            app.MapGet("/api/workflow/pauseExperimentAcqService", () => SetPaused(state, true));
            app.MapGet("/api/workflow/resumeExperimentAcqService", () => SetPaused(state, false));
            app.MapGet("/api/workflow/startRunExperimentAcqService", () => SetPaused(state, false));
            app.MapGet("/api/workflow/stopRunExperimentAcqService", () => SetPaused(state, true));
            app.MapGet("/api/workflow/isPausedExperimentAcqService", () => Locked(state, () => Json(state.AcqServicePaused)));
        }

        private static IResult ChangeJob(StandInState state, string jobId, WorkflowRunStatus runStatus, JobItemStatus? status) =>
            Locked(state, () =>
            {
                var job = state.Find(jobId);
                if (job == null)
                {
                    return Json(false);
                }
                job.RunStatus = runStatus;
                if (status.HasValue)
                {
                    job.Header.SetItemStatus(status.Value, null);
                }
                return Json(true);
            });

        private static IResult SetPaused(StandInState state, bool paused) => Locked(state, () =>
        {
            state.AcqServicePaused = paused;
            return Json(true);
        });

        private static void MapQueue(WebApplication app, StandInState state)
        {
            app.MapGet("/api/queue/sequences", () => Locked(state, () => Json(state.Sequences.Keys)));
            app.MapGet("/api/queue/sequences/{sequenceId}/details", (Guid sequenceId) =>
                Locked(state, () => state.Sequences.TryGetValue(sequenceId, out var sequence) ? Json(sequence) : Results.NotFound()));
            app.MapGet("/api/queue/sequences/{sequenceId}/samples/{sampleId}", (Guid sequenceId, Guid sampleId) => Locked(state, () =>
            {
                var sample = state.Sequences.TryGetValue(sequenceId, out var sequence)
                    ? sequence.AcquisitionSamples.FirstOrDefault(s => s.Id == sampleId)
                    : null;
                return sample == null ? Results.NotFound() : Json(sample);
            }));
            app.MapDelete("/api/queue/sequences/{sequenceId}/samples/{sampleId}/remove", (Guid sequenceId, Guid sampleId) =>
                Locked(state, () => Json(RemoveSamples(state, sequenceId, new[] { sampleId }))));
            app.MapPost("/api/queue/sequences/{sequenceId}/samples/remove", async (Guid sequenceId, HttpRequest request) =>
            {
                var sampleIds = await Body<Guid[]>(request);
                return Locked(state, () => Json(RemoveSamples(state, sequenceId, sampleIds)));
            });
            app.MapDelete("/api/queue/sequences/{sequenceId}/remove", (Guid sequenceId) => Locked(state, () => Json(state.Sequences.Remove(sequenceId))));
        }

        /// <summary>Removes the samples when the sequence holds every one of them.</summary>
        private static bool RemoveSamples(StandInState state, Guid sequenceId, Guid[] sampleIds)
        {
            if (!state.Sequences.TryGetValue(sequenceId, out var sequence) || sampleIds == null || sampleIds.Length == 0
                || !sampleIds.All(id => sequence.AcquisitionSamples.Any(s => s.Id == id)))
            {
                return false;
            }
            foreach (var sample in sequence.AcquisitionSamples.Where(s => sampleIds.Contains(s.Id)).ToList())
            {
                sequence.AcquisitionSamples.Remove(sample);
            }
            return true;
        }

        private static void MapGhCard(WebApplication app, StandInState state)
        {
            app.MapGet("/api/ghcard/status", () => Locked(state, () => Json(state.Cards)));
            app.MapGet("/api/ghcard/anyInserted", () => Locked(state, () => Json(state.Cards.Values.Any(c => c.IsCardInserted))));
            app.MapGet("/api/ghcard/configuration", () => Json(new GatesheadConfigurationResponse
            {
                GatesheadConfigurationType = GhConfigurationType.FullGh,
                CanLcSupportTandemMode = true,
                MsModuleInfo = new ModuleInfo { FamilyName = "Orbitrap", ModelName = "MS", DriverVersion = "1.0" },
                AsModuleInfo = new LcModuleInfo { FamilyName = "LC", ModelName = "LC", DriverVersion = "1.0", LcModel = "LC", LcType = "Basic", FlowRegime = "Nano", InjectionWorkflow = "DirectInjection" },
            }));
            app.MapPost("/api/ghcard/method/validation", async (HttpRequest request) =>
            {
                var methods = await Body<string[]>(request) ?? Array.Empty<string>();
                return Json(new DefaultMethodValidationResponse
                {
                    ModifiedDefaultInstrumentMethods = methods.Where(m => !state.DefaultMethods.Contains(m)).ToArray(),
                });
            });
            app.MapPost("/api/ghcard/equilibrate/{cardId}/method/validation", (string cardId, string method) =>
            {
                var valid = state.Cards.ContainsKey(cardId) && !string.IsNullOrWhiteSpace(method);
                var errorId = valid ? string.Empty : ErrorMessageContainer.EquilibrationValidationError.ToString();
                var error = valid ? string.Empty : ErrorMessageContainer.ErrorMessageDictionary[ErrorMessageContainer.EquilibrationValidationError];
                return Json(new GhMethodValidationResponse
                {
                    LcMethodValidationResponse = new GhLcMethodValidationResponse { IsValid = valid, ErrorId = errorId, Error = error },
                    MsMethodValidationResponse = new GhMsMethodValidationResponse { IsValid = valid, ErrorId = errorId, Error = error },
                });
            });
            app.MapPost("/api/ghcard/equilibrate/{cardId}/start", (string cardId, string method) => Locked(state, () =>
                Json(state.Cards.ContainsKey(cardId) && !string.IsNullOrWhiteSpace(method) && state.EquilibratingCards.Add(cardId))));
            app.MapPost("/api/ghcard/equilibrate/{cardId}/stop", (string cardId) => Locked(state, () => Json(state.EquilibratingCards.Remove(cardId))));
        }

        private static void MapSystem(WebApplication app, StandInState state)
        {
            app.MapGet("/api/system", () => Locked(state, () =>
            {
                var info = new SystemInfo();
                info.Initialize(Environment.MachineName, "MS", new List<InstrumentModelInfo>
                {
                    new InstrumentModelInfo { Name = "MS", Description = "Instrument", Devices = state.Devices },
                });
                return Json(info);
            }));
            app.MapGet("/api/system/healthCheck", () => Json(true));
            app.MapGet("/api/system/devices/status", () => Locked(state, () => Json(state.Devices)));
            app.MapPost("/api/system/devices/operatingMode", (DeviceOperatingModeEnum mode) => Locked(state, () =>
            {
                state.Devices.ForEach(d => StandInState.SetMode(d, mode));
                return Results.Ok();
            }));
            app.MapPost("/api/system/devices/{deviceName}/operatingMode", (string deviceName, DeviceOperatingModeEnum mode) => Locked(state, () =>
            {
                var device = state.Devices.FirstOrDefault(d => d.Name == deviceName);
                if (device == null)
                {
                    return Results.NotFound();
                }
                StandInState.SetMode(device, mode);
                return Results.Ok();
            }));
        }

        /// <summary>Moves the active download session to the new state; errorId when another session is named.</summary>
        private static IResult ChangeSession(StandInState state, string sessionId, int errorId, GhMethodDownloadSessionState newState) =>
            Locked(state, () =>
            {
                if (sessionId == null || sessionId != state.DownloadSessionId)
                {
                    return IdError(errorId, sessionId, state.DownloadSessionId);
                }
                state.DownloadState = newState;
                return Json(sessionId);
            });

        private static void MapMethodDownload(WebApplication app, StandInState state)
        {
            app.MapGet("/api/ghcard/method/download/status", () => Locked(state, () =>
                Json(new GhMethodDownloadSessionStatus(state.DownloadState, state.DownloadSessionId))));
            app.MapPost("/api/ghcard/method/download/start", async (HttpRequest request) =>
            {
                var pairs = (await Body<SelectedPairsRequest>(request))?.SelectedPairs;
                return Locked(state, () =>
                {
                    if (pairs == null || pairs.Count == 0)
                    {
                        return IdError(ErrorMessageContainer.NothingToDownload);
                    }
                    state.DownloadSessionId = Guid.NewGuid().ToString();
                    state.DownloadState = GhMethodDownloadSessionState.Downloading;
                    return Json(state.DownloadSessionId);
                });
            });
            app.MapGet("/api/ghcard/method/download/cancel", (string sessionId) =>
                ChangeSession(state, sessionId, ErrorMessageContainer.CancelSessionError, GhMethodDownloadSessionState.Cancelling));
            app.MapGet("/api/ghcard/method/download/retry", (string sessionId) =>
                ChangeSession(state, sessionId, ErrorMessageContainer.RetrySessionError, GhMethodDownloadSessionState.Downloading));
            app.MapGet("/api/ghcard/method/download/templates/latest/detected", () => Locked(state, () => Json(state.Templates)));
            app.MapGet("/api/ghcard/method/download/manual/templates/latest/detected", (string zipfilename) => Locked(state, () =>
                string.IsNullOrWhiteSpace(zipfilename) ? IdError(ErrorMessageContainer.MethodEmptyZipFileName) : Json(state.Templates)));
            app.MapPost("/api/ghcard/method/download/manual/Start", async (HttpRequest request) =>
            {
                var pairs = (await Body<SelectedPairsRequest>(request))?.SelectedPairs;
                return Locked(state, () =>
                {
                    if (pairs == null || pairs.Count == 0)
                    {
                        return IdError(ErrorMessageContainer.MethodNothingToUpdate);
                    }
                    state.Templates = pairs;
                    return Results.Ok();
                });
            });
        }
    }
}
