using System;
using Brimerel.Xcalibur.Common.Models.Experiment.Constants;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Events
{
    /// <summary>
    /// Injection acquire start event event arguments.
    /// </summary>
    public class InjectionAcquireStartEventArgs : InjectionEventArgsBase
    {
        /// <summary>
        /// The class name is computed once and shared by all instances.
        /// </summary>
        private static string _className;

        /// <summary>
        /// Initializes a new instance of the <see cref="InjectionAcquireStartEventArgs"/> class.
        /// </summary>
        /// <param name="jobId">Job Id for the injection.</param>
        /// <param name="injectionId">Injection Id for the injection.</param>
        /// <param name="index">Injection index.</param>
        public InjectionAcquireStartEventArgs(string jobId, Guid injectionId, int index)
            : base(jobId, injectionId, index)
        {
        }

        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        public override string Name => _className ?? (_className = this.GetType().Name);

        /// <summary>
        /// Gets or sets the id of sample
        /// </summary>
        public Guid SampleId { get; set; }

        /// <summary>
        /// Gets or sets the id of the Sequence
        /// </summary>
        public Guid SequenceId { get; set; }

        /// <summary>
        /// Gets or sets the acquisition run state to explain the process of the injection
        /// </summary>
        public AcqusitionRunState AcqRunState { get; set; }
                
        /// <summary>
        /// Gets or sets the alias of the acquisition run state
        /// </summary>
        public string AcqRunStateAlias { get; set; }
    }
}
