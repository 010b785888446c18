using System.Threading.Tasks;
using Brimerel.Xcalibur.Common.Models.Queue;

namespace Brimerel.Xcalibur.Service.Contracts.Common.Client
{
    /// <summary>
    /// Control of the service's jobs.
    /// </summary>
    public interface IJobManagementClient
    {
        /// <summary>Stops the job; false when the server has no such job.</summary>
        Task<bool> Stop(string jobId);

        /// <summary>Pauses the job; false when the server has no such job.</summary>
        Task<bool> Pause(string jobId);

        /// <summary>Resumes the job; false when the server has no such job.</summary>
        Task<bool> Resume(string jobId);

        /// <summary>Deletes the job; false when the server has no such job.</summary>
        Task<bool> Delete(string jobId);

        /// <summary>Gets the header of the job.</summary>
        Task<JobItemHeader> GetJobItem(string jobId);

        /// <summary>Gets the ids of the current jobs.</summary>
        Task<string[]> GetCurrentJobs();
    }
}
