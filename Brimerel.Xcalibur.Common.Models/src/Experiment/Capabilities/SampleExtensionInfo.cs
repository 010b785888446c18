/*
 * Per-sample capability data keyed by capability type; the dictionary is null until it is
 * assigned.
 */
using System.Collections.Generic;

using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities.Data;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Capabilities
{
    public class SampleExtensionInfo
    {
        public IDictionary<CapabilityTypes, BaseCapabilityData> CapabilityData { get; set; }
    }
}
