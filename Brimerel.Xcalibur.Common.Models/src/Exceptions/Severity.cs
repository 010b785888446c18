namespace Brimerel.Xcalibur.Common.Models.Exceptions
{
    /// <summary>
    /// An enum representing the various levels of severity.
    /// </summary>
    public enum Severity
    {
        /// <summary>
        /// The incorrect state for an acquisition was reached.
        /// </summary>
        Warning = 1,
        /// <summary>
        /// A step in the creation of the acquisition settings for a given vendor resulted in an error.  This method should prevent the acquisition from running.
        /// </summary>
        Error = 2,
        /// <summary>
        /// An invalid argument was passed to the validate or createAcquisitionSettings function.
        /// </summary>
        Fatal = 3
    }
}
