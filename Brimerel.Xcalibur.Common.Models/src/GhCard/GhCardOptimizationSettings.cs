/*
 * Stores two sets of flow rate, percent B and temperature values, one plain and one prefixed
 * UserDefined, plus a UseDefaults flag kept with them. A new instance and a reset instance end in
 * the same state: all six values zero and UseDefaults true.
 */
namespace Brimerel.Xcalibur.Common.Models.GhCard
{
    public class GhCardOptimizationSettings
    {
        public GhCardOptimizationSettings()
        {
            UseDefaults = true;
        }

        /// <summary>
        /// Copies all seven values; a null argument throws NullReferenceException on the first
        /// read.
        /// </summary>
        public GhCardOptimizationSettings(GhCardOptimizationSettings settings)
        {
            FlowRateForOptimizationInMicroLpm = settings.FlowRateForOptimizationInMicroLpm;
            PercentBForOptimization = settings.PercentBForOptimization;
            TemperatureForOptimizationInC = settings.TemperatureForOptimizationInC;
            UserDefinedFlowRateForOptimizationInMicroLpm = settings.UserDefinedFlowRateForOptimizationInMicroLpm;
            UserDefinedPercentBForOptimization = settings.UserDefinedPercentBForOptimization;
            UserDefinedTemperatureForOptimizationInC = settings.UserDefinedTemperatureForOptimizationInC;
            UseDefaults = settings.UseDefaults;
        }

        public double FlowRateForOptimizationInMicroLpm { get; set; }
        public double PercentBForOptimization { get; set; }
        public float TemperatureForOptimizationInC { get; set; }

        public double UserDefinedFlowRateForOptimizationInMicroLpm { get; set; }
        public double UserDefinedPercentBForOptimization { get; set; }
        public float UserDefinedTemperatureForOptimizationInC { get; set; }
        public bool UseDefaults { get; set; }

        /// <summary>
        /// Restores the state the parameterless constructor produces, including UseDefaults true,
        /// so an existing instance can be reused instead of replaced.
        /// </summary>
        public void Reset()
        {
            FlowRateForOptimizationInMicroLpm = 0;
            PercentBForOptimization = 0;
            TemperatureForOptimizationInC = 0;
            UserDefinedFlowRateForOptimizationInMicroLpm = 0;
            UserDefinedPercentBForOptimization = 0;
            UserDefinedTemperatureForOptimizationInC = 0;
            UseDefaults = true;
        }
    }
}
