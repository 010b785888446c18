namespace Brimerel.Xcalibur.Common.Models.Experiment.Capabilities
{
    /// <summary>
    /// Constant settings to be used in experiment capabilities. 
    /// </summary>
    public class ExperimentCapabilityConstants
    {
        /// <summary>
        /// AcquireX Capability
        /// </summary>
        public const CapabilityTypes AcquireX = CapabilityTypes.ReInject;

        /// <summary>
        /// Gateshead Capability
        /// </summary>
        public const CapabilityTypes Gateshead = CapabilityTypes.ExtraColumns | CapabilityTypes.GhInfo;
    }
}
