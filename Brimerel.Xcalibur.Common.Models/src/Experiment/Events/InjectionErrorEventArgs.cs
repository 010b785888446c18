using System;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Events
{
    /// <summary>
    /// Injection error event event arguments.
    /// </summary>
    public class InjectionErrorEventArgs : InjectionEventArgsBase
    {
        /// <summary>
        /// The class name is computed once and shared by all instances.
        /// </summary>
        private static string _className;

        /// <summary>
        /// Initializes a new instance of the <see cref="InjectionErrorEventArgs"/> class.
        /// </summary>
        /// <param name="jobId">Job Id for the experiment.</param>
        /// <param name="experimentName">The experiment name the injection belongs to.</param>
        /// <param name="injectionName">The injection name.</param>
        /// <param name="groupId">The group Id of the injection belongs to.</param>
        /// <param name="injectionId">Injection Id of the injection.</param>
        /// <param name="index">Injection index.</param>
        /// <param name="errorSource">At what point in the workflow did the error occur.</param>
        /// <param name="message">Error message.</param>
        /// <param name="detailMessage">Additional error message details.</param>
        public InjectionErrorEventArgs(
            string jobId,
            string experimentName,
            string injectionName,
            string groupId,
            Guid injectionId,
            int index,
            WorkflowTiming errorSource,
            string message,
            string detailMessage)
            : base(jobId, injectionId, index)
        {
            // None of these arguments are checked, so null names appear as empty text in ToString.
            this.ExperimentName = experimentName;
            this.InjectionName = injectionName;
            this.GroupId = groupId;
            this.ErrorSource = errorSource;
            this.Message = message;
            this.DetailMessage = detailMessage;
        }

        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        public override string Name => _className ?? (_className = this.GetType().Name);

        /// <summary>
        /// Gets where in the workflow did the error occur.
        /// </summary>
        public WorkflowTiming ErrorSource { get; }

        /// <summary>
        /// Gets the experiment name the injection belongs to.
        /// </summary>
        public string ExperimentName { get; }

        /// <summary>
        /// Gets the injection name.
        /// </summary>
        public string InjectionName { get; }

        /// <summary>
        /// Gets or sets the injection group id to which it belongs.
        /// </summary>
        public string GroupId { get; internal set; }

        /// <summary>
        /// Gets the error message.
        /// </summary>
        public string Message { get; }

        /// <summary>
        /// Gets the detailed error message.
        /// </summary>
        public string DetailMessage { get; }

        /// <summary>
        /// ToString
        /// </summary>
        /// <returns>Description of the error.</returns>
        public override string ToString()
        {
            string groupId = " ";
            // A null group id, or one containing "GroupIdForV0100", leaves just a single space in
            // the message.
            if (this.GroupId != null && !this.GroupId.Contains("GroupIdForV0100"))
            {
                groupId = " of group " + this.GroupId + " ";
            }

            // Example: "Exp", index 2, "Inj", group "G" gives " Exp experiment stopped. An error
            // occurred at injection 2 - Inj of group G during {ErrorSource}."
            return string.Format(" {0} experiment stopped. An error occurred at injection {1} - {2}{3}during {4}.", this.ExperimentName, this.Index, this.InjectionName, groupId, this.ErrorSource);
        }
    }
}
