namespace Brimerel.Xcalibur.Common.Models
{
    /// <summary>
    /// Represents the various LCOptimize phases.
    /// </summary>
    public enum LcOptimizeState
    {
        Idle = 0,
        Standby = 1,
        Stabilizing = 2,
        Stabilized = 3,
        Cancelling = 10,
        Cancelled = 11,
        Error = 12,
        TimedOut = 13,
    }
}
