/*
 * Event arguments carrying a list of flow gradient points; Name returns the runtime type name,
 * computed once and cached in a static field.
 */
using System.Collections.Generic;

using TNGVIExtDataContracts;

namespace Brimerel.Xcalibur.Common.Models.Detectors.Events
{
    public class NominalFlowGradientEventArgs : DetectorDataEventArgsBase
    {
        private static string _className;

        public override string Name => _className ?? (_className = GetType().Name);

        public IList<FlowGradient> Points { get; set; }
    }
}
