using System;

namespace Brimerel.Xcalibur.Common.Models
{
    /// <summary>
    /// Defines parameter names for different modules
    /// </summary>
    public sealed class ModuleNames
    {

        /// <summary>
        /// Define TNG service components
        /// </summary>
        public const string XcalService = "XcalService";

        /// <summary>
        /// Defines workflow component
        /// </summary>
        public const string Workflow = "XcalService.Workflow";

        /// <summary>
        /// Defines data process component
        /// </summary>
        public const string DataProcess = "XcalService.DataProcess";

        /// <summary>
        /// Defines gateshead method component
        /// </summary>
        public const string GatesheadMethod = "XcalService.GatesheadMethod";

        /// <summary>
        /// Defines gateshead instrument component
        /// </summary>
        public const string Instrument = "XcalService.Instrument";

        /// <summary>
        /// Defines the queue component
        /// </summary>
        public const string Queue = "XcalService.Queue";

        /// <summary>
        /// Defines VI Extension
        /// </summary>
        public const string ViExtension = "XcalService.ViExtension";
    }

    /// <summary>
    /// Defines the workflow names
    /// </summary>
    public sealed class Workflows
    {
        /// <summary>
        /// Common workflow
        /// </summary>
        public const string CommonWorkflow = "CommonWorkflow";

        /// <summary>
        /// Generic workflow
        /// </summary>
        public const string GenericWorkflow = "GenericWorkflow";

        /// <summary>
        /// Standard workflow
        /// </summary>
        public const string StandardWorkflow = "StandardWorkflow";
    }

    /// <summary>
    /// Defines the action names
    /// </summary>
    public sealed class ActionNames
    {
        /// <summary>
        /// The default pre acquisition action
        /// </summary>
        public const string DefaultPreAcquisitionAction = "DefaultPreAcquisitionAction";

        /// <summary>
        /// The default do acquisition action
        /// </summary>
        public const string DefaultDoAcquisitionAction = "DefaultDoAcquisitionAction";

        /// <summary>
        /// The default post acquisition action
        /// </summary>
        public const string DefaultPostAcquisitionAction = "DefaultPostAcquisitionAction";

        /// <summary>
        /// The PostAcquisition LpkInc Action
        /// </summary>
        public const string PostAcquisitionLpeIncAction = "PostAcquisitionLpeIncAction";

        /// <summary>
        /// The PostAcquisition LpkExc Action
        /// </summary>
        public const string PostAcquisitionLpeExcAction = "PostAcquisitionLpeExcAction";

        /// <summary>
        /// The PostAcquisition Reduce Action
        /// </summary>
        public const string PostAcquisitionReduceAction = "PostAcquisitionReduceAction";

        /// <summary>
        /// The PostAcquisition Fragment Action
        /// </summary>
        public const string PostAcquisitionFragmentAction = "PostAcquisitionFragmentAction";

        /// <summary>
        /// The PostAcquisition Wait Processing Action
        /// </summary>
        public const string PostAcquisitionWaitProcessingAction = "PostAcquisitionWaitProcessingAction";

        /// <summary>
        /// The default instrument update action
        /// </summary>
        public const string DefaultInstrumentUpdateAction = "InstrumentUpdateAction";
    }

    /// <summary>
    /// Defines the event names
    /// </summary>
    public sealed class EventNames
    {
        /// <summary>
        /// Event issued when error occurs for a sample
        /// </summary>
        public const string SampleError = "SampleError";

        /// <summary>
        /// Event issued when receive results for a sample
        /// </summary>
        public const string SampleAcquire = "SampleAcquire";

        /// <summary>
        /// Event issued when a sample completes.
        /// </summary>
        public const string SampleComplete = "SampleComplete";

        /// <summary>
        /// Event issued when a sample is aborted
        /// </summary>
        public const string SampleAbort = "SampleAbort";

        /// <summary>
        /// These names are matched as strings, so renaming a value breaks any listener that
        /// compares against the old text.
        /// </summary>
        public const string SampleDeleted = "SampleDeleted";
        public const string SequenceStart = "SequenceStart";
        public const string SequenceComplete = "SequenceComplete";

        /// <summary>
        /// Event issued when the pre-acquisition is start
        /// </summary>
        public const string StartPreAcquisition = "StartPreAcquistion";
        public const string RunInstrumentMethodStart = "RunInstrumentMethodStart";
        public const string RunInstrumentMethodComplete = "RunInstrumentMethodComplete";
        public const string SequencePaused = "SequencePaused";
        public const string SequenceResumed = "SequenceResumed";
        public const string SequenceDeleted = "SequenceDeleted";
        public const string WorkflowResumed = "WorkflowResumed";


    }

