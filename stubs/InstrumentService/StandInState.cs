// Plain stand-in for the instrument service (it commands instruments, so it is not rebuilt):
// the in-memory state that the stand-in's routes read and change. No acquisition is simulated.
using Brimerel.Xcalibur.Common.Models;
using Brimerel.Xcalibur.Common.Models.DeviceSystem.Constants;
using Brimerel.Xcalibur.Common.Models.DeviceSystem.Models;
using Brimerel.Xcalibur.Common.Models.Experiment;
using Brimerel.Xcalibur.Common.Models.GhCard;
using Brimerel.Xcalibur.Common.Models.GhMethodDownload.Model;
using Brimerel.Xcalibur.Common.Models.Queue;
using Brimerel.Xcalibur.Common.Models.SequenceData.Models;
using Newtonsoft.Json;

namespace InstrumentService
{
    public class StandInJob
    {
        public JobItemHeader Header { get; set; }
        public AcqXExperiment Experiment { get; set; }
        public WorkflowRunStatus RunStatus { get; set; }
        public Guid SequenceId { get; set; }
    }

    public class StandInState
    {
        public readonly object Lock = new object();

        public readonly List<StandInJob> Jobs = new List<StandInJob>();

        public readonly Dictionary<Guid, AcquisitionSequenceInfo> Sequences = new Dictionary<Guid, AcquisitionSequenceInfo>();

        public readonly Dictionary<string, GhCardStatus> Cards = new Dictionary<string, GhCardStatus>
        {
            { GhCardConstants.LeftGhCardId, new GhCardStatus(GhCardConstants.LeftGhCardId) { IsCardInserted = true, IsCardActive = true } },
            { GhCardConstants.RightGhCardId, new GhCardStatus(GhCardConstants.RightGhCardId) },
        };

        public readonly HashSet<string> EquilibratingCards = new HashSet<string>();

        public readonly List<DeviceDetailStatus> Devices = new List<DeviceDetailStatus>
        {
            new DeviceDetailStatus { Name = "MS", Description = "Mass spectrometer", DeviceType = DeviceTypes.MS },
            new DeviceDetailStatus { Name = "LC", Description = "LC pump", DeviceType = DeviceTypes.LC },
            new DeviceDetailStatus { Name = "AS", Description = "Autosampler", DeviceType = DeviceTypes.AS, IsAutosampler = true },
        };

        /// <summary>The default methods the service holds unchanged; any other is reported as modified.</summary>
        public readonly HashSet<string> DefaultMethods = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "Default_DI.meth", "Default_PCA.meth",
        };

        public bool AcqServicePaused;

        public string DownloadSessionId;

        public GhMethodDownloadSessionState DownloadState = GhMethodDownloadSessionState.Idle;

        public Dictionary<string, GhMatchedMethodTemplate> Templates = new Dictionary<string, GhMatchedMethodTemplate>();

        public StandInState()
        {
            foreach (var device in Devices)
            {
                SetMode(device, DeviceOperatingModeEnum.On);
            }
        }

        public StandInJob Latest => Jobs.LastOrDefault();

        public StandInJob Find(string jobId) => Jobs.FirstOrDefault(j => j.Header.Id == jobId);

        /// <summary>Stores the experiment as a new job and queues its injections as one sequence.</summary>
        public StandInJob Submit(string workflow, AcqXExperiment experiment)
        {
            var header = new JobItemHeader { Description = workflow, SubmitTime = DateTime.Now };
            header.SetItemStatus(JobItemStatus.Submitted, null);
            // JobId has no public setter; the service fills it the way the client reads it.
            JsonConvert.PopulateObject(JsonConvert.SerializeObject(new { JobId = header.Id }), experiment);

            var sequence = new AcquisitionSequenceInfo
            {
                Id = Guid.NewGuid(),
                SequenceFileName = experiment.ExperimentName,
                OtherSequenceData = new OtherSubmitSequenceData { ExperimentJobId = header.Id, IsAcquireXSubmission = true },
            };
            var row = 0;
            foreach (var injection in experiment.Injections)
            {
                sequence.AcquisitionSamples.Add(new SampleInformationModel
                {
                    Id = injection.AcqSampleId,
                    InjectionId = injection.Id,
                    SampleName = injection.InjectionName,
                    SampleId = injection.SampleId ?? string.Empty,
                    RawFileName = injection.RawFileNameWithoutExtension,
                    Vial = injection.VialPosition ?? string.Empty,
                    InjectionVolume = injection.InjectionVolume,
                    UserText = SampleInformationModel.CopyUserText(injection.UserText),
                    RowNumber = ++row,
                    DisplayRowNumber = row,
                    Status = Brimerel.Xcalibur.Common.Models.Experiment.Constants.SampleRunStatus.Pending,
                });
            }
            Sequences.Add(sequence.Id, sequence);

            var job = new StandInJob { Header = header, Experiment = experiment, RunStatus = WorkflowRunStatus.Pending, SequenceId = sequence.Id };
            Jobs.Add(job);
            return job;
        }

        public static void SetMode(DeviceDetailStatus device, DeviceOperatingModeEnum mode)
        {
            device.Status = mode.ToString();
            device.DeviceStatus = mode == DeviceOperatingModeEnum.On ? DeviceStatusEnum.ReadyForRun
                : mode == DeviceOperatingModeEnum.Off ? DeviceStatusEnum.Off : DeviceStatusEnum.Standby;
        }
    }
}
