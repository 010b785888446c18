/*
 * Numbered 0 to 10 without gaps; same-named members differ from MsOptimizeState, so Optimizing is
 * 5 here and 4 there.
 */
namespace TNGVIExtDataContracts
{
    public enum OptimizationState
    {
        Idle = 0,
        Stabilizing = 1,
        Stabilized = 2,
        WaitingForLCToStabilize = 3,
        WaitingForSprayToStabilize = 4,
        Optimizing = 5,
        Optimized = 6,
        Cancelling = 7,
        Cancelled = 8,
        Error = 9,
        Timeout = 10
    }
}
