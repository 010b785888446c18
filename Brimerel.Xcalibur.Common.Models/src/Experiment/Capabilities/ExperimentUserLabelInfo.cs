namespace Brimerel.Xcalibur.Common.Models.Experiment.Capabilities
{
    /// <summary>
    /// User label information contained within the Experiment capability.
    /// </summary>
    public sealed class ExperimentUserLabelInfo
    {
        /// <summary>
        /// Gets the total number of user label strings
        /// </summary>
        public const int TotalNumUserLabels = 20;

        /// <summary>
        /// Gets the index to the user label which contains capability information
        /// </summary>
        public const int IndexToCapabilities = 19;
    }
}
