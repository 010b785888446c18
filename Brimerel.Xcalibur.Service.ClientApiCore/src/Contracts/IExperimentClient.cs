using System.Threading.Tasks;
using Brimerel.Xcalibur.Common.Models.Experiment;
using Brimerel.Xcalibur.Common.Models.Experiment.Events;

namespace Brimerel.Xcalibur.Service.Contracts.Common.Client
{
    /// <summary>
    /// Workflows, experiments and the experiment acquisition service.
    /// </summary>
    public interface IExperimentClient
    {
        /// <summary>Submits the experiment to the named workflow and returns the new job id.</summary>
        Task<string> RunWorkflow(string workflow, IExperiment experiment);

        /// <summary>Gets the first current experiment, or null when there is none.</summary>
        Task<AcqXExperiment> GetCurrentExperiment();

        /// <summary>Gets the run status of the current experiment.</summary>
        Task<ExperimentRunStatusEventArgs> GetCurrentRunStatus();

        /// <summary>Gets the experiment of the job.</summary>
        Task<AcqXExperiment> GetExperimentByJobId(string jobId);

        /// <summary>Gets the acquisition run state of the current experiment.</summary>
        Task<RunStateModelInfo> GetExperimentAcqRunStateInfo();

        /// <summary>Resumes the experiment acquisition service.</summary>
        Task<bool> ResumeExperimentAcqService();

        /// <summary>Tells whether the experiment acquisition service is paused.</summary>
        Task<bool> IsPausedExperimentAcqService();

        /// <summary>Pauses the experiment acquisition service.</summary>
        Task<bool> PauseExperimentAcqService();

        /// <summary>Starts the run of the experiment acquisition service.</summary>
        Task<bool> StartRunExperimentAcqService();

        /// <summary>Stops the run of the experiment acquisition service.</summary>
        Task<bool> StopRunExperimentAcqService();
    }
}
