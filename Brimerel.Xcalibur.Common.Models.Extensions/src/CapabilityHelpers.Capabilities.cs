using System.Collections.Generic;
using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities;

namespace Brimerel.Xcalibur.Common.Models.Extensions
{
    public static partial class CapabilityHelpers
    {
        /// <summary>
        /// Returns the capability stored under T's capability type, or default when the dictionary
        /// is null or holds no entry for that type.
        /// </summary>
        public static T GetCapabilityInfoByCapabilityType<T>(IDictionary<CapabilityTypes, BaseCapability> capabilities) where T : BaseCapability
        {
            if (capabilities == null
                || !capabilities.TryGetValue(CapabilityInternalHelpers.GetCapabilityTypeByCapability<T>(), out var capability))
            {
                return default;
            }
            return capability as T;
        }
    }
}
