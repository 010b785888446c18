using System;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Events
{
    /// <summary>
    /// Injection event event arguments.
    /// </summary>
    public abstract class InjectionEventArgsBase : ExperimentEventArgsBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InjectionEventArgsBase"/> class.
        /// </summary>
        /// <param name="jobId">Job Id for the injection.</param>
        /// <param name="injectionId">Injection Id for the injection.</param>
        /// <param name="index">Injection index.</param>
        public InjectionEventArgsBase(string jobId, Guid injectionId, int index)
            : base(jobId)
        {
            // InjectionId and Index are fixed at construction. There are no setters.
            this.InjectionId = injectionId;
            this.Index = index;
        }

        /// <summary>
        /// Gets the injection id.
        /// </summary>
        public Guid InjectionId { get; }

        /// <summary>
        /// Gets the injection index.
        /// </summary>
        public int Index { get; }
    }
}
