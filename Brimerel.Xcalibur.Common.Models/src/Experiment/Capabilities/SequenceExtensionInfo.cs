using System.Collections.Generic;

namespace Brimerel.Xcalibur.Common.Models.Experiment.Capabilities
{
    /// <summary>
    /// Sequence-level capability settings; Capabilities stays null until assigned.
    /// </summary>
    public class SequenceExtensionInfo
    {
        public SequenceExtensionInfo()
        {
            Version = "1.0.0.0";
            // Default user text index is 19 unless set otherwise.
            UserTextIndex = 19;
        }

        public int UserTextIndex { get; set; }

        public string Version { get; set; }

        public IDictionary<CapabilityTypes, BaseCapability> Capabilities { get; set; }
    }
}
