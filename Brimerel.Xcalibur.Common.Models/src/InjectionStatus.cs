namespace Brimerel.Xcalibur.Common.Models
{
    /// <summary>
    /// Overall status of an injection run
    /// </summary>
    public enum InjectionStatus
    {
        /// <summary>
        /// Not running
        /// </summary>
        Pending = 1,
        /// <summary>
        /// Currently being started
        /// </summary>
        Started = 2,
        /// <summary>
        /// Currently running
        /// </summary>
        Acquiring = 3,
        /// <summary>
        /// The workflow is running before the acquisition actually starts
        /// </summary>
        PreAcquiring = 4,
        /// <summary>
        /// The post acquisition run has started
        /// </summary>
        PostAcquiring = 5,
        /// <summary>
        /// The users has aborted the run manually
        /// </summary>
        Aborted = 6,
        /// <summary>
        /// The user stopped the run manually
        /// </summary>
        Stopped = 7,
        /// <summary>
        /// The run completed successfully
        /// </summary>
        Completed = 8,
        /// <summary>
        /// The runned ended in the error state
        /// </summary>
        Error = 9,
        /// <summary>
        /// The Injection was skipped during the run, maybe because the user unchecked the run
        /// </summary>
        Skipped = 10,
        /// <summary>
        /// The injection was deleted
        /// </summary>
        Deleted = 11,
        /// <summary>
        /// The injection post acquiring Pending
        /// </summary>
        PostAcquiringQueued = 14
    }
}
