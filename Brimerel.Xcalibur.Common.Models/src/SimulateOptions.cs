using System;

namespace Brimerel.Xcalibur.Common.Models
{
    /// <summary>
    /// A flag that will allow for options to be specified in the SimulationMode settings property.
    /// </summary>
    [Flags]
    public enum SimulateOptions
    {
        None = 0,
        AcqReactGhCardError = 1,
        PreProcessingError = 2,
        PostProcessingError = 4
    }
}
