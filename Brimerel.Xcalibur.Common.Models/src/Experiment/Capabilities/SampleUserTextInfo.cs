namespace Brimerel.Xcalibur.Common.Models.Experiment.Capabilities
{
    /// <summary>
    /// User text information contained within the Experiment capability.
    /// </summary>
    public sealed class SampleUserTextInfo
    {
        /// <summary>
        /// Gets maximum number of public user texts
        /// </summary>
        public const int MaxPublicUserTexts = 5;

        /// <summary>
        /// Gets the maximum number of private user texts
        /// </summary>
        public const int MaxPrivateUserTexts = 15;

        /// <summary>
        /// Gets the total number of user text strings
        /// </summary>
        public const int TotalNumUserTexts = 20;

        /// <summary>
        /// Gets the index to the user text which contains capability information
        /// </summary>
        public const int IndexToCapabilities = 19;
    }
}
