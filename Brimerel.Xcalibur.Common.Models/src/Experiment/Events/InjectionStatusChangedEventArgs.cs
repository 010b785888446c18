using System;
using System.Collections.Generic;
using Brimerel.Xcalibur.Common.Models.Experiment;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Events
{
    /// <summary>
    /// Injection status changed event event arguments.
    /// </summary>
    public class InjectionStatusChangedEventArgs : InjectionEventArgsBase
    {
        private static string _className;

        /// <summary>
        /// Initializes a new instance of the <see cref="InjectionStatusChangedEventArgs"/> class.
        /// </summary>
        /// <param name="jobId">Job Id for the injection.</param>
        /// <param name="injectionId">Injection Id for the injection.</param>
        /// <param name="index">Injection index.</param>
        /// <param name="status">The new status of the injection.</param>
        /// <param name="injectionRuntimeData">Injection runtime data.</param>
        public InjectionStatusChangedEventArgs(string jobId, Guid injectionId, int index, InjectionStatus status, IDictionary<string, object> injectionRuntimeData)
            : base(jobId, injectionId, index)
        {
            // The runtime data dictionary is stored by reference, not copied.
            this.Status = status;
            this.InjectionRuntimeData = injectionRuntimeData;
        }

        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        public override string Name => _className ?? (_className = this.GetType().Name);

        /// <summary>
        /// Gets the injection data.
        /// </summary>
        public IDictionary<string, object> InjectionRuntimeData { get; }

        /// <summary>
        /// Gets the injection status.
        /// </summary>
        public InjectionStatus Status { get; }
    }
}
