namespace Brimerel.Xcalibur.Common.Models.Experiment.Events
{
    /// <summary>
    /// Arguments for the SampleSkipped event.
    /// </summary>
    public class ExperimentInjectionSkippedEventArgs : ExperimentEventArgsBase
    {
        /// <summary>
        /// The class name is computed once and shared by all instances.
        /// </summary>
        private static string _className;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExperimentInjectionSkippedEventArgs"/> class.
        /// </summary>
        /// <param name="jobId">Job Id for the experiment</param>
        /// <param name="skippedTo">Index where we restart processing injections.</param>
        public ExperimentInjectionSkippedEventArgs(string jobId, int skippedTo)
            : base(jobId)
        {
            // SkippedTo is the injection index where processing resumes.
            this.SkippedTo = skippedTo;
        }

        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        public override string Name => _className ?? (_className = this.GetType().Name);

        /// <summary>
        /// Gets the index where we restart processing injections.
        /// </summary>
        public int SkippedTo { get; }
    }
}
