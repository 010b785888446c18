using System;

namespace Brimerel.Xcalibur.Common.Models.GatesheadConfiguration
{
    /// <summary>Represents the info of a module.</summary>
    public class ModuleInfo
    {
        /// <summary>
        /// Every string starts empty so IsSame and name building never see null by default.
        /// </summary>
        public ModuleInfo()
        {
            FamilyName = string.Empty;
            ModelName = string.Empty;
            DriverVersion = string.Empty;
            MinMethodVersion = string.Empty;
        }

        /// <summary>Gets or sets the name of the family.</summary>
        /// <value>The name of the family.</value>
        public string FamilyName { get; set; }

        /// <summary>Gets or sets the name of the model.</summary>
        /// <value>The name of the model.</value>
        public string ModelName { get; set; }

        /// <summary>Gets or sets the driver version.</summary>
        /// <value>The driver version.</value>
        public string DriverVersion { get; set; }

        public string MinMethodVersion { get; set; }

        /// <summary>
        /// Only these three fields take part; MinMethodVersion does not affect equality.
        /// </summary>
        public bool IsSame(ModuleInfo source)
        {
            return
                string.Compare(DriverVersion, source?.DriverVersion, StringComparison.OrdinalIgnoreCase) == 0
                && string.Compare(FamilyName, source?.FamilyName, StringComparison.OrdinalIgnoreCase) == 0
                && string.Compare(ModelName, source?.ModelName, StringComparison.OrdinalIgnoreCase) == 0;
        }
    }
}
