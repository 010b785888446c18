/*
 * Values run 0 to 5 for progress and 10 to 13 for the cancelling, cancelled, error and timed-out
 * states, leaving 6 to 9 unused.
 */
namespace Brimerel.Xcalibur.Common.Models
{
    /// <summary>
    /// Represents the various MSOptimize phases.
    /// </summary>
    public enum MsOptimizeState
    {
        Idle = 0,
        Standby = 1,
        Stabilizing = 2,
        Stabilized = 3,
        Optimizing = 4,
        Optimized = 5,
        Cancelling = 10,
        Cancelled = 11,
        Error = 12,
        TimedOut = 13,
    }
}
