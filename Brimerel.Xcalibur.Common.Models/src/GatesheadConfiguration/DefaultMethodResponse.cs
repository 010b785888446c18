namespace Brimerel.Xcalibur.Common.Models.GatesheadConfiguration
{
    /// <summary>Represents the default method response.</summary>
    public class DefaultMethodResponse
    {
        /// <summary>Gets or sets the default method file name.</summary>
        /// <value>The default method file name.</value>
        public string DefaultMethodFileName { get; set; }

        /// <summary>Gets or sets the error ID.</summary>
        /// <value>The error ID.</value>
        public ushort ErrorId { get; set; }
    }
}
