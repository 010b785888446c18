using System;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Events
{
    /// <summary>
    /// Injection acquire end event event arguments.
    /// </summary>
    public class InjectionAcquireEndEventArgs : InjectionEventArgsBase
    {
        /// <summary>
        /// The class name is cached on first read. Job, injection id and index come from the base
        /// class.
        /// </summary>
        private static string _className;

        /// <summary>
        /// Initializes a new instance of the <see cref="InjectionAcquireEndEventArgs"/> class.
        /// </summary>
        /// <param name="jobId">Job Id for the injection.</param>
        /// <param name="injectionId">Injection Id for the injection.</param>
        /// <param name="index">Injection index.</param>
        public InjectionAcquireEndEventArgs(string jobId, Guid injectionId, int index)
            : base(jobId, injectionId, index)
        {
        }

        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        public override string Name => _className ?? (_className = this.GetType().Name);
    }
}
