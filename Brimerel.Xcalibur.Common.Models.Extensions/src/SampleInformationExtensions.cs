using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities;
using ThermoFisher.CommonCore.Data.Interfaces;

namespace Brimerel.Xcalibur.Common.Models.Extensions
{
    public static class SampleInformationExtensions
    {
        public static void SetExtensionInfo(
            this ISampleInformation sampleInfo,
            SampleExtensionInfo sampleExtInfo)
        {
            if (sampleInfo == null || sampleExtInfo == null)
                return;

            // Slot 19 holds the extension JSON; a missing or shorter array is left untouched rather
            // than created or resized.
            if (sampleInfo.UserText == null || sampleInfo.UserText.Length <= SampleUserTextInfo.IndexToCapabilities)
                return;

            // Overwrites whatever text the user had in slot 19.
            sampleInfo.UserText[SampleUserTextInfo.IndexToCapabilities] = JsonTypeNameSerializer.Serialize(sampleExtInfo);
        }

        public static SampleExtensionInfo GetExtensionInfo(
            this ISampleInformation sampleInfo)
        {
            if (sampleInfo == null)
                return null;

            // Returns null, not an exception, when the array is missing or too short or slot 19 is
            // blank.
            if (sampleInfo.UserText == null || sampleInfo.UserText.Length <= SampleUserTextInfo.IndexToCapabilities)
                return null;

            var extensionInfoJson = sampleInfo.UserText[SampleUserTextInfo.IndexToCapabilities];
            return string.IsNullOrWhiteSpace(extensionInfoJson)
                ? null
                : JsonTypeNameSerializer.Deserialize<SampleExtensionInfo>(extensionInfoJson);
        }
    }
}
