namespace Brimerel.Xcalibur.Common.Models.Experiment.Events
{
    /// <summary>
    /// Arguments for the experiment start event.
    /// </summary>
    public class ExperimentStartEventArgs : ExperimentEventArgsBase
    {
        /// <summary>
        /// The class name is computed on first use of Name and cached.
        /// </summary>
        private static string _className;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExperimentStartEventArgs"/> class.
        /// </summary>
        /// <param name="jobId">Job Id for the experiment.</param>
        public ExperimentStartEventArgs(string jobId)
            : base(jobId)
        {
        }

        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        public override string Name => _className ?? (_className = this.GetType().Name);
    }
}
