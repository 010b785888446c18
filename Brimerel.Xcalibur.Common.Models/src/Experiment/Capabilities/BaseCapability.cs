namespace Brimerel.Xcalibur.Common.Models.Experiment.Capabilities
{
    /// <summary>
    /// Base capability class in sequence data table.
    /// </summary>
    public abstract class BaseCapability
    {
        /// <summary>
        /// Initializes a new instance of <see cref="BaseCapability"/> class.
        /// </summary>
        public BaseCapability()
        {
            this.Version = "0.0.0.0";
            this.Schema = string.Empty;
        }

        /// <summary>
        /// Gets Version number of this capability.
        /// </summary>
        public string Version { get; protected set; }

        /// <summary>
        /// Gets An explanation and description of the content of this capability.
        /// </summary>
        public string Schema { get; protected set; }
    }
}
