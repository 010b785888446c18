using Brimerel.Xcalibur.Common.Models.Queue;

namespace Brimerel.Xcalibur.Common.Models.Workflow
{
    /// <summary>
    /// The base class of experiment context
    /// </summary>
    public class ExperimentWorkflowContextBase : WorkflowContextBase
    {
        /// <summary>
        /// Gets or sets the job id for sequence name
        /// </summary>
        public string JobId { get; set; }

        /// <summary>
        /// Gets or sets the current acquisition sample.
        /// This excludes Start and Finish items.
        /// </summary>
        public int CurrentInjection { get; set; }

        /// <summary>
        /// Gets or sets the injection count.
        /// This excludes Start and Finish items.
        /// </summary>
        public int InjectionCount { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the workflow is being resumed after a user pause.
        /// </summary>
        public bool IsResuming { get; set; }

        /// <summary>
        /// Gets or sets a value indicating what action to take on error.
        /// </summary>
        public ErrorActionTypes ActionOnError { get; set; }

        /// <summary>
        /// If there is a start up method in this Experiment
        /// </summary>
        public bool HasStartupMethod { get; set; }

        /// <summary>
        /// If there is a shut down method in this Experiment
        /// </summary>
        public bool HasShutdownMethod { get; set; }

        /// <summary>
        /// User error in Pre-Acquisition
        /// </summary>
        public int PreAcquisitionUserErrorDelay { get; set; }

        /// <summary>
        /// User error in Post-Acquisition
        /// </summary>
        public int PostAcquisitionUserErrorDelay { get; set; }

        /// <summary>
        /// Post-Acquisition will process the raw file (fragment, inclusion/exclusion lists).
        /// The sample is called "PostActionProcessingIsQueued"
        /// This is different from "PostAcquistionIsQueued".
        /// It is helping indentify where to "rewind" in case of a nomal eject.
        /// </summary>
        public bool PostActionProcessingIsQueued { get; set; }

        /// <summary>
        /// Constructs the experiment context object.
        /// </summary>
        public ExperimentWorkflowContextBase()
        {
            // Default error policy. Subclasses and callers may override it after construction.
            this.ActionOnError = ErrorActionTypes.TerminateExceptAcquisitionError;
        }
    }
}
