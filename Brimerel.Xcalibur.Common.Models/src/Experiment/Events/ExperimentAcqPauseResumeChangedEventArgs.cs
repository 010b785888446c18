using Brimerel.Xcalibur.Common.Models.Experiment.Constants;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Events
{
    /// <summary>
    /// Arguments for the experiment acquisition pause resume run state changed event.
    /// </summary>
    public class ExperimentAcqPauseResumeChangedEventArgs : ExperimentEventArgsBase
    {
        /// <summary>
        /// The cached name is static, so it is shared by every instance of this class.
        /// </summary>
        private static string _className;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExperimentAcqPauseResumeChangedEventArgs"/> class.
        /// </summary>
        /// <param name="jobId">Job Id for the instrument method.</param>
        /// <param name="pauseResume">Current acquisition pause resume.</param>
        public ExperimentAcqPauseResumeChangedEventArgs(string jobId, AcquisitionPauseResume pauseResume)
            : base(jobId)
        {
            // PauseResume is fixed at construction. There is no setter.
            this.PauseResume = pauseResume;
        }

        /// <summary>
        /// Gets the current acquisition pause resume.
        /// </summary>
        public AcquisitionPauseResume PauseResume { get; }

        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        public override string Name => _className ?? (_className = this.GetType().Name);
    }
}
