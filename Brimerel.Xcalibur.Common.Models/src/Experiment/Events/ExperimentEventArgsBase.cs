using Brimerel.Xcalibur.Common.Models.Events;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Events
{
    /// <summary>
    /// Arguments for the sequence start/end start events
    /// </summary>
    public abstract class ExperimentEventArgsBase : EventArgsBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExperimentEventArgsBase"/> class.
        /// </summary>
        /// <param name="jobId">Job Id for the experiment.</param>
        public ExperimentEventArgsBase(string jobId)
        {
            // JobId is set only here. Every experiment and injection event carries it, and it
            // cannot be changed afterwards.
            this.JobId = jobId;
        }

        /// <summary>
        /// Gets the job Id for the experiment.
        /// </summary>
        public string JobId { get; }
    }
}
