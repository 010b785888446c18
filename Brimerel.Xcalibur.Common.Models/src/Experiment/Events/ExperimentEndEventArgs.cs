namespace Brimerel.Xcalibur.Common.Models.Experiment.Events
{
    /// <summary>
    /// Arguments for the experiment end event.
    /// </summary>
    public class ExperimentEndEventArgs : ExperimentEventArgsBase
    {
        /// <summary>
        /// The class name is cached after the first read of Name and shared by all instances.
        /// </summary>
        private static string _className;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExperimentEndEventArgs"/> class.
        /// </summary>
        /// <param name="jobId">Job Id for the experiment.</param>
        public ExperimentEndEventArgs(string jobId)
            : base(jobId)
        {
        }

        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        public override string Name => _className ?? (_className = this.GetType().Name);
    }
}
