namespace Brimerel.Xcalibur.Common.Models.Experiment.Capabilities
{
    /// <summary>
    /// User label information contained within the Experiment capability.
    /// </summary>
    public sealed class SequenceUserLabelInfo
    {
        /// <summary>
        /// Gets maximum number of public user labels
        /// </summary>
        /// <remarks>
        /// Reserved for OEMs and internal users (e.g., QC applications)
        /// </remarks>
        public const int MaxPublicUserLabels = 5;

        /// <summary>
        /// Gets the maximum number of private user labels
        /// </summary>
        /// <remarks>
        /// Reserved for internal use (e.g., AcquireX, DataCentral, etc.)
        /// </remarks>
        public const int MaxPrivateUserLabels = 15;

        /// <summary>
        /// Gets the total number of user labels strings
        /// </summary>
        public const int TotalNumUserLabels = 20;

        /// <summary>
        /// Gets the index to the user label which contains capability information
        /// </summary>
        public const int IndexToCapabilities = 14;
    }
}