    /// <summary>
    /// String keys naming the experiment types.
    /// </summary>
    public sealed class AxExperimentType
    {
        /// <summary>
        ///     Background exclusion type
        /// </summary>
        public const string BackgroundExclusion = "BackgroundExclusion";

        /// <summary>
        ///     Exclude only one compound given its compound id
        /// </summary>
        public const string ExclusionAndComponent = "ExclusionAndComponent";

        /// <summary>
        ///     Scan a list of precursors provided to us by an external process
        /// </summary>
        public const string DeepScan = "DeepScan";

        /// <summary>
        ///     Fragment everything
        /// </summary>
        public const string FragmentEverything = "FragmentEverything";
    }

    /// <summary>
    /// Defines the sample type
    /// </summary>
    public sealed class AxSampleTypeNames
    {
        /// <summary>
        ///     QC type sample.
        /// </summary>
        public const string Qc = "QC";

        /// <summary>
        ///     Blank type sample
        /// </summary>
        public const string Blank = "Blank";

        /// <summary>
        ///     ID type sample
        /// </summary>
        public const string Id = "ID";

        /// <summary>
        ///     Matrix blank type sample
        /// </summary>
        public const string MatrixBlank = "MatrixBlank";

        /// <summary>
        ///     Wash type sample
        /// </summary>
        public const string Wash = "Wash";

        /// <summary>
        ///     Unknown sample.
        /// </summary>
        public const string Unknown = "Unknown";
    }

    /// <summary>
    /// Names of the steps where common actions run, in order: PreAcquiring, then Acquiring, then
    /// PostAcquiring.
    /// </summary>
    public sealed class CommonActionExecutionStep
    {
        /// <summary>
        /// Actions will be execute before acquisition.
        /// </summary>
        public const string PreAcquiring = "PreAcquiring";

        /// <summary>
        /// Actions will be execute during acquisition.
        /// </summary>
        public const string Acquiring = "Acquiring";

        /// <summary>
        /// Actions will be execute after acquisition.
        /// </summary>
        public const string PostAcquiring = "PostAcquiring";
    }

    /// <summary>
    /// Defines the work item names
    /// </summary>
    public sealed class WorkItems
    {
        /// <summary>
        /// Common work item
        /// </summary>
        public const string CommonAcquireXItem = "CommonAcquireXItem";

        /// <summary>
        /// Standard work item
        /// </summary>
        public const string StandardItem = "StandardItem";

        /// <summary>
        /// Generic work item
        /// </summary>
        public const string GenericItem = "GenericItem";

        /// <summary>
        /// NanoCard work item
        /// </summary>
        public const string NanoCardItem = "NanoCardItem";
    }

    /// <summary>
    /// Default method runs
    /// </summary>
    public sealed class MethodRuns
    {
        /// <summary>
        /// Label of MS method run for Start Up.
        /// </summary>
        public const string StartupMethodRunLabel = "Startup Method";

        /// <summary>
        /// Label of MS method run for Shut Down.
        /// </summary>
        public const string ShutdownMethodRunLabel = "Shutdown Method";

        /// <summary>
        /// These identifiers differ in spelling from the labels above ("Start Up" against
        /// "Startup"), so the two sets are not interchangeable.
        /// </summary>
        public const string StartUpMethodIdentifier = "Start Up Method";
        public const string ShutdownMethodIdentifier = "Shut Down Method";
    }

    /// <summary>
    /// Defines the hidden injection
    /// </summary>
    public sealed class HiddenInjection
    {
        /// <summary>
        /// The name of hidden injection
        /// </summary>
        public const string HiddenInjectionName = "Dummy";

        /// <summary>
        /// The acquisition sample id for Start up/Shut down without sample inform
        /// </summary>
        public static readonly Guid AcquisitionSampleId = new Guid("A3840AA2-6C86-4303-B9BC-B1E408D7BF4C");

        /// <summary>
        /// The User Defined sample id for Start up/Shut down without sample inform
        /// </summary>
        public static readonly string UserDefinedSampleId = "Dummy Sample ID";
    }

    /// <summary>
    /// Names the rule by which an action counts as exhausted.
    /// </summary>
    public sealed class ActionExhaustType
    {
        /// <summary>
        /// None
        /// </summary>
        public const string None = "None";

        /// <summary>
        /// By fragment counts
        /// </summary>
        public const string ByFragment = "ByFragment";

        /// <summary>
        /// By inclusion counts
        /// </summary>
        public const string ByInclusion = "ByInclusion";
    }

    /// <summary>
    /// Supported file extensions type
    /// </summary>
    public sealed class FileExtensionTypes
    {
        /// <summary>
        /// Raw file extension
        /// </summary>
        public const string RawFileExtension = ".raw";
    }
}
