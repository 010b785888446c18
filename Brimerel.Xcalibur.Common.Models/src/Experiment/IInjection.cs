using System;
using System.Collections.Generic;

namespace Brimerel.Xcalibur.Common.Models.Experiment
{
    /// <summary>
    /// Interface that exposes the Injection Details
    /// </summary>
    public interface IInjection
    {
        /// <summary>
        /// Gets or sets the name of the injection method
        /// </summary>
        string InjectionName { get; set; }

        /// <summary>
        /// Gets the injection id
        /// </summary>
        Guid Id { get; }

        /// <summary>
        /// Gets or sets the injection group Id.
        /// </summary>
        string GroupId { get; set; }

        /// <summary>
        /// Acquisition Sample Id to which this injection is bound to.
        /// </summary>
        Guid AcqSampleId { get; set; }

        /// <summary>
        /// Gets or sets the injection type (e.g. Sample, Blank etc).
        /// </summary>
        string Type { get; set; }

        /// <summary>
        /// Gets or sets the post-action for injection method execution.
        /// </summary>
        string PostAction { get; set; }

        /// <summary>
        /// Gets or sets the action type of the injection; Create, Edit or None
        /// </summary>
        string Action { get; set; }

        /// <summary>
        /// Gets or sets the pre-action for injection method execution.
        /// </summary>
        string PreAction { get; set; }

        /// <summary>
        /// Gets or sets the path to raw file directory.
        /// </summary>
        string PathToRawFileDirectory { get; set; }

        /// <summary>
        /// Gets or sets the raw file name with file extension that will be used for acquisition.
        /// </summary>
        string RawFileNameWithExtension { get; set; }

        /// <summary>
        /// Gets or sets the raw file name without file extension that will be used for acquisition.
        /// </summary>
        string RawFileNameWithoutExtension { get; set; }

        /// <summary>
        /// Gets or sets the full file path with name of the instrument method that will be used for acquisition.
        /// The name is returned without any file extension.
        /// </summary>
        string FullPathToInstrumentMethodFilenameWithoutExtension { get; set; }

        /// <summary>
        /// Gets or sets the full file path with name of the processing method that will be used for acquisition.
        /// The name is returned without any file extension.
        /// </summary>
        string FullPathToProcessingMethodFilenameWithoutExtension { get; set; }

        /// <summary>
        /// Indicates if the injection method was from legacy Sequence Editor or not.
        /// This will affect the 'Identified As' attribute value.
        /// </summary>
        /// <remarks> Deprecated </remarks>
        bool FromLegacySequenceEditor { get; set; }

        /// <summary>
        /// Gets or sets the injection volume.
        /// </summary>
        double InjectionVolume { get; set; }

        /// <summary>
        /// Gets or sets the vial position.
        /// </summary>
        string VialPosition { get; set; }

        /// <summary>
        /// Gets or sets the full file path with name of the instrument method with extension.
        /// </summary>
        string FullPathToInstrumentMethodFilenameWithExtension { get; set; }

        /// <summary>
        /// Gets or sets the full file path with name of the processing method with extension.
        /// </summary>
        string FullPathToProcessingMethodFilenameWithExtension { get; set; }

        /// <summary>
        /// Gets or sets the experiment name.
        /// </summary>
        string ExperimentName { get; set; }

        /// <summary>
        /// Gets or sets the experiment path.
        /// </summary>
        string ExperimentPath { get; set; }

        /// <summary>
        /// Gets or sets the sample id.
        /// </summary>
        string SampleId { get; set; }

        /// <summary>
        /// Gets or sets the boolean flag that indicates if the post-execution
        /// action of a sample needs to be synchronous or asynchronous. Default value
        /// is set to False, which indicates that post-execution of a sample will not wait
        /// for the post-execution action to finish.
        /// </summary>
        bool IsPostActionSynchronous { get; set; }

        /// <summary>
        /// Gets or sets the execution status of an injection
        /// </summary>
        InjectionStatus Status { get; set; }

        /// <summary>
        /// Ms1 Template Method full path. Useful for precursor or full scan method converter.
        /// </summary>
        string Ms1TemplateMethodFullPath { get; set; }

        /// <summary>
        /// Ms2 Template Method full path. Useful for precursor or full scan method converter.
        /// </summary>
        string Ms2TemplateMethodFullPath { get; set; }

        /// <summary>
        /// Intensity factor that tells the runtime to enable the preview mode if the intensity is lower than this value. Useful for precursor or full scan method converter.
        /// </summary>
        int IntensityFactor { get; set; }

        /// <summary>
        /// Selected Preferred Ions. Useful for precursor or full scan method converter.
        /// </summary>
        string SelectedPreferredIons { get; set; }

        /// <summary>
        /// Exclusion Window Seconds. Useful for precursor or full scan method converter.
        /// </summary>
        double ExclusionWindowSeconds { get; set; }

        /// <summary>
        /// Exclusion Peak Window Extension Seconds. Useful for precursor or full scan method converter.
        /// </summary>
        double ExclusionPeakWindowExtensionSeconds { get; set; }

        /// <summary>
        /// Inclusion Peak Window Extension Seconds. Useful for precursor or full scan method converter.
        /// </summary>
        double InclusionPeakWindowExtensionSeconds { get; set; }

        /// <summary>
        /// Automatically Add Isotopes. Useful for precursor or full scan method converter.
        /// </summary>
        bool AutomaticallyAddIsotopes { get; set; }

        /// <summary>
        /// Is Adhoc method.  Useful for precursor or full scan method converter.
        /// </summary>
        bool IsAdhoc { get; set; }

        /// <summary>
        ///  Gets or sets the full path to the sim file for the new method.
        /// </summary>
        string SimSourceLocation { get; set; }

        /// <summary>
        /// Gets or sets name of the current mass list.
        /// </summary>
        string MassListName { get; set; }

        /// <summary>
        /// Gets or sets name of the next mass list.
        /// </summary>
        string MassListNextName { get; set; }

        /// <summary>
        /// Gets or sets the Id of block  where the sample was added in the sample queue.
        /// Only used when including samples to the sequence
        /// </summary>
        int BlockId { get; set; }

        /// <summary>
        /// Gets or sets a value that determines if sample is to be appended to the acqs sequence table
        /// </summary>
        bool IsAppend { get; set; }

        /// <summary>
        /// Gets or sets the inclusion mode.  (WS-181)
        /// </summary>
        bool IsInclusionMode { get; set; }

        /// <summary>
        /// Gets or sets the instrument family, e.g. Mass Spectrometry
        /// </summary>
        string InstrumentFamily { get; set; }

        /// <summary>
        /// Gets or sets the supported device name, e.g. Orbitrap Eclipse
        /// </summary>
        string SupportedDevice { get; set; }

        /// <summary>
        /// Gets or sets the supported model, e.g. 6.0
        /// </summary>
        string SupportedModel { get; set; }

        /// <summary>
        /// Gets the user defined text for an injection
        /// </summary>
        string[] UserText { get; }

        /// <summary>
        /// Gets the injection extended metadata
        /// </summary>
        InjectionExtensionData InjExtData { get; set; }
    }

    /// <summary>
    /// Interface that exposes runtime data 
    /// </summary>
    /// <remarks>
    /// The implicit contract for this interface is that no null values can be inserted.
    /// </remarks>
    public interface ISupportRuntimeData
    {
        /// <summary>
        /// Gets the runtime data.
        /// </summary>
        IDictionary<string, object> RuntimeData { get; }
    }
}
