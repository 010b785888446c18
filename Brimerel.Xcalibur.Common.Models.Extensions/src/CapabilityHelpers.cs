/*
 * Builds default capability objects and capability data for a set of capability types, and reads
 * capability info back from experiment user labels. Public helpers in CapabilityHelpers turn a
 * type list, or a combined CapabilityTypes value split by CapabilityFlagsToList, into type/object
 * pairs. The internal factories and type lookups in CapabilityInternalHelpers do the mapping
 * between CapabilityTypes and concrete classes. JSON passes through JsonTypeNameSerializer in both
 * directions, so stored text must carry the type names that serializer writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities;
using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities.Data;

namespace Brimerel.Xcalibur.Common.Models.Extensions
{
    public static partial class CapabilityHelpers
    {
        /// <summary>
        /// The result keeps the input's order and duplicates; a type CreateCapability does not know
        /// still gets a pair, with a null value.
        /// </summary>
        public static IEnumerable<KeyValuePair<CapabilityTypes, BaseCapability>> CreateCapabilitiesDefaults(IEnumerable<CapabilityTypes> capabilityTypes)
        {
            var pairs = new List<KeyValuePair<CapabilityTypes, BaseCapability>>();
            foreach (var capabilityType in capabilityTypes)
            {
                pairs.Add(new KeyValuePair<CapabilityTypes, BaseCapability>(
                    capabilityType,
                    CapabilityInternalHelpers.CreateCapability(capabilityType)));
            }
            return pairs;
        }

        /// <summary>
        /// Only GhInfo and ReInject map to data classes, so an ExtraColumns entry yields a pair
        /// whose value is null, not an exception.
        /// </summary>
        public static IEnumerable<KeyValuePair<CapabilityTypes, BaseCapabilityData>> CreateCapabilityDataDefaults(IEnumerable<CapabilityTypes> capabilityTypes)
        {
            var pairs = new List<KeyValuePair<CapabilityTypes, BaseCapabilityData>>();
            foreach (var capabilityType in capabilityTypes)
            {
                pairs.Add(new KeyValuePair<CapabilityTypes, BaseCapabilityData>(
                    capabilityType,
                    CapabilityInternalHelpers.CreateCapabilityData(capabilityType)));
            }
            return pairs;
        }

        /// <summary>
        /// Splits the combined value into single members first, so each member gets its own pair
        /// rather than one lookup on the combined value.
        /// </summary>
        public static IEnumerable<KeyValuePair<CapabilityTypes, BaseCapabilityData>> CreateCapabilityDataDefaults(CapabilityTypes capabilityTypes)
        {
            var typesList = CapabilityFlagsToList(capabilityTypes);
            return CreateCapabilityDataDefaults(typesList);
        }

        /// <summary>
        /// Returns default (null for a class T) when the labels are null, too short to reach the
        /// capabilities slot, hold only whitespace there, or hold JSON that deserializes to null.
        /// </summary>
        public static T GetCapabilityInfoFromExperimentUserLabels<T>(string[] experimentUserLabels) where T : BaseCapability
        {
            if (experimentUserLabels != null
                && experimentUserLabels.Length > ExperimentUserLabelInfo.IndexToCapabilities
                && !string.IsNullOrWhiteSpace(experimentUserLabels[ExperimentUserLabelInfo.IndexToCapabilities]))
            {
                var extensionInfoJson = experimentUserLabels[ExperimentUserLabelInfo.IndexToCapabilities];
                // Malformed JSON or a type name the serializer's binder rejects throws here rather
                // than returning default.
                var seqExtInfo = JsonTypeNameSerializer.Deserialize<SequenceExtensionInfo>(extensionInfoJson);
                return seqExtInfo == null
                    ? default
                    : GetCapabilityInfoByCapabilityType<T>(seqExtInfo.Capabilities);
            }
            else return default;
        }

        /// <summary>
        /// Relies on ToString listing member names separated by commas, e.g. GhInfo with ReInject
        /// gives "GhInfo, ReInject", which splits into "GhInfo" and " ReInject". Enum.Parse accepts
        /// the leading space, so each piece parses back to one member.
        /// </summary>
        public static IEnumerable<CapabilityTypes> CapabilityFlagsToList(CapabilityTypes capabilityTypes)
        {
            var flagStrings = capabilityTypes.ToString().Split(',');
            return flagStrings.Select(flag => (CapabilityTypes)Enum.Parse(typeof(CapabilityTypes), flag)).ToList();
        }
    }

    internal static class CapabilityInternalHelpers
    {
        public static string GetNewSampleExtensionInfoJson(BaseCapabilityData[] dataList)
        {
            var extensionInfo = new SampleExtensionInfo();
            extensionInfo.SetCapabilityData(dataList);
            return JsonTypeNameSerializer.Serialize(extensionInfo);
        }

        /// <summary>
        /// Matches with "is", so a subclass of a known data type maps to its base's capability
        /// type; null data matches nothing and throws.
        /// </summary>
        public static CapabilityTypes GetCapabilityTypeByData(BaseCapabilityData data)
        {
            if (data is GhInjectionData) return CapabilityTypes.GhInfo;
            if (data is ReInjectData) return CapabilityTypes.ReInject;
            throw new Exception("Unknown capability type");
        }

        /// <summary>
        /// Compares exact types, unlike the instance overload above, so subclasses of these
        /// capability classes throw.
        /// </summary>
        public static CapabilityTypes GetCapabilityTypeByCapability<T>() where T : BaseCapability
        {
            if (typeof(T) == typeof(ExtraColumnsCapability)) return CapabilityTypes.ExtraColumns;
            if (typeof(T) == typeof(GhInfoCapability)) return CapabilityTypes.GhInfo;
            if (typeof(T) == typeof(ReInjectCapability)) return CapabilityTypes.ReInject;
            throw new Exception("Unknown capability type");
        }

        public static CapabilityTypes GetCapabilityTypeByData<T>() where T : BaseCapabilityData
        {
            if (typeof(T) == typeof(GhInjectionData)) return CapabilityTypes.GhInfo;
            if (typeof(T) == typeof(ReInjectData)) return CapabilityTypes.ReInject;
            throw new Exception("Unknown capability type");
        }

        /// <summary>
        /// Returns null, not an exception, for any value outside the three cases, including
        /// combined values.
        /// </summary>
        public static BaseCapability CreateCapability(CapabilityTypes capabilityType)
        {
            switch (capabilityType)
            {
                case CapabilityTypes.ExtraColumns:
                    return new ExtraColumnsCapability();
                case CapabilityTypes.GhInfo:
                    return new GhInfoCapability();
                case CapabilityTypes.ReInject:
                    return new ReInjectCapability();
                default:
                    return null;
            }
        }

        /// <summary>
        /// ExtraColumns has no data class here and falls through to null.
        /// </summary>
        public static BaseCapabilityData CreateCapabilityData(CapabilityTypes capabilityType)
        {
            switch (capabilityType)
            {
                case CapabilityTypes.GhInfo:
                    return new GhInjectionData();
                case CapabilityTypes.ReInject:
                    return new ReInjectData();
            }
            return null;
        }
    }
}
