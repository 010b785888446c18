using System.Security.AccessControl;

namespace Brimerel.Xcalibur.Common.Models.GatesheadConfiguration
{
    /// <summary>Represents a Gatehead Configuration Response.</summary>
    public class GatesheadConfigurationResponse
    {
        /// <summary>Gets or sets the type of the Gatehead configuration.</summary>
        /// <value>The type of the Gatehead.</value>
        public GhConfigurationType GatesheadConfigurationType { get; set; }

        /// <summary>
        /// Gets a value indicating whether this instance is full gatesheadhead configuration.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is full gatesheadhead configuration; otherwise, <c>false</c>.
        /// </value>
        public bool IsFullGatesheadConfiguration => GatesheadConfigurationType == GhConfigurationType.FullGh;


        /// <summary>Gets or sets whether or not the Lc module can support tandem mode capability.</summary>
        /// <value>Returns true if the system can support tandem mode.</value>
        public bool CanLcSupportTandemMode { get; set; }

        /// <summary>Gets or sets the ms module information.</summary>
        /// <value>The ms module information.</value>
        public ModuleInfo MsModuleInfo { get; set; }


        /// <summary>Gets or sets the lc information.</summary>
        /// <value>The lc information.</value>
        public LcModuleInfo AsModuleInfo { get; set; }
    }
}
