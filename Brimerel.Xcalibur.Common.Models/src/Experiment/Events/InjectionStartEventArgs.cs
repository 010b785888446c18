using System;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Events
{
    /// <summary>
    /// Injection start event event arguments.
    /// </summary>
    public class InjectionStartEventArgs : InjectionEventArgsBase
    {
        /// <summary>
        /// The class name is computed once and shared by all instances.
        /// </summary>
        private static string _className;

        /// <summary>
        /// Initializes a new instance of the <see cref="InjectionStartEventArgs"/> class.
        /// </summary>
        /// <param name="jobId">Job Id for the injection.</param>
        /// <param name="injectionId">Injection Id for the injection.</param>
        /// <param name="index">Injection index.</param>
        public InjectionStartEventArgs(string jobId, Guid injectionId, int index)
            : base(jobId, injectionId, index)
        {
        }

        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        public override string Name => _className ?? (_className = this.GetType().Name);
    }
}
