using System;

namespace Brimerel.Xcalibur.Common.Models.Queue
{
    /// <summary>
    /// Progress Stages for the Job, identifies the exact stage in the job queue.
    /// </summary>
    public enum JobItemStatus : int
    {
        /// <summary>
        /// Identifies the job as submitted.
        /// </summary>
        Submitted = 0,

        /// <summary>
        /// Indicates the job is running.
        /// </summary>
        Running = 1,

        /// <summary>
        /// Indicates the job completed successfully.
        /// </summary>
        Completed = 2,

        /// <summary>
        /// Indicates the job aborted.
        /// </summary>
        Aborted = 3,

        /// <summary>
        /// Indicates the error occurred while running the job.
        /// </summary>
        Error = 4,

        /// <summary>
        /// Indicates the job cancellation has been triggered.
        /// </summary>
        Cancelling = 5,

        /// <summary>
        /// Indicates the job cancellation completed.
        /// </summary>
        Cancelled = 6,

        /// <summary>
        /// Indicates the queued job has not yet acquired any items or tasks assigned for the job.
        /// </summary>
        Initial = 7,
    }
}
