using System;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;

using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities;
using ThermoFisher.CommonCore.Data.Business;

namespace Brimerel.Xcalibur.Common.Models.Experiment
{
    /// <summary>
    /// Definition of an injection.
    /// </summary>
    public class Injection : IInjection
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Injection"/> class.
        /// for XML serialization
        /// </summary>
        public Injection()
        {
            // Every new injection gets a fresh Id and AcqSampleId. The copy constructor keeps the
            // source's values instead.
            this.Id = Guid.NewGuid();
            this.AcqSampleId = Guid.NewGuid();
            this.GroupId = null;

            // String members start as empty strings, not null, so a default injection can be read
            // without null checks.
            this.ExperimentName = string.Empty;
            this.ExperimentPath = string.Empty;
            this.RawFileNameWithoutExtension = string.Empty;
            this.RawFileNameWithExtension = string.Empty;
            this.InjectionName = string.Empty;
            this.FullPathToInstrumentMethodFilenameWithExtension = string.Empty;
            this.FullPathToInstrumentMethodFilenameWithoutExtension = string.Empty;
            this.FullPathToProcessingMethodFilenameWithExtension = string.Empty;
            this.FullPathToProcessingMethodFilenameWithoutExtension = string.Empty;
            this.Ms1TemplateMethodFullPath = string.Empty;
            this.Ms2TemplateMethodFullPath = string.Empty;
            this.IntensityFactor = 0;
            this.SelectedPreferredIons = string.Empty;
            this.SimSourceLocation = string.Empty;

            // The mass list defaults to append mode with exclusion rather than inclusion.
            this.IsAppend = true;
            this.IsInclusionMode = false;

            // Every new injection starts as Pending.
            this.Status = InjectionStatus.Pending;

            // UserText
            this.InitUserText();

            // Extension Data
            this.InjExtData = new InjectionExtensionData();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Injection"/> class, performing a complete copy.
        /// </summary>
        /// <param name="injection">Injection object to copy</param>
        public Injection(IInjection injection)
        {
            // This is a full copy that keeps Id, so the copy and the source count as the same
            // injection.
            this.Id = injection.Id;
            this.GroupId = injection.GroupId;
            this.AcqSampleId = injection.AcqSampleId;
            this.Action = injection.Action;
            this.ExperimentName = injection.ExperimentName;
            this.ExperimentPath = injection.ExperimentPath;
            // FullPathToInstrumentMethodFilenameWithoutExtension is also assigned again further
            // down. The later assignment takes the same value.
            this.FromLegacySequenceEditor = injection.FromLegacySequenceEditor;
            this.FullPathToInstrumentMethodFilenameWithoutExtension = injection.FullPathToInstrumentMethodFilenameWithoutExtension;
            this.InjectionName = injection.InjectionName;
            this.InjectionVolume = injection.InjectionVolume;
            this.FullPathToInstrumentMethodFilenameWithExtension = injection.FullPathToInstrumentMethodFilenameWithExtension;
            this.FullPathToInstrumentMethodFilenameWithoutExtension = injection.FullPathToInstrumentMethodFilenameWithoutExtension;
            this.FullPathToProcessingMethodFilenameWithExtension = injection.FullPathToProcessingMethodFilenameWithExtension;
            this.FullPathToProcessingMethodFilenameWithoutExtension = injection.FullPathToProcessingMethodFilenameWithoutExtension;
            this.IsPostActionSynchronous = injection.IsPostActionSynchronous;
            this.PathToRawFileDirectory = injection.PathToRawFileDirectory;
            this.PostAction = injection.PostAction;
            this.PreAction = injection.PreAction;
            this.RawFileNameWithExtension = injection.RawFileNameWithExtension;
            this.RawFileNameWithoutExtension = injection.RawFileNameWithoutExtension;
            this.SampleId = injection.SampleId;
            this.Status = injection.Status;
            this.Type = injection.Type;
            this.VialPosition = injection.VialPosition;
            this.IntensityFactor = injection.IntensityFactor;
            this.SelectedPreferredIons = injection.SelectedPreferredIons;
            this.ExclusionWindowSeconds = injection.ExclusionWindowSeconds;
            this.AutomaticallyAddIsotopes = injection.AutomaticallyAddIsotopes;
            this.ExclusionPeakWindowExtensionSeconds = injection.ExclusionPeakWindowExtensionSeconds;
            this.InclusionPeakWindowExtensionSeconds = injection.InclusionPeakWindowExtensionSeconds;
            // IsAdhoc is set to false first and then overwritten from the source below. The source
            // value is the one that remains.
            this.IsAdhoc = false;
            this.Ms1TemplateMethodFullPath = injection.Ms1TemplateMethodFullPath;
            this.Ms2TemplateMethodFullPath = injection.Ms2TemplateMethodFullPath;
            this.IsAdhoc = injection.IsAdhoc;
            this.SimSourceLocation = injection.SimSourceLocation;
            this.MassListName = injection.MassListName;
            this.MassListNextName = injection.MassListNextName;
            this.BlockId = injection.BlockId;
            this.IsAppend = injection.IsAppend;
            this.IsInclusionMode = injection.IsInclusionMode;
            this.SupportedDevice = injection.SupportedDevice;
            this.SupportedModel = injection.SupportedModel;
            this.InstrumentFamily = injection.InstrumentFamily;

            // UserText
            this.InitUserText();
            if ((injection.UserText != null) && (injection.UserText.Length > 0))
            {
                // CopyTo throws ArgumentException if the source has more than 20 elements. A
                // shorter source fills only the leading slots.
                injection.UserText.CopyTo(this.UserText, 0);
            }

            // Extension Data
            this.InjExtData = new InjectionExtensionData(injection.InjExtData);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Injection"/> class with an injection that
        /// was part of a SampleInformation object.
        /// </summary>
        /// <param name="sample">Non-AcquireX injection object to copy</param>
        public Injection(SampleInformation sample)
            : this()
        {
            // Chaining to the default constructor first gives this injection fresh ids, Pending
            // status and default extension data. Only the fields below come from the sample.
            this.ExperimentPath = sample.Path;
            this.InjectionName = sample.SampleName;
            // The ".raw" extension is appended to the sample's raw file name.
            // RawFileNameWithoutExtension stays empty.
            this.RawFileNameWithExtension = sample.RawFileName + ".raw";
            this.InjectionVolume = sample.InjectionVolume;
            this.VialPosition = sample.Vial;
            this.FullPathToInstrumentMethodFilenameWithoutExtension = sample.InstrumentMethodFile;
            this.FullPathToProcessingMethodFilenameWithoutExtension = sample.ProcessingMethodFile;
            this.SampleId = sample.SampleId;

            // UserText
            this.InitUserText();
            if ((sample.UserText != null) && (sample.UserText.Length > 0))
            {
                sample.UserText.CopyTo(this.UserText, 0);
            }
        }

        /// <summary>
        /// Gets the injection id.
        /// </summary>
        [JsonProperty]
        public Guid Id { get; internal set; }

        /// <summary>
        /// AcquireX: Gets or sets the group id.
        /// </summary>
        public string GroupId { get; set; }

        /// <summary>
        /// AcquireX: Gets or sets the acquisition sample id.
        /// </summary>
        public Guid AcqSampleId { get; set; }

        /// <summary>
        /// Gets or sets the type associated with the injection.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the post-acquisition to perform on the batch.
        /// </summary>
        public string PostAction { get; set; }

        /// <summary>
        /// Gets or sets the action to perform on the batch.
        /// </summary>
        public string Action { get; set; }

        /// <summary>
        /// Gets or sets the pre-acquisition action to perform on the batch.
        /// </summary>
        public string PreAction { get; set; }

        /// <summary>
        /// Gets or sets the location to store the raw file.
        /// </summary>
        public string PathToRawFileDirectory { get; set; }

        /// <summary>
        /// Gets or sets the name of the raw file with the extension.
        /// </summary>
        public string RawFileNameWithExtension { get; set; }

        /// <summary>
        /// Gets or sets the name of the raw file without the extension.
        /// </summary>
        public string RawFileNameWithoutExtension { get; set; }

        /// <summary>
        /// Gets or sets the full path to the instrument method without the extension.
        /// </summary>
        public string FullPathToInstrumentMethodFilenameWithoutExtension { get; set; }

        /// <summary>
        /// Gets or sets the full path to the processing method without the extension.
        /// </summary>
        public string FullPathToProcessingMethodFilenameWithoutExtension { get; set; }

        /// <summary>
        /// Gets or sets the full path to the instrument method with the extension.
        /// </summary>
        public string FullPathToInstrumentMethodFilenameWithExtension { get; set; }

        /// <summary>
        /// Gets or sets the full path to the processing method with the extension.
        /// </summary>
        public string FullPathToProcessingMethodFilenameWithExtension { get; set; }

        /// <summary>
        /// Gets or sets the volume to inject into the device.
        /// </summary>
        public double InjectionVolume { get; set; }

        /// <summary>
        /// Gets or sets the name for the injection.
        /// </summary>
        public string InjectionName { get; set; }

        /// <summary>
        /// Gets or sets the vial position.
        /// </summary>
        public string VialPosition { get; set; }

        /// <summary>
        /// Gets or sets the name of the experiment to which the injection belongs.
        /// </summary>
        public string ExperimentName { get; set; }

        /// <summary>
        /// Gets or sets the experiment path.
        /// </summary>
        public string ExperimentPath { get; set; }

        /// <summary>
        /// Gets or sets the sample id.
        /// </summary>
        public string SampleId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the post-action should run in serial with the run batch.
        /// </summary>
        public bool IsPostActionSynchronous { get; set; }

        /// <summary>
        /// Gets or sets the injection status.
        /// </summary>
        public InjectionStatus Status { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether invocation is from legacy injection editor?
        /// </summary>
        public bool FromLegacySequenceEditor { get; set; }

        /// <summary>
        /// Gets or sets the full path for the MS1 template method.
        /// </summary>
        public string Ms1TemplateMethodFullPath { get; set; }

        /// <summary>
        /// Gets or sets the full path for the MS2 template method.
        /// </summary>
        public string Ms2TemplateMethodFullPath { get; set; }

        /// <summary>
        /// AcquireX: Gets or sets how many times more intense something should be to not be excluded
        /// since you last selected it (1 = 100%).
        /// </summary>
        public int IntensityFactor { get; set; }

        /// <summary>
        /// AcquireX: Gets or sets the full path for the selected preferred ions file.
        /// </summary>
        public string SelectedPreferredIons { get; set; }

        /// <summary>
        /// AcquireX: Gets or sets how long to exclude a particular ion before it can be triggered again in seconds.
        /// </summary>
        public double ExclusionWindowSeconds { get; set; }

        /// <summary>
        /// AcquireX: Gets or sets how many seconds to extend the exclusion window before/after the peak.
        /// </summary>
        public double ExclusionPeakWindowExtensionSeconds { get; set; }

        /// <summary>
        /// AcquireX: Gets or sets how many seconds to extend the inclusion window before/after the peak.
        /// </summary>
        public double InclusionPeakWindowExtensionSeconds { get; set; }

        /// <summary>
        /// AcquireX: Gets or sets whether to add isotopes automatically.
        /// </summary>
        public bool AutomaticallyAddIsotopes { get; set; }

        /// <summary>
        /// AcquireX: Gets or sets a value indicating whether this injection is adhoc or not.
        /// </summary>
        public bool IsAdhoc { get; set; }

        /// <summary>
        /// AcquireX: Gets or sets the SIM source location.
        /// </summary>
        public string SimSourceLocation { get; set; }

        /// <summary>
        /// AcquireX: Gets or sets the mass list name.
        /// </summary>
        public string MassListName { get; set; }

        /// <summary>
        /// AcquireX: Gets or sets the mass list next name.
        /// </summary>
        public string MassListNextName { get; set; }

        /// <summary>
        /// AcquireX: Gets or sets the block ID.
        /// </summary>
        public int BlockId { get; set; }

        /// <summary>
        /// AcquireX: Gets or sets a value indicating whether the mass list is to be appended.
        /// </summary>
        public bool IsAppend { get; set; }

        /// <summary>
        /// AcquireX: Gets or sets a value indicating whether the mass list is using inclusion
        /// or should be exclusion.
        /// </summary>
        public bool IsInclusionMode { get; set; }

        /// <summary>
        /// AcquireX: Gets or sets the instrument family for this injection.
        /// </summary>
        public string InstrumentFamily { get; set; }

        /// <summary>
        /// AcquireX: Gets determines from which device this injection can executed.
        /// For example, a value of "MS" indicates that it can only be executed on a mass spec.
        /// </summary>
        public string SupportedDevice { get; set; }

        /// <summary>
        /// AcquireX: Gets determines what model this injection can be executed from.
        /// For example, a value of "Exploris" indicates it can only be executed on an
        /// Exploris Mass Spec.
        /// </summary>
        public string SupportedModel { get; set; }

        /// <summary>
        /// Gets the user text strings for the injection.
        /// </summary>
        [JsonProperty]
        public string[] UserText { get; private set; }

        /// <summary>
        /// Gets or sets injection extension data.
        /// </summary>
        public InjectionExtensionData InjExtData { get; set; }

        /// <summary>
        /// Sets error details into the injection. Use existing key (i.e. "errorDetails") to replace details, and otherwise add a new one.
        /// </summary>
        /// <param name="injection">Injection data.</param>
        /// <param name="details">Error details message.</param>
        public static void SetErrorDetails(Injection injection, string details)
        {
            // Only runtime types that implement ISupportRuntimeData carry runtime data. For any
            // other injection this call does nothing.
            if (injection is ISupportRuntimeData runtimeData)
            {
                if (runtimeData.RuntimeData.ContainsKey("errorDetails"))
                {
                    // An existing entry is overwritten, so only the latest details are kept under
                    // "errorDetails".
                    runtimeData.RuntimeData["errorDetails"] = details; // replace the existing one
                }
                else
                {
                    runtimeData.RuntimeData.Add("errorDetails", details); // add a new one
                }
            }
        }

        /// <summary>
        /// If an error happened before, the injection contains error details.
        /// Use this method to clean up it.
        /// </summary>
        /// <param name="injection">Injection data.</param>
        public static void DeleteErrorDetails(Injection injection)
        {
            // A missing key or an injection without runtime data is a silent no-op.
            if (injection is ISupportRuntimeData runtimeData && runtimeData.RuntimeData.ContainsKey("errorDetails"))
            {
                runtimeData.RuntimeData.Remove("errorDetails");
            }
        }

        private void InitUserText()
        {
            // Copies into UserText assume this length.
            this.UserText = Enumerable.Repeat(string.Empty, SampleUserTextInfo.TotalNumUserTexts).ToArray();
        }
    }
}
