/*
 * Carries a job's id, status, completion time, message and progress percentage as event data.
 * Every public constructor chains into the five-argument one and fills the values it omits with
 * defaults. The setters are internal, so outside this assembly the values are fixed once built,
 * while the JsonProperty attributes let Json.NET read and write them.
 */
namespace Brimerel.Xcalibur.Common.Models.Queue
{
    using System;
    using Newtonsoft.Json;

    public class JobStatusChangedEventArgs : EventArgs
    {
        public JobStatusChangedEventArgs(string jobId,
                                   JobItemStatus status,
                                   DateTime completionTime,
                                   string message,
                                   int percentageCompleted)
        {
            JobId = jobId;
            Status = status;
            CompletionTime = completionTime;
            Message = message;
            PercentageCompleted = percentageCompleted;
        }

        /// <summary>
        /// Progress falls back to 0 when only a message is supplied.
        /// </summary>
        public JobStatusChangedEventArgs(string jobId, JobItemStatus status, DateTime completionTime, string message)
            : this(jobId, status, completionTime, message, 0)
        {
        }

        public JobStatusChangedEventArgs(string jobId, JobItemStatus status, DateTime completionTime, int percentageCompleted)
            : this(jobId, status, completionTime, null, percentageCompleted)
        {

        }

        /// <summary>
        /// Completion time falls back to DateTime.MinValue and the message to null.
        /// </summary>
        public JobStatusChangedEventArgs(string jobId, JobItemStatus status, int percentageCompleted)
            : this(jobId, status, DateTime.MinValue, null, percentageCompleted)
        {

        }

        /// <summary>
        /// Leaves JobId and Message null, Status and PercentageCompleted at their zero values and
        /// CompletionTime at DateTime.MinValue; only code inside this assembly can call it.
        /// </summary>
        internal JobStatusChangedEventArgs()
        {
            
        }

        /// <summary>
        /// Sets only the percentage, and every other property keeps its default.
        /// </summary>
        private JobStatusChangedEventArgs(int percentageCompleted)
        {
            PercentageCompleted = percentageCompleted;
        }

        /// <summary>Unique Job Guid</summary>
        [JsonProperty]
        public string JobId { get; internal set; }

        /// <summary>Status of the job/workitem</summary>
        [JsonProperty]
        public JobItemStatus Status { get; internal set; }

        /// <summary>Percentage completed</summary>
        [JsonProperty]
        public int PercentageCompleted { get; internal set; }

        /// <summary>
        /// Holds DateTime.MinValue when the object is built through a constructor that takes no
        /// time.
        /// </summary>
        [JsonProperty]
        public DateTime CompletionTime { get; internal set; }

        [JsonProperty]
        public string Message { get; internal set; }



    }
}
