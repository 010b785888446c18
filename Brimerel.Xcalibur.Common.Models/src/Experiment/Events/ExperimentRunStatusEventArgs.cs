namespace Brimerel.Xcalibur.Common.Models.Experiment.Events
{
    /// <summary>
    /// Arguments for the experiment status change event.
    /// </summary>
    public class ExperimentRunStatusEventArgs : ExperimentEventArgsBase
    {
        /// <summary>
        /// The cached class name is shared by all instances.
        /// </summary>
        private static string _className;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExperimentRunStatusEventArgs"/> class.
        /// </summary>
        /// <param name="jobId">Job Id for the experiment</param>
        /// <param name="runStatus">New status of the experment</param>
        /// <param name="canStop">Current ability to stop the experiment</param>
        /// <param name="canResume">Current ability to resume the experiment</param>
        /// <param name="canPause">Current ability to pause the experiment</param>
        public ExperimentRunStatusEventArgs(string jobId, WorkflowRunStatus runStatus, bool canStop, bool canResume, bool canPause)
            : base(jobId)
        {
            this.RunStatus = runStatus;
            this.CanStop = canStop;
            this.CanResume = canResume;
            this.CanPause = canPause;
        }

        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        public override string Name => _className ?? (_className = this.GetType().Name);

        /// <summary>
        /// Gets the workflow run status.
        /// </summary>
        public WorkflowRunStatus RunStatus { get; private set; }

        /// <summary>
        /// Gets whether processing can be stopped.
        /// </summary>
        public bool CanStop { get; private set; }

        /// <summary>
        /// Gets whether processing can be resumed.
        /// </summary>
        public bool CanResume { get; private set; }

        /// <summary>
        /// Gets whether processing can be paused.
        /// </summary>
        public bool CanPause { get; private set; }

        /// <summary>
        /// Updates the ExperimentRunStatusEventArgs.
        /// </summary>
        /// <param name="status">The updated ExperimentRunStatusEventArgs.</param>
        public void Update(ExperimentRunStatusEventArgs status)
        {
            // An update meant for a different job is ignored silently. A null status throws
            // NullReferenceException here.
            if (this.JobId != status.JobId)
            {
                return;
            }

            // Status and all three capability flags are replaced together, so the flags always
            // match the copied status.
            this.RunStatus = status.RunStatus;
            this.CanStop = status.CanStop;
            this.CanResume = status.CanResume;
            this.CanPause = status.CanPause;
        }
    }
}
