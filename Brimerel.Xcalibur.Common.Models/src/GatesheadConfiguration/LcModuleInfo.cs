/*
 * Describes an LC module with four text fields on top of the shared module data, and turns them
 * into a short code. Three static maps, built once from enum member names, translate the LcType,
 * FlowRegime and InjectionWorkflow strings into enum values. ConvertToAbbreviation then appends a
 * type prefix, a flow code and a workflow code. IsSame compares the LC fields and the inherited
 * family, driver and model names, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using TNGVIExtDataContracts;

namespace Brimerel.Xcalibur.Common.Models.GatesheadConfiguration
{
    /// <summary>Represents the info of the lc module.</summary>
    public class LcModuleInfo : ModuleInfo
    {
        /// <summary>
        /// Keys are the members' ToString names, compared with the default ordinal comparer. A
        /// lookup must therefore match a member name exactly, including case.
        /// </summary>
        private static readonly Dictionary<string, GHLCType> LcTypeDic = ToDictionary<GHLCType>();

        private static readonly Dictionary<string, GHLCFlowRegime> FlowRegimeDic =
            ToDictionary<GHLCFlowRegime>();

        private static readonly Dictionary<string, GHLCInjectionWorkflow> WorkflowDic =
            ToDictionary<GHLCInjectionWorkflow>();

        public LcModuleInfo()
        {
            LcModel = string.Empty;
            FlowRegime = string.Empty;
            LcType = string.Empty;
            InjectionWorkflow = string.Empty;
        }

        /// <summary>
        /// If T had two members with the same value, both would print the same name and
        /// ToDictionary would throw, which would fail the static initialization of this class.
        /// </summary>
        private static Dictionary<string, T> ToDictionary<T>() where T : struct
        {
            return Enum.GetValues(typeof(T)).Cast<T>().ToDictionary(e => e.ToString(), e => e);
        }

        /// <summary>Gets or sets the lc model.</summary>
        /// <value>The lc model.</value>
        public string LcModel { get; set; }

        /// <summary>Gets or sets the flow regime.</summary>
        /// <value>The flow regime.</value>
        public string FlowRegime { get; set; }

        /// <summary>Gets or sets the type of the lc.</summary>
        /// <value>The type of the lc.</value>
        public string LcType { get; set; }

        /// <summary>Gets or sets the injection workflow.</summary>
        /// <value>The injection workflow.</value>
        public string InjectionWorkflow { get; set; }

        /// <summary>
        /// Examples: Tandem, NanoCap, PreconcentrationHeated gives "T_NCPCH", and Basic, Micro,
        /// DirectInjection gives "B_MDI".
        /// </summary>
        public string ConvertToAbbreviation()
        {
            StringBuilder sb = new StringBuilder();

            // All three fields must hold exact enum member names. The constructor's empty strings
            // throw KeyNotFoundException here, and null throws ArgumentNullException.
            GHLCType lcType = LcTypeDic[LcType];
            GHLCFlowRegime flowRegime = FlowRegimeDic[FlowRegime];
            GHLCInjectionWorkflow workflow = WorkflowDic[InjectionWorkflow];

            // Any type other than Basic or Tandem gets the O_ prefix.
            switch (lcType)
            {
                case GHLCType.Basic:
                    sb.Append("B_");
                    break;
                case GHLCType.Tandem:
                    sb.Append("T_");
                    break;
                default:
                    sb.Append("O_");
                    break;
            }

            switch (flowRegime)
            {
                case GHLCFlowRegime.Cap:
                    sb.Append("C");
                    break;
                case GHLCFlowRegime.Micro:
                    sb.Append("M");
                    break;
                case GHLCFlowRegime.Nano:
                    sb.Append("N");
                    break;
                case GHLCFlowRegime.NanoCap:
                    sb.Append("NC");
                    break;
                // A flow regime outside the listed cases adds nothing, so the code just gets
                // shorter.
                default:
                    sb.Append(string.Empty);
                    break;
            }

            // As with flow regimes, an unlisted workflow adds nothing. For example, a Basic type
            // with both parts unlisted gives only "B_".
            switch (workflow)
            {
                case GHLCInjectionWorkflow.DirectInjection:
                    sb.Append("DI");
                    break;
                case GHLCInjectionWorkflow.PreconcentrationAmbient:
                    sb.Append("PCA");
                    break;
                case GHLCInjectionWorkflow.PreconcentrationHeated:
                    sb.Append("PCH");
                    break;
                default:
                    sb.Append(string.Empty);
                    break;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Uses ordinal case-insensitive comparison, so "Nano" matches "NANO". With a null source
        /// every right-hand side is null, so the result is true only if every compared field here
        /// is also null.
        /// </summary>
        public bool IsSame(LcModuleInfo source)
        {
            return
                string.Compare(FlowRegime, source?.FlowRegime, StringComparison.OrdinalIgnoreCase) == 0
                && string.Compare(InjectionWorkflow, source?.InjectionWorkflow, StringComparison.OrdinalIgnoreCase) == 0
                && string.Compare(LcType, source?.LcType, StringComparison.OrdinalIgnoreCase) == 0
                && string.Compare(FamilyName, source?.FamilyName, StringComparison.OrdinalIgnoreCase) == 0
                && string.Compare(DriverVersion, source?.DriverVersion, StringComparison.OrdinalIgnoreCase) == 0
                && string.Compare(ModelName, source?.ModelName, StringComparison.OrdinalIgnoreCase) == 0
                && string.Compare(LcModel, source?.LcModel, StringComparison.OrdinalIgnoreCase) == 0;
        }
    }
}
