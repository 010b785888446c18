/*
 * Stores and loads a SequenceExtensionInfo as JSON in the capabilities slot of a sequence's
 * UserPrivateLabel array, through JsonTypeNameSerializer. Setting never creates or grows the
 * array, and getting returns null whenever the slot cannot be read or is blank.
 */
using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities;
using ThermoFisher.CommonCore.Data.Interfaces;

namespace Brimerel.Xcalibur.Common.Models.Extensions
{
    public static class SequenceInfoExtensions
    {
        public static void SetExtensionInfo(this ISequenceInfo sequenceInfo, SequenceExtensionInfo seqExtInfo)
        {
            if (sequenceInfo == null || seqExtInfo == null || sequenceInfo.UserPrivateLabel == null)
                return;

            // An array too short to reach the slot is left as it is, and the call returns without
            // signalling that nothing was written.
            if (sequenceInfo.UserPrivateLabel.Length > SequenceUserLabelInfo.IndexToCapabilities)
            {
                sequenceInfo.UserPrivateLabel[SequenceUserLabelInfo.IndexToCapabilities] = JsonTypeNameSerializer.Serialize(seqExtInfo);
            }
        } 
         
        public static SequenceExtensionInfo GetExtensionInfo(this ISequenceInfo sequenceInfo)
        {
            // A null UserPrivateLabel or one with 14 or fewer entries gives null, like a blank slot.
            var extensionInfoJson = sequenceInfo?.UserPrivateLabel?.Length > SequenceUserLabelInfo.IndexToCapabilities
                ? sequenceInfo.UserPrivateLabel[SequenceUserLabelInfo.IndexToCapabilities]
                : null;
            // Malformed JSON or a type name the binder rejects still throws from the deserializer.
            return string.IsNullOrWhiteSpace(extensionInfoJson)
                ? null
                : JsonTypeNameSerializer.Deserialize<SequenceExtensionInfo>(extensionInfoJson);
        }
    }
}
