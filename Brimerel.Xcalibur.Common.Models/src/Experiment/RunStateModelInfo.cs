using Brimerel.Xcalibur.Common.Models.Experiment.Constants;
using Brimerel.Xcalibur.Common.Models.Experiment.Events;

namespace Brimerel.Xcalibur.Common.Models.Experiment
{
    /// <summary>
    /// Acquisition run state information to notify though UserContext.
    /// </summary>
    public class RunStateModelInfo : ExperimentAcqRunStateChangedEventArgs
    {
        /// <summary>
        /// Initializes new instance of <see cref="RunStateModelInfo"/> class.
        /// </summary>
        /// <param name="jobId">ID of the job.</param>
        /// <param name="runState">Run state.</param>
        public RunStateModelInfo(string jobId, AcqusitionRunState runState)
            : base(jobId, runState)
        {
        }
    }
}
