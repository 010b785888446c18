/*
 * Pins down how capability and extension data are created, serialized and stored in sample and
 * sequence text slots. Capability defaults are built per type from an array or from flags, written
 * as JSON that keeps each value's type name, read back only for allowed types, and found in index
 * 19 of the experiment user labels. Sample extension info lives in UserText[19] and sequence
 * extension info in UserPrivateLabel[14], and arrays too short for these slots are left as they
 * are. The last test checks which parts of an experiment the copy helpers duplicate and which they
 * share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimerel.Xcalibur.Common.Models.Experiment;
using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities;
using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities.Data;
using Brimerel.Xcalibur.Common.Models.Extensions;
using Brimerel.Xcalibur.Common.Models.SequenceData.Models;
using Newtonsoft.Json;
using ThermoFisher.CommonCore.Data.Interfaces;
using Xunit;

namespace Brimerel.Xcalibur.Tests
{
    /// <summary>A sequence as the library's callers hand it in.</summary>
    public class SequenceInfo : ISequenceInfo
    {
        public string[] UserPrivateLabel { get; set; }
    }

    public class ExtensionTests
    {
        /// <summary>
        /// Builds the text these tests put at index 19 of the user labels: a SequenceExtensionInfo
        /// holding the default capability for each given type, written by JsonTypeNameSerializer so
        /// each value keeps its concrete type.
        /// </summary>
        private static string SequenceLabel(params CapabilityTypes[] types) =>
            JsonTypeNameSerializer.Serialize(new SequenceExtensionInfo
            {
                Capabilities = CapabilityHelpers.CreateCapabilitiesDefaults(types).ToDictionary(p => p.Key, p => p.Value),
            });

        /// <summary>
        /// Twenty labels, all empty except index 19, the one these tests fill; a length of 20 is
        /// the least that has an index 19.
        /// </summary>
        private static string[] Labels(string label19)
        {
            var labels = Enumerable.Repeat(string.Empty, 20).ToArray();
            labels[19] = label19;
            return labels;
        }

        [Fact]
        public void CapabilityDefaults_AreCreatedPerType()
        {
            // Handed in as an array, the types come back as pairs in the same order, and None
            // still yields a pair whose value is null.
            var capabilities = CapabilityHelpers.CreateCapabilitiesDefaults(new[]
            {
                CapabilityTypes.ExtraColumns, CapabilityTypes.GhInfo, CapabilityTypes.ReInject, CapabilityTypes.None,
            }).ToList();
            // ExtraColumns has a capability default but no data default, so its value is null,
            // while ReInject gets ReInjectData.
            var data = CapabilityHelpers.CreateCapabilityDataDefaults(new[] { CapabilityTypes.ReInject, CapabilityTypes.ExtraColumns }).ToList();
            // Given as flags, the pairs come in a fixed order, ReInject before GhInfo, since OR-ed
            // flags carry no order of their own; CapabilityFlagsToList likewise puts ExtraColumns
            // before GhInfo.
            var flagData = CapabilityHelpers.CreateCapabilityDataDefaults(CapabilityTypes.GhInfo | CapabilityTypes.ReInject).ToList();

            Assert.IsType<ExtraColumnsCapability>(capabilities[0].Value);
            Assert.IsType<GhInfoCapability>(capabilities[1].Value);
            Assert.IsType<ReInjectCapability>(capabilities[2].Value);
            Assert.Null(capabilities[3].Value);
            Assert.IsType<ReInjectData>(data[0].Value);
            Assert.Null(data[1].Value);
            Assert.Equal(new[] { CapabilityTypes.ReInject, CapabilityTypes.GhInfo }, flagData.Select(p => p.Key));
            Assert.IsType<ReInjectData>(flagData[0].Value);
            Assert.IsType<GhInjectionData>(flagData[1].Value);
            Assert.Equal(new[] { CapabilityTypes.ExtraColumns, CapabilityTypes.GhInfo },
                CapabilityHelpers.CapabilityFlagsToList(CapabilityTypes.GhInfo | CapabilityTypes.ExtraColumns));
        }

        [Fact]
        public void CapabilityFromUserLabels_ReadsLabel19()
        {
            // The label holds both GhInfo and ReInject, so each type is found on its own; a
            // NumberOfPumps of 1 is what the default GhInfoCapability carries.
            var labels = Labels(SequenceLabel(CapabilityTypes.GhInfo, CapabilityTypes.ReInject));

            var ghInfo = CapabilityHelpers.GetCapabilityInfoFromExperimentUserLabels<GhInfoCapability>(labels);

            Assert.NotNull(ghInfo);
            Assert.Equal(1, ghInfo.NumberOfPumps);
            Assert.NotNull(CapabilityHelpers.GetCapabilityInfoFromExperimentUserLabels<ReInjectCapability>(labels));
        }

        [Fact]
        public void CapabilityFromUserLabels_IsDefaultWhenLabel19IsMissingBlankOrOther()
        {
            // Each case gives null rather than throwing: no array, a 19-element array with no
            // index 19, a blank label, a label whose capabilities lack GhInfo, and a null
            // capability set.
            Assert.Null(CapabilityHelpers.GetCapabilityInfoFromExperimentUserLabels<GhInfoCapability>(null));
            Assert.Null(CapabilityHelpers.GetCapabilityInfoFromExperimentUserLabels<GhInfoCapability>(new string[19]));
            Assert.Null(CapabilityHelpers.GetCapabilityInfoFromExperimentUserLabels<GhInfoCapability>(Labels(" ")));
            Assert.Null(CapabilityHelpers.GetCapabilityInfoFromExperimentUserLabels<GhInfoCapability>(Labels(SequenceLabel(CapabilityTypes.ReInject))));
            Assert.Null(CapabilityHelpers.GetCapabilityInfoByCapabilityType<GhInfoCapability>(null));
        }

        [Fact]
        public void JsonTypeNameSerializer_RoundTripsByTypeName()
        {
            var sample = new SampleExtensionInfo();
            sample.SetCapabilityData(new BaseCapabilityData[]
            {
                new GhInjectionData { GhCardPosition = "Right" }, new ReInjectData { DisplayRowNumber = 5 },
            });

            // Each value is written with a $type name, so reading back restores the concrete
            // GhInjectionData and ReInjectData, keyed by the capability type each belongs to, with
            // GhInjectionData under GhInfo.
            var json = JsonTypeNameSerializer.Serialize(sample);
            var back = JsonTypeNameSerializer.Deserialize<SampleExtensionInfo>(json);
            var sequence = JsonTypeNameSerializer.Deserialize<SequenceExtensionInfo>(SequenceLabel(CapabilityTypes.ExtraColumns, CapabilityTypes.GhInfo));

            Assert.Contains("\"$type\"", json);
            Assert.Equal("Right", Assert.IsType<GhInjectionData>(back.CapabilityData[CapabilityTypes.GhInfo]).GhCardPosition);
            Assert.Equal(5, Assert.IsType<ReInjectData>(back.CapabilityData[CapabilityTypes.ReInject]).DisplayRowNumber);
            Assert.IsType<ExtraColumnsCapability>(sequence.Capabilities[CapabilityTypes.ExtraColumns]);
            Assert.IsType<GhInfoCapability>(sequence.Capabilities[CapabilityTypes.GhInfo]);
            // Blank input deserializes to null instead of throwing.
            Assert.Null(JsonTypeNameSerializer.Deserialize<SampleExtensionInfo>(" "));
        }

        [Theory]
        [InlineData("System.IO.FileInfo, System.IO.FileSystem")]
        [InlineData("System.Collections.Generic.List`1[[System.IO.FileInfo, System.IO.FileSystem]], System.Private.CoreLib")]
        [InlineData("No.Such.Type, Nowhere")]
        public void JsonTypeNameSerializer_RefusesTypesOutsideTheAllowedSet(string typeName)
        {
            // Each name fails the allowed-set check even with object as the target: a type outside
            // the set, that same type nested as a generic argument, and a name that resolves to no
            // type; all surface as JsonSerializationException.
            var json = "{\"$type\":\"" + typeName + "\"}";

            Assert.Throws<JsonSerializationException>(() => JsonTypeNameSerializer.Deserialize<object>(json));
        }

        [Fact]
        public void SampleExtensionInfo_AddsAndSetsCapabilityData()
        {
            var info = new SampleExtensionInfo();
            var first = new GhInjectionData { GhCardPosition = "Left" };
            var second = new GhInjectionData { GhCardPosition = "Right" };

            // Adding keys the data by its capability type, so the second GhInjectionData replaces
            // the first and the count stays at 2 alongside the ReInjectData.
            info.AddCapabilityData(first);
            info.AddCapabilityData(new ReInjectData());
            info.AddCapabilityData(second);
            Assert.Equal(2, info.CapabilityData.Count);
            Assert.Same(second, info.CapabilityData[CapabilityTypes.GhInfo]);

            // SetCapabilityData replaces the whole set, and two entries of one capability type in
            // a single call throw ArgumentException rather than letting the later one win.
            info.SetCapabilityData(new BaseCapabilityData[] { first });
            Assert.Same(first, Assert.Single(info.CapabilityData).Value);
            Assert.Throws<ArgumentException>(() => info.SetCapabilityData(new BaseCapabilityData[] { first, second }));
        }

        [Fact]
        public void ExtensionInfo_IsStoredInSampleUserText19AndSequenceLabel14()
        {
            var sampleInfo = new SampleExtensionInfo();
            sampleInfo.AddCapabilityData(new GhInjectionData { GhCardPosition = "Left" });
            // CopyUserText(null) gives an array with room for index 19, and a 15-element label
            // array has an index 14, so both extension infos have a slot to go into.
            var sample = new SampleInformationModel { UserText = SampleInformationModel.CopyUserText(null) };
            var sequence = new SequenceInfo { UserPrivateLabel = new string[15] };

            sample.SetExtensionInfo(sampleInfo);
            sequence.SetExtensionInfo(new SequenceExtensionInfo { UserTextIndex = 7 });

            // Both slots hold the JSON text, and reading it back restores the capability data and
            // the UserTextIndex of 7.
            Assert.StartsWith("{", sample.UserText[19]);
            Assert.Equal("Left", ((GhInjectionData)sample.GetExtensionInfo().CapabilityData[CapabilityTypes.GhInfo]).GhCardPosition);
            Assert.StartsWith("{", sequence.UserPrivateLabel[14]);
            Assert.Equal(7, sequence.GetExtensionInfo().UserTextIndex);
        }

        [Fact]
        public void ExtensionInfo_IsLeftAloneWhereNoSlotIsFree()
        {
            // Arrays one short of the slot, 19 and 14 elements, make the setters do nothing rather
            // than throw, and the getters return null for them.
            var shortSample = new SampleInformationModel { UserText = new string[19] };
            var shortSequence = new SequenceInfo { UserPrivateLabel = new string[14] };

            shortSample.SetExtensionInfo(new SampleExtensionInfo());
            shortSequence.SetExtensionInfo(new SequenceExtensionInfo());

            Assert.All(shortSample.UserText, Assert.Null);
            Assert.All(shortSequence.UserPrivateLabel, Assert.Null);
            Assert.Null(shortSample.GetExtensionInfo());
            // A slot that exists but holds null also reads back as null.
            Assert.Null(new SampleInformationModel { UserText = new string[20] }.GetExtensionInfo());
            Assert.Null(new SequenceInfo { UserPrivateLabel = new string[15] }.GetExtensionInfo());
        }

        [Fact]
        public void ExperimentHelpers_CopyTheExperiment()
        {
            // Exp, /data and Full Name are the values the asserts expect ModelTests.NewExperiment
            // to put on the source; the four fields set here make their own copy visible.
            var source = ModelTests.NewExperiment("one", "two");
            source.ExperimentType = "type";
            source.Ms2Method = "ms2";
            source.SelectPycoTemplate = true;
            source.SelectedTrayName = "tray";
            var target = new AcqXExperiment();

            // All three helpers write into one target, and the asserts below separate what is
            // copied into new objects from what is shared.
            ExperimentHelpers.CopyExperimentBaseData(source, target);
            ExperimentHelpers.CopyAcqXExperimentData(source, target);
            ExperimentHelpers.CopyExperimentInjections(source.Injections, target);

            Assert.Equal("Exp", target.ExperimentName);
            Assert.Equal("tray", target.SelectedTrayName);
            Assert.Equal("/data", target.StorageFolder);
            // UserLabel and AuditData arrive as equal but new objects, GroupParametersDictionary
            // as the same reference, and each injection as a new object with the same Id.
            Assert.Equal(source.UserLabel, target.UserLabel);
            Assert.NotSame(source.UserLabel, target.UserLabel);
            Assert.Equal("Full Name", target.AuditData.FullName);
            Assert.NotSame(source.AuditData, target.AuditData);
            Assert.Equal("type", target.ExperimentType);
            Assert.Equal("ms2", target.Ms2Method);
            Assert.True(target.SelectPycoTemplate);
            Assert.Same(source.GroupParametersDictionary, target.GroupParametersDictionary);
            Assert.Equal(source.Injections.Select(i => i.Id), target.Injections.Select(i => i.Id));
            Assert.NotSame(source.Injections[0], target.Injections[0]);
        }
    }
}
