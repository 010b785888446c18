using System;
using System.Collections.Generic;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Events
{
    /// <summary>
    /// Injection end event event arguments.
    /// </summary>
    public class InjectionEndEventArgs : InjectionEventArgsBase
    {
        private static string _className;

        /// <summary>
        /// Initializes a new instance of the <see cref="InjectionEndEventArgs"/> class.
        /// </summary>
        /// <param name="jobId">Job Id for the injection.</param>
        /// <param name="injectionId">Injection Id for the injection.</param>
        /// <param name="index">Injection index.</param>
        /// <param name="injectionRuntimeData">Injection runtime data.</param>
        public InjectionEndEventArgs(string jobId, Guid injectionId, int index, IDictionary<string, object> injectionRuntimeData)
            : base(jobId, injectionId, index)
        {
            // The dictionary reference is stored, not copied. Later changes by the caller show
            // through this property.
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
    }
}
