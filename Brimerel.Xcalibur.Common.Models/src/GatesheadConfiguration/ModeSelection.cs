/*
 * Identifies a chosen run configuration by nano cart type, run mode, and the MS and LC module
 * descriptions. Json.NET can set these through the JsonProperty-marked members even though their
 * setters are protected. Copy writes the source's values into this instance's existing module
 * objects. IsSameModeSelection compares two selections, ignoring case in the text fields.
 * CreateDefaultMethodName builds a method file name from the selection and the given workflow,
 * duration and versions.
 */
using TNGVIExtDataContracts;
using Newtonsoft.Json;
using Brimerel.Xcalibur.Common.Models.Experiment.Capabilities;

namespace Brimerel.Xcalibur.Common.Models.GatesheadConfiguration
{
    /// <summary>Represents a Mode Selection.</summary>
    public class ModeSelection
    {
        public ModeSelection()
        {
            NanoCartType = string.Empty;
            RunMode = GhInfoCapability.GhRunMode.Basic;
            MsModuleInfo = new ModuleInfo();
            LcModuleInfo = new LcModuleInfo();
        }

        /// <summary>
        /// Keeps the given module objects by reference, so later changes to them show through this
        /// selection. If any argument is null, Copy, IsSameModeSelection and
        /// CreateDefaultMethodName throw.
        /// </summary>
        public ModeSelection(string nanoCartType, GhInfoCapability.GhRunMode runMode, ModuleInfo msModuleInfo, LcModuleInfo lcModuleInfo)
        {
            NanoCartType = nanoCartType;
            RunMode = runMode;
            MsModuleInfo = msModuleInfo;
            LcModuleInfo = lcModuleInfo;
        }

        /// <summary>Gets the nano cart type.</summary>
        /// <value>The type of the nano cart.</value>
        [JsonProperty] public string NanoCartType { get; protected set; }

        /// <summary>Gets the run mode.</summary>
        /// <value>The run mode.</value>
        [JsonProperty] public GhInfoCapability.GhRunMode RunMode { get; protected set; }

        /// <summary>Gets the ms module information.</summary>
        /// <value>The ms module information.</value>
        [JsonProperty] public ModuleInfo MsModuleInfo { get; protected set; }

        /// <summary>Gets the lc module information.</summary>
        /// <value>The lc module information.</value>
        [JsonProperty] public LcModuleInfo LcModuleInfo { get; protected set; }

        /// <summary>Copies the specified source.</summary>
        /// <param name="source">The source.</param>
        public void Copy(ModeSelection source)
        {
            NanoCartType = source.NanoCartType;
            RunMode = source.RunMode;

            // Values are written into this instance's existing MS and LC objects rather than
            // replacing them, so the source's module objects never become shared. The source and
            // both of its module objects must be non-null.
            ModuleInfo msModuleInfo = source.MsModuleInfo;
            MsModuleInfo.ModelName = msModuleInfo.ModelName;
            MsModuleInfo.DriverVersion = msModuleInfo.DriverVersion;
            MsModuleInfo.FamilyName = msModuleInfo.FamilyName;

            LcModuleInfo lcModuleInfo = source.LcModuleInfo;
            LcModuleInfo.ModelName = lcModuleInfo.ModelName;
            LcModuleInfo.DriverVersion = lcModuleInfo.DriverVersion;
            LcModuleInfo.FamilyName = lcModuleInfo.FamilyName;
            LcModuleInfo.LcModel = lcModuleInfo.LcModel;
            LcModuleInfo.FlowRegime = lcModuleInfo.FlowRegime;
            LcModuleInfo.LcType = lcModuleInfo.LcType;
            LcModuleInfo.InjectionWorkflow = lcModuleInfo.InjectionWorkflow;
        }

        /// <summary>
        /// A null argument gives false. The cart type is compared ordinally without case, the run
        /// mode by value, and each module through its own IsSame. The LC side uses the LcModuleInfo
        /// overload, which also checks the LC-specific fields.
        /// </summary>
        public bool IsSameModeSelection(ModeSelection newModeSelection)
        {
            bool sameMode = (newModeSelection != null
                             && string.Compare(
                                 newModeSelection.NanoCartType,
                                 NanoCartType,
                                 System.StringComparison.OrdinalIgnoreCase) == 0
                             && newModeSelection.RunMode == RunMode
                             && LcModuleInfo.IsSame(newModeSelection.LcModuleInfo)
                             && MsModuleInfo.IsSame(newModeSelection.MsModuleInfo));
            return sameMode;
        }

        public string CreateDefaultMethodName(string lcWorkflow,
                                              double duration,
                                              System.Version msVersion,
                                              System.Version lcVersion)
        {
            //**NOTE.. the file name is: {nanocart}_{lcmodel}_{msmodel}_{lcworkflow}_{duration}min_default_v{MSversion}_{LCversion}.meth
            string nanoCartNoSpaces = NanoCartType.Replace(" ", string.Empty);
            // Spaces are removed from the cart, LC model and MS model names, but not from
            // lcWorkflow.
            string lcModelNoSpaces = LcModuleInfo.LcModel.Replace(" ", string.Empty);
            string msModelNoSpaces = MsModuleInfo.ModelName.Replace(" ", string.Empty);

            // Example: cart "Nano Cart", LC model "LC 1", MS model "MS X", workflow "DI", duration
            // 30, and versions 1.2 and 3.4 give "NanoCart_LC1_MSX_DI_30min_default_v1.2_3.4.meth".
            // The duration is formatted with the current culture, so 12.5 may appear as "12,5". A
            // null version gives an empty segment.
            return $"{nanoCartNoSpaces}_{lcModelNoSpaces}_{msModelNoSpaces}_{lcWorkflow}_{duration}min_default_v{msVersion}_{lcVersion}.meth";
        }
    }
}
