using System;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Events
{
    /// <summary>
    /// Injection file name changed event arguments.
    /// </summary>
    public class InjectionFileNameChangedEventArgs : InjectionEventArgsBase
    {
        /// <summary>
        /// The class name is computed once and shared by all instances.
        /// </summary>
        private static string _className;

        /// <summary>
        /// Initializes a new instance of the <see cref="InjectionFileNameChangedEventArgs"/> class.
        /// </summary>
        /// <param name="jobId">Job Id for the instrument method.</param>
        /// <param name="injectionId">Injection Id for the instrument method.</param>
        /// <param name="index">Injection index.</param>
        /// <param name="fileName">File name.</param>
        public InjectionFileNameChangedEventArgs(string jobId, Guid injectionId, int index, string fileName)
            : base(jobId, injectionId, index)
        {
            // FileName is stored as given and not validated.
            this.FileName = fileName;
        }

        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        public override string Name => _className ?? (_className = this.GetType().Name);

        /// <summary>
        /// Gets the file name.
        /// </summary>
        public string FileName { get; }
    }
}
