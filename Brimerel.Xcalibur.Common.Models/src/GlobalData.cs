namespace Brimerel.Xcalibur.Common.Models
{
    /// <summary>Define the generic information that being accessed by Instrument and Device classes.</summary>
    public class GlobalData
    {
        /// <summary>Is the TNG runs in simulation mode.</summary>
        public bool IsSimulationEnabled { get; set; }

        /// <summary>Properties for simulation.</summary>
        public SimulateOptions Options { get; set; }
    }
}
