using System;

namespace Brimerel.Xcalibur.Common.Models
{
    /// <summary>
    /// Event args to handle acquisition event
    /// </summary>
    public class AcqEventArgs : EventArgs
    {
        /// <summary>
        /// Gets the job identifier.
        /// </summary>
        /// <value>The job identifier.</value>
        public string JobId { get; }

        /// <summary>
        /// Gets the name of the event.
        /// </summary>
        public string EventName { get; }

        /// <summary>
        /// Gets the original event args.
        /// </summary>
        /// <value>The original event args.</value>
        public EventArgs OriginalEventArgs { get; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="jobId">acquisition job guid.</param>
        /// <param name="eventName">event name.</param>
        /// <param name="args">original event args.</param>
        public AcqEventArgs(string jobId, string eventName, EventArgs args)
        {
            // The values are stored as given, with no null checks, so any of them may be null.
            JobId = jobId;
            EventName = eventName;
            OriginalEventArgs = args;
        }
    }

    /// <summary>
    /// Event args to handle an acquisition event of an injection
    /// </summary>
    public class AcqInjectionEventArgs : AcqEventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="sequenceId">sequence guid.</param>
        /// <param name="injectionId">injection guid.</param>
        /// <param name="jobId">acquisition job guid.</param>
        /// <param name="eventName">event name.</param>
        /// <param name="args">original event args.</param>
        public AcqInjectionEventArgs(Guid sequenceId, Guid injectionId, string jobId = "", string eventName = "", EventArgs args = null)
            : base(jobId, eventName, args)
        {
            // SequenceId is get-only and fixed here, while InjectionId can still be reassigned
            // later.
            SequenceId = sequenceId;
            InjectionId = injectionId;
            // ErrorMessage starts empty rather than null, so readers can test its length without a
            // null check.
            ErrorMessage = string.Empty;
        }

        /// <summary>
        /// Gets or sets the injection identifier.
        /// </summary>
        public Guid InjectionId { get; set; }

        /// <summary>
        /// Gets the sequence identifier.
        /// </summary>
        public Guid SequenceId { get; }

        /// <summary>
        /// Gets or sets the error message.
        /// </summary>
        public string ErrorMessage { get; set; }
    }
}
