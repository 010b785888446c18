/*
 * Extension methods that fill the CapabilityData dictionary of a SampleExtensionInfo, keyed by the
 * capability type each data object maps to. One adds or replaces a single entry; the other
 * replaces the whole dictionary.
 */
using System.Collections.Generic;
using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities;
using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities.Data;

namespace Brimerel.Xcalibur.Common.Models.Extensions
{
    public static class SampleExtensionInfoExtensions
    {
        public static void AddCapabilityData<T>(this SampleExtensionInfo sampleExtInfo, T data) where T : BaseCapabilityData
        {
            var key = CapabilityInternalHelpers.GetCapabilityTypeByData(data);
            // The dictionary is created on first use; later calls overwrite any entry with the
            // same key.
            if (sampleExtInfo.CapabilityData == null)
            {
                sampleExtInfo.CapabilityData = new Dictionary<CapabilityTypes, BaseCapabilityData>()
                {
                    { key, data },
                };
            }
            else
            {
                sampleExtInfo.CapabilityData[key] = data;
            }
        }

        public static void SetCapabilityData(
            this SampleExtensionInfo sampleExtInfo,
            BaseCapabilityData[] dataList)
        {
            var dictionary = new Dictionary<CapabilityTypes, BaseCapabilityData>();
            foreach (var data in dataList)
            {
                var key = CapabilityInternalHelpers.GetCapabilityTypeByData(data);
                // Add throws on a second item of the same capability type, and an unknown type
                // throws earlier; in both cases the existing dictionary stays unchanged because it
                // is only replaced after the loop.
                dictionary.Add(key, data);
            }
            sampleExtInfo.CapabilityData = dictionary;
        }
    }
}
