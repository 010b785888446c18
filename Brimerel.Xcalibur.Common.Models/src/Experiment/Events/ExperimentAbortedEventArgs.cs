namespace Brimerel.Xcalibur.Common.Models.Experiment.Events
{
    /// <summary>
    /// Arguments for the experiment aborted event.
    /// </summary>
    public class ExperimentAbortedEventArgs : ExperimentEventArgsBase
    {
        /// <summary>
        /// The name is cached once per closed class. A subclass that inherits this Name gets its
        /// own type name only if it is the first to read it.
        /// </summary>
        private static string _className;

        /// <summary>
        /// Initializes a new instance of the <see cref="ExperimentAbortedEventArgs"/> class.
        /// </summary>
        /// <param name="jobId">Job Id for the experiment.</param>
        /// <param name="startIndex">Index of the first aborted injection.</param>
        public ExperimentAbortedEventArgs(string jobId, int startIndex)
            : base(jobId)
        {
            // StartIndex is the index of the first aborted injection.
            this.StartIndex = startIndex;
        }

        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        public override string Name => _className ?? (_className = this.GetType().Name);

        /// <summary>
        /// Indicate the index of first aborted injection
        /// </summary>
        public int StartIndex { get; }
    }
}
